/*
 * Login dialog view that binds a server host editor, an authorization type lookup and username and
 * password boxes to a LoginView1Model when a view model is bound, and clears those bindings on
 * unbind. The host editor's items mirror the model's ServerList: UpdateItems refills them at bind
 * time and on each ListChanged. Removing an item from the editor removes it from ServerList and,
 * if it was the current Host, moves Host to a neighbouring entry. The AddingMRUItem handler is
 * detached while items are refilled and again on unbind.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Forms;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Controls.XtraInternalMRUEditFormWrapper;
using Garvanex.Controls.Helpers;
using Garvanex.Controls.Helpers.StyleControllers;
using Garvanex.Controls.Layouts;
using Garvanex.Controls.UserControls;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Csc.Infrastructure.Extensions;

namespace Garvanex.Shell.Views.Common.Login
{
    public class LoginView1 : CscXtraView, IDialogView
    {
        public LoginView1()
        {
            InitializeComponent();

            // Read only when the view model binds: it decides whether an already filled username
            // clears the password and focuses it.
            AutoClearPassword = true;

            ViewModelType = typeof(LoginView1Model);
            _pass.TextEdit.Properties.UseSystemPasswordChar = true;

            ViewModelBinding += LoginView_ViewModelBinding;
            ViewModelUnbinding += LoginView_ViewModelUnbinding;

            _host.RemovedMRUItem += _host_RemovedMRUItem;

            LookupHelpers.DefaultUi(_host.Properties);
            _host.Properties.AutoComplete = false;
            _host.AddingMRUItem += _host_AddingMRUItem;

            LookupHelpers.DefaultUi(_auth.LookUpEdit.Properties);
            LookupHelpers.FormatForLookupEntry(_auth.LookUpEdit.Properties);
            // The lookup lists every AuthorizationType value, shown through the enum display name
            // formatter.
            _auth.LookUpEdit.Properties.DataSource = EnumHelpers.GetEnumValues<AuthorizationType>()
                .ToList().ToLookupEntryList(Globals.Formatters.EnumDisplayNameFormatter);
        }

        public bool AutoClearPassword { get; set; }

        #region IDialogView Members

        IDialogViewModel IDialogView.DialogViewModel
        {
            get { return ViewModel as IDialogViewModel; }
        }

        IButtonControl IDialogView.AcceptButton
        {
            get { return _okButton; }
        }

        IButtonControl IDialogView.CancelButton
        {
            get { return _cancelButton; }
        }

        #endregion

        void _host_AddingMRUItem(object sender, DevExpress.XtraEditors.Controls.AddingMRUItemEventArgs e)
        {
            // Only items the user types in (AddNew) are refused, so host entries come from
            // ServerList through UpdateItems and not from typing.
            if (e.AddReason != DevExpress.XtraEditors.Controls.MRUItemAddReason.AddNew)
                return;
            e.Cancel = true;
        }

        void _host_RemovedMRUItem(object sender, RemovedMRUItemEventArgs e)
        {
            // Before binding there is no LoginView1Model to update, so the removal only affects
            // the editor.
            if (!IsBound)
                return;

            LoginView1Model viewModel = (LoginView1Model)ViewModel;
            string removedServerName = ((string)e.Item);
            int index = viewModel.ServerList.IndexOf(removedServerName);
            if (index == -1)
                return;

            viewModel.ServerList.RemoveAt(index);

            // Host is only reassigned when the removed server was the selected one.
            if (viewModel.Host != removedServerName)
                return;

            // Selection moves to the entry before the removed one, clamped to the first. Example:
            // ServerList [a, b, c] with Host b, remove b: index 1 becomes 0, Host becomes a.
            // Remove a while Host is a: index 0 is kept, Host becomes b. Removing the last entry
            // sets Host to "".
            index--;
            if (index < 0)
                index = 0;
            viewModel.Host = viewModel.ServerList.Count != 0 ? viewModel.ServerList[index] : "";
        }

        void LoginView_ViewModelBinding(object sender, EventArgs e)
        {
            LoginView1Model viewModel = (LoginView1Model)ViewModel;

            ControlBindings.Register(new DxPropertyErrorManager(this) { DataSource = ViewModel });

            // Subscribed before the first UpdateItems so later list changes also refill the
            // editor; unsubscribed in LoginView_ViewModelUnbinding.
            viewModel.ServerList.ListChanged += ServerList_ListChanged;
            UpdateItems();

            ControlBindings.AddBinding(_host, x => x.EditValue, viewModel, x => x.Host);
            ControlBindings.AddBinding(_auth.Edit, x => x.EditValue, viewModel, x => x.AuthorizationType);
            ControlBindings.AddBinding(_user.Edit, x => x.EditValue, viewModel, x => x.Username);
            ControlBindings.AddBinding(_pass.Edit, x => x.EditValue, viewModel, x => x.Password);

            // The converter negates the flag, so the host is read-only when server change is not
            // allowed.
            ControlBindings.AddOneWayBinding(_host, x => x.ReadOnly, viewModel, x => x.IsServerChangeAllowed, x => !x);
            ControlBindings.AddCommandBinding(_advanced, viewModel, x => x.SwitchToAdvancedModeCommand, BindingOptions.OneTime, BindingOptions.OneWay);

            ControlBindings.AddOneWayBinding(_user.TextEdit, x => x.ReadOnly, viewModel, x => x.IsUserChangeAllowed, x => !x);
            // Username and password are visible only for AuthorizationType.Server.
            ControlBindings.AddOneWayBinding(_user, x => x.Visible, viewModel, x => x.AuthorizationType, x => x == AuthorizationType.Server);
            ControlBindings.AddOneWayBinding(_pass, x => x.Visible, viewModel, x => x.AuthorizationType, x => x == AuthorizationType.Server);

            ControlBindings.Register(new ValidationErrorUiInformer(this) { DataSource = ViewModel });

            ControlBindings.AddCommandBinding(_okButton, viewModel, x => x.OkCommand, BindingOptions.OneTime, BindingOptions.OneWay);
            ControlBindings.AddCommandBinding(_cancelButton, viewModel, x => x.CancelCommand, BindingOptions.OneTime, BindingOptions.OneWay);

            // Keys match the bound property names, paired with the captions the user sees.
            viewModel.FieldNames["Host"] = _hostWrapper.Caption;
            viewModel.FieldNames["Username"] = _user.Caption;

            // A username that is already present clears the password and focuses it; otherwise
            // focus goes to the username.
            if (AutoClearPassword && !string.IsNullOrWhiteSpace(_user.TextEdit.Text))
            {
                _pass.TextEdit.Text = string.Empty;
                _pass.TextEdit.Select();
                return;
            }

            _user.TextEdit.Select();
        }

        void LoginView_ViewModelUnbinding(object sender, EventArgs e)
        {
            LoginView1Model viewModel = (LoginView1Model)ViewModel;

            // Clear drops every binding and registered helper added in LoginView_ViewModelBinding.
            ControlBindings.Clear();
            viewModel.ServerList.ListChanged -= ServerList_ListChanged;
            _host.AddingMRUItem -= _host_AddingMRUItem;
        }

        void ServerList_ListChanged(object sender, ListChangedEventArgs e)
        {
            UpdateItems();
        }

        void UpdateItems()
        {
            LoginView1Model viewModel = (LoginView1Model)ViewModel;

            // The handler is kept off while items are replaced, so the refill does not pass
            // through the AddNew check.
            _host.AddingMRUItem -= _host_AddingMRUItem;
            _host.Properties.Items.Clear();

            _host.Properties.Items.AddRange(viewModel.ServerList);
            _host.AddingMRUItem += _host_AddingMRUItem;

            // Buttons[0] is the single button added in InitializeComponent; it is hidden when
            // there are no servers.
            _host.Properties.Buttons[0].Visible = _host.Properties.Items.Count > 0;
        }

        #region Dispose

        /// <summary>
        /// Disposes the designer component container before the base control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Component Designer generated code

        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(LoginView1));
            this._footer = new Garvanex.Controls.UserControls.CscViewFooterControl();
            this._footerTable = new Garvanex.Controls.Layouts.CscTableLayoutPanel();
            this.RightCommandPanel = new Garvanex.Controls.Layouts.CscFlowLayoutPanel();
            this._cancelButton = new Garvanex.Controls.Controls.CscSimpleButton();
            this._okButton = new Garvanex.Controls.Controls.CscSimpleButton();
            this.garvanexFlowLayoutPanel1 = new Garvanex.Controls.Layouts.CscFlowLayoutPanel();
            this._advanced = new Garvanex.Controls.Controls.CscIconButton();
            this._hostWrapper = new Garvanex.Controls.UserControls.CscWrapper();
            this._host = new Garvanex.Controls.Controls.CscMRUEdit();
            this.tableLayoutPanel1 = new Garvanex.Controls.Layouts.CscTableLayoutPanel();
            this._auth = new Garvanex.Controls.UserControls.CscLookupEditBox2();
            this._pass = new Garvanex.Controls.UserControls.CscTextBox();
            this._user = new Garvanex.Controls.UserControls.CscTextBox();
            this._footer.Panel.SuspendLayout();
            this._footer.SuspendLayout();
            this._footerTable.SuspendLayout();
            this.RightCommandPanel.SuspendLayout();
            this.garvanexFlowLayoutPanel1.SuspendLayout();
            this._hostWrapper.Panel.SuspendLayout();
            this._hostWrapper.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._host.Properties)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._auth.LookUpEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._pass.TextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._user.TextEditProperties)).BeginInit();
            this.SuspendLayout();
            // 
            // _footer
            // 
            resources.ApplyResources(this._footer, "_footer");
            this._footer.Name = "_footer";
            // 
            // _footer.Panel
            // 
            resources.ApplyResources(this._footer.Panel, "_footer.Panel");
            this._footer.Panel.BackColor = System.Drawing.Color.WhiteSmoke;
            this._footer.Panel.Controls.Add(this._footerTable);
            this._footer.Panel.Name = "Panel";
            // 
            // _footerTable
            // 
            resources.ApplyResources(this._footerTable, "_footerTable");
            this._footerTable.Controls.Add(this.RightCommandPanel, 0, 0);
            this._footerTable.Controls.Add(this.garvanexFlowLayoutPanel1, 0, 0);
            this._footerTable.LineColor = System.Drawing.Color.Empty;
            this._footerTable.LineWidth = 0F;
            this._footerTable.Name = "_footerTable";
            // 
            // RightCommandPanel
            // 
            resources.ApplyResources(this.RightCommandPanel, "RightCommandPanel");
            this.RightCommandPanel.Controls.Add(this._cancelButton);
            this.RightCommandPanel.Controls.Add(this._okButton);
            this.RightCommandPanel.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.FooterPanel;
            this.RightCommandPanel.Name = "RightCommandPanel";
            // 
            // _cancelButton
            // 
            resources.ApplyResources(this._cancelButton, "_cancelButton");
            this._cancelButton.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.FooterSecondaryCommand;
            this._cancelButton.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.FooterSecondaryCommand;
            this._cancelButton.Name = "_cancelButton";
            this._cancelButton.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
            // 
            // _okButton
            // 
            resources.ApplyResources(this._okButton, "_okButton");
            this._okButton.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.FooterSecondaryCommand;
            this._okButton.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.FooterSecondaryCommand;
            this._okButton.Name = "_okButton";
            this._okButton.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
            // 
            // garvanexFlowLayoutPanel1
            // 
            resources.ApplyResources(this.garvanexFlowLayoutPanel1, "garvanexFlowLayoutPanel1");
            this.garvanexFlowLayoutPanel1.Controls.Add(this._advanced);
            this.garvanexFlowLayoutPanel1.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.FooterPanel;
            this.garvanexFlowLayoutPanel1.Name = "garvanexFlowLayoutPanel1";
            // 
            // _advanced
            // 
            this._advanced.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.FooterPrimaryCommand;
            this._advanced.DialogResult = System.Windows.Forms.DialogResult.None;
            this._advanced.Image = null;
            this._advanced.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.RightCenter;
            resources.ApplyResources(this._advanced, "_advanced");
            this._advanced.Name = "_advanced";
            // 
            // _hostWrapper
            // 
            resources.ApplyResources(this._hostWrapper, "_hostWrapper");
            this._hostWrapper.Name = "_hostWrapper";
            // 
            // _hostWrapper.Panel
            // 
            resources.ApplyResources(this._hostWrapper.Panel, "_hostWrapper.Panel");
            this._hostWrapper.Panel.Controls.Add(this._host);
            this._hostWrapper.Panel.Name = "Panel";
            this._hostWrapper.PanelDockStyle = null;
            // 
            // _host
            // 
            this._host.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.TextBoxFocusStateText;
            this._host.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.TextBoxFocusStateText;
            resources.ApplyResources(this._host, "_host");
            this._host.Name = "_host";
            this._host.Properties.AutoHeight = ((bool)(resources.GetObject("_host.Properties.AutoHeight")));
            this._host.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("_host.Properties.Buttons"))))});
            this._host.Properties.Sorted = true;
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this._auth, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this._pass, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this._user, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this._hostWrapper, 0, 0);
            this.tableLayoutPanel1.LineColor = System.Drawing.Color.Empty;
            this.tableLayoutPanel1.LineWidth = 0F;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // _auth
            // 
            resources.ApplyResources(this._auth, "_auth");
            this._auth.EditMaximumSize = new System.Drawing.Size(0, 0);
            this._auth.LookUpEditProperties.AutoHeight = ((bool)(resources.GetObject("_auth.LookUpEditProperties.AutoHeight")));
            this._auth.LookUpEditProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("_auth.LookUpEditProperties.Buttons"))))});
            this._auth.Name = "_auth";
            // 
            // _pass
            // 
            resources.ApplyResources(this._pass, "_pass");
            this._pass.EditMaximumSize = new System.Drawing.Size(0, 0);
            this._pass.Name = "_pass";
            // 
            // _user
            // 
            resources.ApplyResources(this._user, "_user");
            this._user.EditMaximumSize = new System.Drawing.Size(0, 0);
            this._user.Name = "_user";
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this._footer);
            this.Name = "LoginView1";
            this._footer.Panel.ResumeLayout(false);
            this._footer.Panel.PerformLayout();
            this._footer.ResumeLayout(false);
            this._footer.PerformLayout();
            this._footerTable.ResumeLayout(false);
            this._footerTable.PerformLayout();
            this.RightCommandPanel.ResumeLayout(false);
            this.RightCommandPanel.PerformLayout();
            this.garvanexFlowLayoutPanel1.ResumeLayout(false);
            this.garvanexFlowLayoutPanel1.PerformLayout();
            this._hostWrapper.Panel.ResumeLayout(false);
            this._hostWrapper.ResumeLayout(false);
            this._hostWrapper.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._host.Properties)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._auth.LookUpEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._pass.TextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._user.TextEditProperties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        #region Controls

        private System.ComponentModel.IContainer components;
        private CscTableLayoutPanel tableLayoutPanel1;
        private CscTextBox _user;
        private CscTextBox _pass;
        private CscViewFooterControl _footer;
        private CscWrapper _hostWrapper;
        private CscTableLayoutPanel _footerTable;
        protected CscFlowLayoutPanel RightCommandPanel;
        protected CscSimpleButton _cancelButton;
        protected CscSimpleButton _okButton;
        private CscFlowLayoutPanel garvanexFlowLayoutPanel1;
        private CscIconButton _advanced;
        private CscLookupEditBox2 _auth;
        private CscMRUEdit _host;
        #endregion

        #endregion
    }
}
