/*
 * Binds a login dialog to LoginView2Model: a read-only connection box with a picker button, an
 * authorization lookup, and user and password boxes shown only for server authorization. The
 * constructor configures the controls and hooks the binding events. Binding wires every control to
 * the view model, hands it the field captions and chooses where focus starts. Unbinding drops all
 * bindings, so each new view model is bound from scratch.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Helpers;
using Garvanex.Controls.Layouts;
using Garvanex.Controls.UserControls;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Csc.Infrastructure.Extensions;

namespace Garvanex.Shell.Views.Common.Login
{
    /// <summary>
    /// Advanced login: a connection picked from the saved connections, the authorization type, the
    /// user and the password.
    /// </summary>
    public class LoginView2 : CscXtraView, IDialogView
    {
        public LoginView2()
        {
            InitializeComponent();

            // On by default. A host can turn it off before binding to keep a typed password and
            // always focus the user box.
            AutoClearPassword = true;

            ViewModelType = typeof(LoginView2Model);
            _pass.TextEdit.Properties.UseSystemPasswordChar = true;
            // The connection text cannot be typed; it changes only through SelectConnectionCommand
            // on the side button.
            _connection.IconTextEdit.Properties.ReadOnly = true;

            ViewModelBinding += LoginView_ViewModelBinding;
            ViewModelUnbinding += LoginView_ViewModelUnbinding;

            LookupHelpers.DefaultUi(_auth.LookUpEdit.Properties);
            LookupHelpers.FormatForLookupEntry(_auth.LookUpEdit.Properties);
            // Offers every AuthorizationType value, shown by its display name.
            _auth.LookUpEdit.Properties.DataSource = EnumHelpers.GetEnumValues<AuthorizationType>()
                .ToList().ToLookupEntryList(Globals.Formatters.EnumDisplayNameFormatter);
        }

        public bool AutoClearPassword { get; set; }

        #region IDialogView Members

        /// <summary>
        /// These give the dialog host the view model and the buttons it treats as accept and
        /// cancel.
        /// </summary>
        IDialogViewModel IDialogView.DialogViewModel => ViewModel as IDialogViewModel;

        IButtonControl IDialogView.AcceptButton => _okButton;

        IButtonControl IDialogView.CancelButton => _cancelButton;

        #endregion

        private void LoginView_ViewModelBinding(object sender, EventArgs e)
        {
            var viewModel = (LoginView2Model)ViewModel;

            // The error manager is registered before the bindings, so it is in place for every
            // binding added below.
            ControlBindings.Register(new DxPropertyErrorManager(this) { DataSource = ViewModel });

            // One way only: a null ConnectionGridItem shows as an empty string instead of failing
            // in ToString.
            ControlBindings.AddOneWayBinding(_connection.IconTextEdit, x => x.Text, viewModel, x => x.ConnectionGridItem, x => x?.ToString() ?? string.Empty);
            ControlBindings.AddCommandBinding(_connection.SimpleButton, viewModel, x => x.SelectConnectionCommand, BindingOptions.OneTime, BindingOptions.OneWay);
            ControlBindings.AddBinding(_auth.Edit, x => x.EditValue, viewModel, x => x.AuthorizationType);
            ControlBindings.AddBinding(_user.Edit, x => x.EditValue, viewModel, x => x.Username);
            ControlBindings.AddBinding(_pass.Edit, x => x.EditValue, viewModel, x => x.Password);

            // The user box becomes read-only whenever IsUserChangeAllowed is false; the value is
            // inverted because the flag and ReadOnly mean opposite things.
            ControlBindings.AddOneWayBinding(_user.TextEdit, x => x.ReadOnly, viewModel, x => x.IsUserChangeAllowed, x => !x);
            // The user name and password fields are shown only for AuthorizationType.Server.
            ControlBindings.AddOneWayBinding(_user, x => x.Visible, viewModel, x => x.AuthorizationType, x => x == AuthorizationType.Server);
            ControlBindings.AddOneWayBinding(_pass, x => x.Visible, viewModel, x => x.AuthorizationType, x => x == AuthorizationType.Server);

            // The validation informer is registered after all field bindings, so it is set up with
            // every bound field.
            ControlBindings.Register(new ValidationErrorUiInformer(this) { DataSource = ViewModel });

            ControlBindings.AddCommandBinding(_simple, viewModel, x => x.SwitchToSimpleModeCommand, BindingOptions.OneTime, BindingOptions.OneWay);
            ControlBindings.AddCommandBinding(_okButton, viewModel, x => x.OkCommand, BindingOptions.OneTime, BindingOptions.OneWay);
            ControlBindings.AddCommandBinding(_cancelButton, viewModel, x => x.CancelCommand, BindingOptions.OneTime, BindingOptions.OneWay);

            // Keyed by view-model property name, holding the captions the user sees.
            viewModel.FieldNames[nameof(viewModel.ConnectionGridItem)] = _connectionWrapper.Caption;
            viewModel.FieldNames[nameof(viewModel.Username)] = _user.Caption;

            // With a user name already set, only the password has to be typed again.
            if (AutoClearPassword && !string.IsNullOrWhiteSpace(_user.TextEdit.Text))
            {
                // Clearing the text here also clears the view model's Password through the two-way
                // binding on the same edit.
                _pass.TextEdit.Text = string.Empty;
                _pass.TextEdit.Select();
                return;
            }

            // Reached when auto-clear is off or no user name is present: typing starts at the user
            // box.
            _user.TextEdit.Select();
        }

        private void LoginView_ViewModelUnbinding(object sender, EventArgs e)
        {
            // Clears every binding and informer added in LoginView_ViewModelBinding; the next bind
            // adds them again.
            ControlBindings.Clear();
        }

        #region Dispose

        protected override void Dispose(bool disposing)
        {
            // components holds designer-created components that are not child controls, so it is
            // disposed here.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Builds the layout. A one-column table docked at the top has four rows: connection,
        /// authorization, user and password. A footer docked at the bottom has Simple on the left
        /// and OK and Cancel on the right. Because the right panel flows right to left, Cancel,
        /// added first, sits at the far right.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            _footer = new CscViewFooterControl();
            _footerTable = new CscTableLayoutPanel();
            _rightCommandPanel = new CscFlowLayoutPanel();
            _cancelButton = new CscSimpleButton();
            _okButton = new CscSimpleButton();
            _leftCommandPanel = new CscFlowLayoutPanel();
            _simple = new CscIconButton();
            _connectionWrapper = new CscWrapper();
            _connection = new CscIconTextEditButton();
            _table = new CscTableLayoutPanel();
            _auth = new CscLookupEditBox2();
            _pass = new CscTextBox();
            _user = new CscTextBox();
            _footer.Panel.SuspendLayout();
            _footer.SuspendLayout();
            _footerTable.SuspendLayout();
            _rightCommandPanel.SuspendLayout();
            _leftCommandPanel.SuspendLayout();
            _connectionWrapper.Panel.SuspendLayout();
            _connectionWrapper.SuspendLayout();
            _table.SuspendLayout();
            SuspendLayout();
            // 
            // _footer
            // 
            _footer.Dock = DockStyle.Bottom;
            _footer.AutoSize = true;
            _footer.Name = "_footer";
            // 
            // _footer.Panel
            // 
            _footer.Panel.BackColor = System.Drawing.Color.WhiteSmoke;
            _footer.Panel.Controls.Add(_footerTable);
            _footer.Panel.Name = "Panel";
            // 
            // _footerTable
            // 
            _footerTable.AutoSize = true;
            _footerTable.ColumnCount = 2;
            _footerTable.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            _footerTable.ColumnStyles.Add(new ColumnStyle());
            _footerTable.RowCount = 1;
            _footerTable.RowStyles.Add(new RowStyle());
            _footerTable.Controls.Add(_leftCommandPanel, 0, 0);
            _footerTable.Controls.Add(_rightCommandPanel, 1, 0);
            _footerTable.Dock = DockStyle.Fill;
            _footerTable.LineColor = System.Drawing.Color.Empty;
            _footerTable.LineWidth = 0F;
            _footerTable.Name = "_footerTable";
            // 
            // _rightCommandPanel
            // 
            _rightCommandPanel.AutoSize = true;
            _rightCommandPanel.Controls.Add(_cancelButton);
            _rightCommandPanel.Controls.Add(_okButton);
            _rightCommandPanel.CscControlProperties.ControlStyle = ControlStyleKind.FooterPanel;
            _rightCommandPanel.FlowDirection = FlowDirection.RightToLeft;
            _rightCommandPanel.Name = "_rightCommandPanel";
            // 
            // _cancelButton
            // 
            _cancelButton.CscControlProperties.ControlStyle = ControlStyleKind.FooterSecondaryCommand;
            _cancelButton.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.FooterSecondaryCommand;
            _cancelButton.Name = "_cancelButton";
            _cancelButton.TabIndex = 1;
            _cancelButton.Text = "Cancel";
            // 
            // _okButton
            // 
            _okButton.CscControlProperties.ControlStyle = ControlStyleKind.FooterSecondaryCommand;
            _okButton.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.FooterSecondaryCommand;
            _okButton.Name = "_okButton";
            _okButton.TabIndex = 0;
            _okButton.Text = "OK";
            // 
            // _leftCommandPanel
            // 
            _leftCommandPanel.AutoSize = true;
            _leftCommandPanel.Controls.Add(_simple);
            _leftCommandPanel.CscControlProperties.ControlStyle = ControlStyleKind.FooterPanel;
            _leftCommandPanel.Name = "_leftCommandPanel";
            // 
            // _simple
            // 
            _simple.CscControlProperties.ControlStyle = ControlStyleKind.FooterPrimaryCommand;
            _simple.DialogResult = DialogResult.None;
            _simple.Image = null;
            _simple.Name = "_simple";
            _simple.Text = "Simple";
            // 
            // _connectionWrapper
            // 
            _connectionWrapper.AutoSize = true;
            _connectionWrapper.Caption = "Connection";
            _connectionWrapper.Dock = DockStyle.Fill;
            _connectionWrapper.Name = "_connectionWrapper";
            // 
            // _connectionWrapper.Panel
            // 
            _connectionWrapper.Panel.Controls.Add(_connection);
            _connectionWrapper.Panel.Name = "Panel";
            // 
            // _connection
            // 
            _connection.ButtonText = "...";
            _connection.Dock = DockStyle.Top;
            _connection.Name = "_connection";
            // 
            // _table
            // 
            _table.AutoSize = true;
            _table.ColumnCount = 1;
            _table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            _table.RowCount = 4;
            _table.RowStyles.Add(new RowStyle());
            _table.RowStyles.Add(new RowStyle());
            _table.RowStyles.Add(new RowStyle());
            _table.RowStyles.Add(new RowStyle());
            _table.Controls.Add(_connectionWrapper, 0, 0);
            _table.Controls.Add(_auth, 0, 1);
            _table.Controls.Add(_user, 0, 2);
            _table.Controls.Add(_pass, 0, 3);
            _table.Dock = DockStyle.Top;
            _table.LineColor = System.Drawing.Color.Empty;
            _table.LineWidth = 0F;
            _table.Name = "_table";
            _table.Padding = new Padding(12);
            // 
            // _auth
            // 
            _auth.Caption = "Authorization";
            _auth.Dock = DockStyle.Fill;
            _auth.EditMaximumSize = new System.Drawing.Size(0, 0);
            _auth.Name = "_auth";
            // 
            // _user
            // 
            _user.Caption = "User";
            _user.Dock = DockStyle.Fill;
            _user.EditMaximumSize = new System.Drawing.Size(0, 0);
            _user.Name = "_user";
            // 
            // _pass
            // 
            _pass.Caption = "Password";
            _pass.Dock = DockStyle.Fill;
            _pass.EditMaximumSize = new System.Drawing.Size(0, 0);
            _pass.Name = "_pass";
            // 
            // LoginView2
            // 
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(_table);
            Controls.Add(_footer);
            MinimumSize = new System.Drawing.Size(400, 0);
            Name = "LoginView2";
            Size = new System.Drawing.Size(400, 226);
            _footer.Panel.ResumeLayout(false);
            _footer.Panel.PerformLayout();
            _footer.ResumeLayout(false);
            _footer.PerformLayout();
            _footerTable.ResumeLayout(false);
            _footerTable.PerformLayout();
            _rightCommandPanel.ResumeLayout(false);
            _leftCommandPanel.ResumeLayout(false);
            _connectionWrapper.Panel.ResumeLayout(false);
            _connectionWrapper.ResumeLayout(false);
            _connectionWrapper.PerformLayout();
            _table.ResumeLayout(false);
            _table.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        #region Controls

        /// <summary>
        /// Every control is created in InitializeComponent and is not reassigned afterwards.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private CscTableLayoutPanel _table;
        private CscWrapper _connectionWrapper;
        private CscIconTextEditButton _connection;
        private CscLookupEditBox2 _auth;
        private CscTextBox _user;
        private CscTextBox _pass;
        private CscViewFooterControl _footer;
        private CscTableLayoutPanel _footerTable;
        private CscFlowLayoutPanel _rightCommandPanel;
        private CscFlowLayoutPanel _leftCommandPanel;
        private CscSimpleButton _cancelButton;
        private CscSimpleButton _okButton;
        private CscIconButton _simple;

        #endregion
    }
}
