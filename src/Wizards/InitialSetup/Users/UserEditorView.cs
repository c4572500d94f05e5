/*
 * Shows an editor for one user account (login, full name, email, enabled flag and password) and
 * connects it to a UserEditorViewModel. BindViewModel registers error reporting, two-way value
 * bindings and change tracking. It also adds action bindings that relabel the caption, the buttons
 * and the password description, and command bindings for apply and cancel. UnbindViewModel undoes
 * the Leave subscription and clears every binding, so each bind needs a matching unbind.
 * InitializeComponent builds the control tree, with layout and texts taken from the resources.
 */
using Garvanex.Controls.Controls;
using Garvanex.Controls.Helpers;
using Garvanex.Controls.Helpers.StyleControllers;
using Garvanex.Controls.Layouts;
using Garvanex.Controls.UserControls;
using Csc.Infrastructure.Bindings.Commands;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Views.Wizards.InitialSetup.Users;
using System.ComponentModel;

namespace Garvanex.Shell.Views.Wizards.InitialSetup.Users
{
    public class UserEditorView : CscXtraView
    {
        #region Fields

        private IContainer components;
        private CscFlowLayoutPanel _leftActionLayout;
        private CscLabel _caption;
        private CscLine garvanexLine1;
        private CscScrollableControl _scrollable;
        private CscTableLayoutPanel _innerTableLayout;
        private CscTextBox _login;
        private CscFlowLayoutPanel _commandFlowLayout;
        private CscSimpleButton _apply;
        private CscSimpleButton _cancel;
        private CscLine _botomLine;
        private CscTextBox _fullname;
        private CscTextBox _email;
        private CscCheckBox _enabled;
        private CscCheckedPasswordBox2 _password;

        #endregion

        #region Construction

        public UserEditorView()
        {
            InitializeComponent();
        }

        #endregion

        #region GarvanexXtraView

        /// <summary>
        /// Casts the untyped ViewModel, so assigning any other model type makes this throw
        /// InvalidCastException on first use.
        /// </summary>
        public UserEditorViewModel EditorViewModel { get { return (UserEditorViewModel)ViewModel; } }

        protected override void BindViewModel()
        {
            // The error informers are registered before the value bindings. One reads
            // EditorViewModel and the other reads ViewModel, which are the same object.
            ControlBindings.Register(
                new DxPropertyErrorManager(this) { DataSource = EditorViewModel });
            ControlBindings.Register(new ValidationErrorUiInformer(this) { DataSource = ViewModel });

            ControlBindings.AddBinding(
                _login.TextEdit,
                x => x.EditValue, EditorViewModel,
                x => x.Login);
            ControlBindings.AddBinding(
                _fullname.TextEdit,
                x => x.EditValue, EditorViewModel,
                x => x.FullName);
            ControlBindings.AddBinding(
                _email.TextEdit,
                x => x.EditValue, EditorViewModel,
                x => x.Email);
            ControlBindings.AddBinding(
                _enabled.CheckEdit,
                x => x.EditValue, EditorViewModel,
                x => x.IsEnabled);
            // The password control has two editors: TextEdit feeds Password and TextEdit2, the
            // re-entry box, feeds Password2.
            ControlBindings.AddBinding(
                _password.TextEdit,
                x => x.EditValue, EditorViewModel,
                x => x.Password);
            ControlBindings.AddBinding(
                _password.TextEdit2,
                x => x.EditValue, EditorViewModel,
                x => x.Password2);

            // Caption, apply and cancel texts follow IsNew and are recomputed whenever IsNew
            // changes. The later binding on _apply writes the same text again.
            ControlBindings.AddActionBinding(
                this, EditorViewModel,
                x => x.IsNew, (c, vm) =>
                {
                    c._caption.Text = vm.IsNew ? Garvanex.Shell.Properties.Resources.UserEditorView_Caption_IsNew : Garvanex.Shell.Properties.Resources.UserEditorView_Caption_IsNotNew;
                    c._apply.Text = vm.IsNew ? Garvanex.Shell.Properties.Resources.UserEditorView_Apply_IsNew : Garvanex.Shell.Properties.Resources.UserEditorView_Apply_IsNotNew;
                    c._cancel.Text = vm.IsNew ? Garvanex.Shell.Properties.Resources.UserEditorView_Cancel_IsNew : Garvanex.Shell.Properties.Resources.UserEditorView_Cancel_IsNotNew;
                });

            // The password checkbox state drives IsSetPassword, which in turn selects the
            // description text below.
            ControlBindings.AddBinding(
                _password.CheckEdit,
                x => x.Checked, EditorViewModel,
                x => x.IsSetPassword);

            // Chooses among three texts in priority order. IsSetPassword wins; otherwise IsNew
            // picks the new-password text; otherwise the not-changed text shows. For example,
            // editing an existing user with the box unchecked shows the not-changed text.
            ControlBindings.AddActionBinding(
                _password, EditorViewModel,
                x => x.IsSetPassword, (box, model) =>
                {
                    box.DescriptionLabel.Text = model.IsSetPassword ? Garvanex.Shell.Properties.Resources.UserEditorView_DescriptionLabel_IsSetPassword : model.IsNew ? Garvanex.Shell.Properties.Resources.UserEditorView_DescriptionLabel_IsNewPassword : Garvanex.Shell.Properties.Resources.UserEditorView_DescriptionLabel_PasswordNotChanged;
                });

            // Set once at bind time rather than bound, so a later IsNew change leaves this caption
            // as it is. IsNew true selects the Set caption.
            _password.Caption = EditorViewModel.IsNew ? Garvanex.Shell.Properties.Resources.UserEditorView_Passwordbox_Caption_Set : Garvanex.Shell.Properties.Resources.UserEditorView_Passwordbox_Caption_New;


            // Ties each editor's changed-state display to its model property; the editors enable
            // UseChangedBackColor in InitializeComponent.
            ControlBindings.BindIsChanged(_login.TextEdit, EditorViewModel, x => x.Login);
            ControlBindings.BindIsChanged(_fullname.TextEdit, EditorViewModel, x => x.FullName);
            ControlBindings.BindIsChanged(_email.TextEdit, EditorViewModel, x => x.Email);
            ControlBindings.BindIsChanged(_enabled.CheckEdit, EditorViewModel, x => x.IsEnabled);
            ControlBindings.BindIsChanged(_password.TextEdit, EditorViewModel, x => x.Password);
            ControlBindings.BindIsChanged(_password.TextEdit2, EditorViewModel, x => x.Password);


            ControlBindings.AddActionBinding(
                _apply, EditorViewModel,
                x => x.IsNew, (c, vm) =>
                {                   
                    c.Text = vm.IsNew ? Garvanex.Shell.Properties.Resources.UserEditorView_Apply_IsNew : Garvanex.Shell.Properties.Resources.UserEditorView_Apply_IsNotNew;
                });

            ControlBindings.AddCommandBinding(
                _apply, EditorViewModel.ApplyCommand, BindingOptions.Assignment);
            ControlBindings.AddCommandBinding(
                _cancel, EditorViewModel.CancelCommand, BindingOptions.Assignment);

            // Subscribed here and removed in UnbindViewModel, so a rebind does not attach the
            // handler twice.
            _fullname.TextEdit.Leave += TextEdit_Leave;
        }



        protected override void UnbindViewModel()
        {
            _fullname.TextEdit.Leave -= TextEdit_Leave;

            ControlBindings.Clear();
        }

        #endregion

        #region Methods

        /// <summary>
        /// Runs on every focus loss from the full-name box, even without an edit. After that the
        /// model no longer keeps the title synchronized with the name.
        /// </summary>
        private void TextEdit_Leave(object sender, System.EventArgs e)
        {
            EditorViewModel.IsTitleSynchronizedWithName = false;
        }

        #endregion

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components holds only what InitializeComponent created, so it is null until that has
            // run.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout is suspended and each editor's properties are put in BeginInit before any
        /// setting, then ended and resumed afterwards. The inner table places login in row 0,
        /// enabled in row 1, full name in row 2, email in row 3 and password in row 4.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserEditorView));
            this._scrollable = new Garvanex.Controls.Controls.CscScrollableControl();
            this._innerTableLayout = new Garvanex.Controls.Layouts.CscTableLayoutPanel();
            this._password = new Garvanex.Controls.UserControls.CscCheckedPasswordBox2();
            this._enabled = new Garvanex.Controls.UserControls.CscCheckBox();
            this._email = new Garvanex.Controls.UserControls.CscTextBox();
            this._fullname = new Garvanex.Controls.UserControls.CscTextBox();
            this._login = new Garvanex.Controls.UserControls.CscTextBox();
            this._botomLine = new Garvanex.Controls.UserControls.CscLine();
            this._commandFlowLayout = new Garvanex.Controls.Layouts.CscFlowLayoutPanel();
            this._apply = new Garvanex.Controls.Controls.CscSimpleButton();
            this._cancel = new Garvanex.Controls.Controls.CscSimpleButton();
            this.garvanexLine1 = new Garvanex.Controls.UserControls.CscLine();
            this._leftActionLayout = new Garvanex.Controls.Layouts.CscFlowLayoutPanel();
            this._caption = new Garvanex.Controls.Controls.CscLabel();
            this._scrollable.SuspendLayout();
            this._innerTableLayout.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._password.CheckEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._password.TextEdit1Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._password.TextEdit2Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._enabled.CheckEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._email.TextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._fullname.TextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._login.TextEditProperties)).BeginInit();
            this._commandFlowLayout.SuspendLayout();
            this._leftActionLayout.SuspendLayout();
            this.SuspendLayout();
            // 
            // _scrollable
            // 
            resources.ApplyResources(this._scrollable, "_scrollable");
            this._scrollable.BackColor = System.Drawing.Color.Transparent;
            // 
            // _scrollable.Panel
            // 
            this._scrollable.Panel.Controls.Add(this._innerTableLayout);
            this._scrollable.Name = "_scrollable";
            // 
            // _innerTableLayout
            // 
            resources.ApplyResources(this._innerTableLayout, "_innerTableLayout");
            this._innerTableLayout.Controls.Add(this._password, 0, 4);
            this._innerTableLayout.Controls.Add(this._enabled, 0, 1);
            this._innerTableLayout.Controls.Add(this._email, 0, 3);
            this._innerTableLayout.Controls.Add(this._fullname, 0, 2);
            this._innerTableLayout.Controls.Add(this._login, 0, 0);
            this._innerTableLayout.Name = "_innerTableLayout";
            // 
            // _password
            // 
            resources.ApplyResources(this._password, "_password");
            this._password.CheckEditProperties.Caption = resources.GetString("_password.CheckEditProperties.Caption");
            this._password.CheckEditProperties.UseChangedBackColor = true;
            this._password.EditMaximumSize = new System.Drawing.Size(0, 0);
            this._password.IsDescriptionVisible = true;
            this._password.IsPanelAutoDisabled = true;
            this._password.IsReenterPasswordEnabled = true;
            this._password.Name = "_password";
            this._password.TextEdit1Properties.UseChangedBackColor = true;
            this._password.TextEdit2Properties.UseChangedBackColor = true;
            // 
            // _enabled
            // 
            resources.ApplyResources(this._enabled, "_enabled");
            this._enabled.Checked = false;
            this._enabled.CheckEditProperties.Caption = resources.GetString("_enabled.CheckEditProperties.Caption");
            this._enabled.CheckEditProperties.UseChangedBackColor = true;
            this._enabled.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this._enabled.IsDescriptionVisible = true;
            this._enabled.Name = "_enabled";
            // 
            // _email
            // 
            resources.ApplyResources(this._email, "_email");
            this._email.EditMaximumSize = new System.Drawing.Size(0, 0);
            this._email.Name = "_email";
            this._email.TextEditProperties.UseChangedBackColor = true;
            // 
            // _fullname
            // 
            resources.ApplyResources(this._fullname, "_fullname");
            this._fullname.EditMaximumSize = new System.Drawing.Size(0, 0);
            this._fullname.Name = "_fullname";
            this._fullname.TextEditProperties.UseChangedBackColor = true;
            // 
            // _login
            // 
            resources.ApplyResources(this._login, "_login");
            this._login.EditMaximumSize = new System.Drawing.Size(0, 0);
            this._login.Name = "_login";
            this._login.TextEditProperties.UseChangedBackColor = true;
            // 
            // _botomLine
            // 
            resources.ApplyResources(this._botomLine, "_botomLine");
            this._botomLine.LineWidth = 1;
            this._botomLine.Name = "_botomLine";
            this._botomLine.Orientation = Garvanex.Controls.Editors.Orientation.Horizontal;
            // 
            // _commandFlowLayout
            // 
            resources.ApplyResources(this._commandFlowLayout, "_commandFlowLayout");
            this._commandFlowLayout.Controls.Add(this._apply);
            this._commandFlowLayout.Controls.Add(this._cancel);
            this._commandFlowLayout.CscControlProperties.ControlStyle = ControlStyleKind.Transparent;
            this._commandFlowLayout.Name = "_commandFlowLayout";
            // 
            // _apply
            // 
            resources.ApplyResources(this._apply, "_apply");
            this._apply.CscControlProperties.ControlStyle = ControlStyleKind.HoverableButton;
            this._apply.CscControlProperties.UiStyleConrtollerStyle = Style.Confirm;
            this._apply.Name = "_apply";
            this._apply.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
            // 
            // _cancel
            // 
            resources.ApplyResources(this._cancel, "_cancel");
            this._cancel.CscControlProperties.ControlStyle = ControlStyleKind.HoverableButton;
            this._cancel.CscControlProperties.UiStyleConrtollerStyle = Style.Confirm;
            this._cancel.Name = "_cancel";
            this._cancel.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
            // 
            // garvanexLine1
            // 
            resources.ApplyResources(this.garvanexLine1, "garvanexLine1");
            this.garvanexLine1.LineWidth = 1;
            this.garvanexLine1.Name = "garvanexLine1";
            this.garvanexLine1.Orientation = Garvanex.Controls.Editors.Orientation.Horizontal;
            // 
            // _leftActionLayout
            // 
            resources.ApplyResources(this._leftActionLayout, "_leftActionLayout");
            this._leftActionLayout.Controls.Add(this._caption);
            this._leftActionLayout.CscControlProperties.ControlStyle = ControlStyleKind.Transparent;
            this._leftActionLayout.Name = "_leftActionLayout";
            // 
            // _caption
            // 
            this._caption.AutoEllipsis = true;
            resources.ApplyResources(this._caption, "_caption");
            this._caption.CscControlProperties.ControlStyle = ControlStyleKind.ControlCaption;
            this._caption.CscControlProperties.UiStyleConrtollerStyle = Style.Info;
            this._caption.Name = "_caption";
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._scrollable);
            this.Controls.Add(this._botomLine);
            this.Controls.Add(this._commandFlowLayout);
            this.Controls.Add(this.garvanexLine1);
            this.Controls.Add(this._leftActionLayout);
            this.Name = "UserEditorView";
            this._scrollable.ResumeLayout(false);
            this._scrollable.PerformLayout();
            this._innerTableLayout.ResumeLayout(false);
            this._innerTableLayout.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._password.CheckEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._password.TextEdit1Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._password.TextEdit2Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._enabled.CheckEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._email.TextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._fullname.TextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._login.TextEditProperties)).EndInit();
            this._commandFlowLayout.ResumeLayout(false);
            this._commandFlowLayout.PerformLayout();
            this._leftActionLayout.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
