namespace Garvanex.Shell.Views.DetailViews.User
{
    partial class UserDetailView
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserDetailView));
            this._table = new Garvanex.Controls.Layouts.CscTableLayoutPanel();
            this._disabledExternally = new Garvanex.Controls.UserControls.CscCheckBox();
            this._setActivationDate = new Garvanex.Controls.BaseUserControls.CheckedEditorWrapper();
            this._activationDate = new Garvanex.Controls.UserControls.CscDateTime1();
            this._userType = new Garvanex.Controls.UserControls.CscLookupEditBox2();
            this._phoneNumber = new Garvanex.Controls.UserControls.CscTextBox();
            this._neverLockAccountOnBadPassword = new Garvanex.Controls.UserControls.CscCheckBox();
            this._userCannotChangePassword = new Garvanex.Controls.UserControls.CscCheckBox();
            this._userMustChangePassword = new Garvanex.Controls.UserControls.CscCheckBox();
            this._passwordNeverExpires = new Garvanex.Controls.UserControls.CscCheckBox();
            this._ptzPriority = new Garvanex.Controls.UserControls.CscLookupEditBox();
            this._enabled = new Garvanex.Controls.UserControls.CscCheckBox();
            this._email = new Garvanex.Controls.UserControls.CscTextBox();
            this._fullname = new Garvanex.Controls.UserControls.CscTextBox();
            this._login = new Garvanex.Controls.UserControls.CscTextBox();
            this._password = new Garvanex.Controls.UserControls.CscCheckedPasswordBox2();
            this._limitConnections = new Garvanex.Controls.UserControls.CscCheckedTextBox1();
            this._ptzPriorityTimeoutWrapper = new Garvanex.Controls.BaseUserControls.EditorWrapper();
            this._ptzPriorityTimeout = new Garvanex.Controls.Controls.CscTimeSpanEdit();
            this._setExpirationDate = new Garvanex.Controls.BaseUserControls.CheckedEditorWrapper();
            this._expirationDate = new Garvanex.Controls.UserControls.CscDateTime1();
            this._resetTokenWrapper = new Garvanex.Controls.BaseUserControls.EditorWrapper();
            this._resetTokenTable = new Garvanex.Controls.Layouts.CscTableLayoutPanel();
            this._resetToken = new Garvanex.Controls.Controls.CscTextEdit();
            this._securityIdWrapper = new Garvanex.Controls.BaseUserControls.EditorWrapper();
            this._securityIdTable = new Garvanex.Controls.Layouts.CscTableLayoutPanel();
            this._securityId = new Garvanex.Controls.Controls.CscTextEdit();
            this._resetSecurityId = new Garvanex.Controls.Controls.CscSimpleButton();
            this.garvanexDateTime11 = new Garvanex.Controls.UserControls.CscDateTime1();
            this._table.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._disabledExternally.CheckEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._setActivationDate.CheckEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._userType.LookUpEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._phoneNumber.TextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._neverLockAccountOnBadPassword.CheckEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._userCannotChangePassword.CheckEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._userMustChangePassword.CheckEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._passwordNeverExpires.CheckEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._enabled.CheckEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._email.TextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._fullname.TextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._login.TextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._password.CheckEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._password.TextEdit1Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._password.TextEdit2Properties)).BeginInit();
            this._ptzPriorityTimeoutWrapper.Panel.SuspendLayout();
            this._ptzPriorityTimeoutWrapper.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ptzPriorityTimeout.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._setExpirationDate.CheckEditProperties)).BeginInit();
            this._resetTokenWrapper.Panel.SuspendLayout();
            this._resetTokenWrapper.SuspendLayout();
            this._resetTokenTable.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._resetToken.Properties)).BeginInit();
            this._securityIdWrapper.Panel.SuspendLayout();
            this._securityIdWrapper.SuspendLayout();
            this._securityIdTable.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._securityId.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // _table
            // 
            resources.ApplyResources(this._table, "_table");
            this._table.Controls.Add(this._disabledExternally, 0, 2);
            this._table.Controls.Add(this._setActivationDate, 0, 18);
            this._table.Controls.Add(this._userType, 0, 3);
            this._table.Controls.Add(this._phoneNumber, 0, 6);
            this._table.Controls.Add(this._neverLockAccountOnBadPassword, 0, 11);
            this._table.Controls.Add(this._userCannotChangePassword, 0, 10);
            this._table.Controls.Add(this._userMustChangePassword, 0, 9);
            this._table.Controls.Add(this._passwordNeverExpires, 0, 8);
            this._table.Controls.Add(this._ptzPriority, 0, 15);
            this._table.Controls.Add(this._enabled, 0, 1);
            this._table.Controls.Add(this._email, 0, 5);
            this._table.Controls.Add(this._fullname, 0, 4);
            this._table.Controls.Add(this._login, 0, 0);
            this._table.Controls.Add(this._password, 0, 7);
            this._table.Controls.Add(this._limitConnections, 0, 17);
            this._table.Controls.Add(this._ptzPriorityTimeoutWrapper, 0, 16);
            this._table.Controls.Add(this._setExpirationDate, 0, 19);
            this._table.Controls.Add(this._resetTokenWrapper, 0, 13);
            this._table.Controls.Add(this._securityIdWrapper, 0, 12);
            this._table.LineColor = System.Drawing.Color.Empty;
            this._table.LineWidth = 0F;
            this._table.Name = "_table";
            // 
            // _disabledExternally
            // 
            resources.ApplyResources(this._disabledExternally, "_disabledExternally");
            this._disabledExternally.Checked = false;
            this._disabledExternally.CheckEditProperties.Caption = resources.GetString("_disabledExternally.CheckEditProperties.Caption");
            this._disabledExternally.CheckEditProperties.ReadOnly = true;
            this._disabledExternally.CheckStyle = ((DevExpress.XtraEditors.Controls.CheckStyles)(-2));
            this._disabledExternally.IsDescriptionVisible = true;
            this._disabledExternally.Name = "_disabledExternally";
            // 
            // _setActivationDate
            // 
            resources.ApplyResources(this._setActivationDate, "_setActivationDate");
            this._setActivationDate.CheckEditProperties.Caption = resources.GetString("_setActivationDate.CheckEditProperties.Caption");
            this._setActivationDate.Content = this._activationDate;
            this._setActivationDate.IsDescriptionVisible = false;
            this._setActivationDate.Name = "_setActivationDate";
            // 
            // _activationDate
            // 
            resources.ApplyResources(this._activationDate, "_activationDate");
            this._activationDate.IsCaptionVisible = false;
            this._activationDate.IsDateVisible = true;
            this._activationDate.Name = "_activationDate";
            // 
            // _userType
            // 
            resources.ApplyResources(this._userType, "_userType");
            this._userType.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._userType.LookUpEditProperties.AllowFocused = false;
            this._userType.LookUpEditProperties.ReadOnly = true;
            this._userType.Name = "_userType";
            // 
            // _phoneNumber
            // 
            resources.ApplyResources(this._phoneNumber, "_phoneNumber");
            this._phoneNumber.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._phoneNumber.Name = "_phoneNumber";
            // 
            // _neverLockAccountOnBadPassword
            // 
            resources.ApplyResources(this._neverLockAccountOnBadPassword, "_neverLockAccountOnBadPassword");
            this._neverLockAccountOnBadPassword.Checked = false;
            this._neverLockAccountOnBadPassword.CheckEditProperties.Caption = resources.GetString("_neverLockAccountOnBadPassword.CheckEditProperties.Caption");
            this._neverLockAccountOnBadPassword.CheckStyle = ((DevExpress.XtraEditors.Controls.CheckStyles)(-2));
            this._neverLockAccountOnBadPassword.IsDescriptionVisible = true;
            this._neverLockAccountOnBadPassword.Name = "_neverLockAccountOnBadPassword";
            // 
            // _userCannotChangePassword
            // 
            resources.ApplyResources(this._userCannotChangePassword, "_userCannotChangePassword");
            this._userCannotChangePassword.Checked = false;
            this._userCannotChangePassword.CheckEditProperties.Caption = resources.GetString("_userCannotChangePassword.CheckEditProperties.Caption");
            this._userCannotChangePassword.CheckStyle = ((DevExpress.XtraEditors.Controls.CheckStyles)(-2));
            this._userCannotChangePassword.IsDescriptionVisible = true;
            this._userCannotChangePassword.Name = "_userCannotChangePassword";
            // 
            // _userMustChangePassword
            // 
            resources.ApplyResources(this._userMustChangePassword, "_userMustChangePassword");
            this._userMustChangePassword.Checked = false;
            this._userMustChangePassword.CheckEditProperties.Caption = resources.GetString("_userMustChangePassword.CheckEditProperties.Caption");
            this._userMustChangePassword.CheckStyle = ((DevExpress.XtraEditors.Controls.CheckStyles)(-2));
            this._userMustChangePassword.IsDescriptionVisible = true;
            this._userMustChangePassword.Name = "_userMustChangePassword";
            // 
            // _passwordNeverExpires
            // 
            resources.ApplyResources(this._passwordNeverExpires, "_passwordNeverExpires");
            this._passwordNeverExpires.Checked = false;
            this._passwordNeverExpires.CheckEditProperties.Caption = resources.GetString("_passwordNeverExpires.CheckEditProperties.Caption");
            this._passwordNeverExpires.CheckStyle = ((DevExpress.XtraEditors.Controls.CheckStyles)(-2));
            this._passwordNeverExpires.IsDescriptionVisible = true;
            this._passwordNeverExpires.Name = "_passwordNeverExpires";
            // 
            // _ptzPriority
            // 
            resources.ApplyResources(this._ptzPriority, "_ptzPriority");
            this._ptzPriority.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._ptzPriority.Name = "_ptzPriority";
            // 
            // _enabled
            // 
            resources.ApplyResources(this._enabled, "_enabled");
            this._enabled.Checked = false;
            this._enabled.CheckEditProperties.Caption = resources.GetString("_enabled.CheckEditProperties.Caption");
            this._enabled.CheckStyle = ((DevExpress.XtraEditors.Controls.CheckStyles)(-2));
            this._enabled.IsDescriptionVisible = true;
            this._enabled.Name = "_enabled";
            // 
            // _email
            // 
            resources.ApplyResources(this._email, "_email");
            this._email.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._email.Name = "_email";
            // 
            // _fullname
            // 
            resources.ApplyResources(this._fullname, "_fullname");
            this._fullname.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._fullname.Name = "_fullname";
            // 
            // _login
            // 
            resources.ApplyResources(this._login, "_login");
            this._login.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._login.Name = "_login";
            // 
            // _password
            // 
            resources.ApplyResources(this._password, "_password");
            this._password.CheckEditProperties.Caption = resources.GetString("_password.CheckEditProperties.Caption");
            this._password.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._password.IsDescriptionVisible = true;
            this._password.IsPanelAutoDisabled = false;
            this._password.IsReenterPasswordEnabled = true;
            this._password.Name = "_password";
            // 
            // _limitConnections
            // 
            resources.ApplyResources(this._limitConnections, "_limitConnections");
            this._limitConnections.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._limitConnections.IsDescriptionVisible = true;
            this._limitConnections.IsPanelAutoDisabled = false;
            this._limitConnections.Name = "_limitConnections";
            // 
            // _ptzPriorityTimeoutWrapper
            // 
            resources.ApplyResources(this._ptzPriorityTimeoutWrapper, "_ptzPriorityTimeoutWrapper");
            this._ptzPriorityTimeoutWrapper.Name = "_ptzPriorityTimeoutWrapper";
            // 
            // _ptzPriorityTimeoutWrapper.Panel
            // 
            this._ptzPriorityTimeoutWrapper.Panel.Controls.Add(this._ptzPriorityTimeout);
            // 
            // _ptzPriorityTimeout
            // 
            this._ptzPriorityTimeout.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Editor;
            this._ptzPriorityTimeout.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Edit;
            resources.ApplyResources(this._ptzPriorityTimeout, "_ptzPriorityTimeout");
            this._ptzPriorityTimeout.Name = "_ptzPriorityTimeout";
            this._ptzPriorityTimeout.Properties.AllowEditDays = false;
            this._ptzPriorityTimeout.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this._ptzPriorityTimeout.Properties.Mask.EditMask = resources.GetString("_ptzPriorityTimeout.Properties.Mask.EditMask");
            this._ptzPriorityTimeout.Properties.ValidateImmediately = true;
            // 
            // _setExpirationDate
            // 
            resources.ApplyResources(this._setExpirationDate, "_setExpirationDate");
            this._setExpirationDate.CheckEditProperties.Caption = resources.GetString("_setExpirationDate.CheckEditProperties.Caption");
            this._setExpirationDate.Content = this._expirationDate;
            this._setExpirationDate.IsDescriptionVisible = false;
            this._setExpirationDate.Name = "_setExpirationDate";
            // 
            // _expirationDate
            // 
            resources.ApplyResources(this._expirationDate, "_expirationDate");
            this._expirationDate.IsCaptionVisible = false;
            this._expirationDate.IsDateVisible = true;
            this._expirationDate.Name = "_expirationDate";
            // 
            // _resetTokenWrapper
            // 
            resources.ApplyResources(this._resetTokenWrapper, "_resetTokenWrapper");
            this._resetTokenWrapper.Name = "_resetTokenWrapper";
            // 
            // _resetTokenWrapper.Panel
            // 
            this._resetTokenWrapper.Panel.Controls.Add(this._resetTokenTable);
            // 
            // _resetTokenTable
            // 
            resources.ApplyResources(this._resetTokenTable, "_resetTokenTable");
            this._resetTokenTable.Controls.Add(this._resetToken);
            this._resetTokenTable.LineColor = System.Drawing.Color.Empty;
            this._resetTokenTable.LineWidth = 0F;
            this._resetTokenTable.Name = "_resetTokenTable";
            // 
            // _resetToken
            // 
            this._resetToken.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Editor;
            this._resetToken.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Edit;
            resources.ApplyResources(this._resetToken, "_resetToken");
            this._resetToken.Name = "_resetToken";
            this._resetToken.Properties.ReadOnly = true;
            // 
            // _securityIdWrapper
            // 
            resources.ApplyResources(this._securityIdWrapper, "_securityIdWrapper");
            this._securityIdWrapper.Name = "_securityIdWrapper";
            // 
            // _securityIdWrapper.Panel
            // 
            this._securityIdWrapper.Panel.Controls.Add(this._securityIdTable);
            // 
            // _securityIdTable
            // 
            resources.ApplyResources(this._securityIdTable, "_securityIdTable");
            this._securityIdTable.Controls.Add(this._securityId, 0, 0);
            this._securityIdTable.Controls.Add(this._resetSecurityId, 1, 0);
            this._securityIdTable.LineColor = System.Drawing.Color.Empty;
            this._securityIdTable.LineWidth = 0F;
            this._securityIdTable.Name = "_securityIdTable";
            // 
            // _securityId
            // 
            this._securityId.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Editor;
            this._securityId.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Edit;
            resources.ApplyResources(this._securityId, "_securityId");
            this._securityId.Name = "_securityId";
            this._securityId.Properties.ReadOnly = true;
            // 
            // _resetSecurityId
            // 
            resources.ApplyResources(this._resetSecurityId, "_resetSecurityId");
            this._resetSecurityId.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Button;
            this._resetSecurityId.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Button;
            this._resetSecurityId.Name = "_resetSecurityId";
            this._resetSecurityId.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            // 
            // garvanexDateTime11
            // 
            resources.ApplyResources(this.garvanexDateTime11, "garvanexDateTime11");
            this.garvanexDateTime11.IsCaptionVisible = false;
            this.garvanexDateTime11.IsDateVisible = true;
            this.garvanexDateTime11.Name = "garvanexDateTime11";
            // 
            // UserDetailView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._table);
            this.Name = "UserDetailView";
            this._table.ResumeLayout(false);
            this._table.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._disabledExternally.CheckEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._setActivationDate.CheckEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._userType.LookUpEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._phoneNumber.TextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._neverLockAccountOnBadPassword.CheckEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._userCannotChangePassword.CheckEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._userMustChangePassword.CheckEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._passwordNeverExpires.CheckEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._enabled.CheckEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._email.TextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._fullname.TextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._login.TextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._password.CheckEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._password.TextEdit1Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._password.TextEdit2Properties)).EndInit();
            this._ptzPriorityTimeoutWrapper.Panel.ResumeLayout(false);
            this._ptzPriorityTimeoutWrapper.ResumeLayout(false);
            this._ptzPriorityTimeoutWrapper.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ptzPriorityTimeout.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._setExpirationDate.CheckEditProperties)).EndInit();
            this._resetTokenWrapper.Panel.ResumeLayout(false);
            this._resetTokenWrapper.Panel.PerformLayout();
            this._resetTokenWrapper.ResumeLayout(false);
            this._resetTokenWrapper.PerformLayout();
            this._resetTokenTable.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._resetToken.Properties)).EndInit();
            this._securityIdWrapper.Panel.ResumeLayout(false);
            this._securityIdWrapper.Panel.PerformLayout();
            this._securityIdWrapper.ResumeLayout(false);
            this._securityIdWrapper.PerformLayout();
            this._securityIdTable.ResumeLayout(false);
            this._securityIdTable.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._securityId.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Garvanex.Controls.Layouts.CscTableLayoutPanel _table;
        private Garvanex.Controls.UserControls.CscCheckBox _enabled;
        private Garvanex.Controls.UserControls.CscTextBox _email;
        private Garvanex.Controls.UserControls.CscTextBox _fullname;
        private Garvanex.Controls.UserControls.CscTextBox _login;
        private Garvanex.Controls.UserControls.CscCheckedPasswordBox2 _password;
        private Garvanex.Controls.UserControls.CscLookupEditBox _ptzPriority;
        private Garvanex.Controls.UserControls.CscCheckBox _userCannotChangePassword;
        private Garvanex.Controls.UserControls.CscCheckBox _userMustChangePassword;
        private Garvanex.Controls.UserControls.CscCheckBox _passwordNeverExpires;
        private Garvanex.Controls.UserControls.CscCheckedTextBox1 _limitConnections;
        private Garvanex.Controls.UserControls.CscCheckBox _neverLockAccountOnBadPassword;
        private Garvanex.Controls.UserControls.CscTextBox _phoneNumber;
        private Garvanex.Controls.BaseUserControls.EditorWrapper _ptzPriorityTimeoutWrapper;
        private Garvanex.Controls.Controls.CscTimeSpanEdit _ptzPriorityTimeout;
        private Garvanex.Controls.BaseUserControls.CheckedEditorWrapper _setExpirationDate;
        private Garvanex.Controls.UserControls.CscDateTime1 _activationDate;
        private Garvanex.Controls.UserControls.CscLookupEditBox2 _userType;
        private Garvanex.Controls.BaseUserControls.EditorWrapper _securityIdWrapper;
        private Garvanex.Controls.BaseUserControls.EditorWrapper _resetTokenWrapper;
        private Garvanex.Controls.Layouts.CscTableLayoutPanel _resetTokenTable;
        private Garvanex.Controls.Layouts.CscTableLayoutPanel _securityIdTable;
        private Garvanex.Controls.Controls.CscTextEdit _securityId;
        private Garvanex.Controls.Controls.CscSimpleButton _resetSecurityId;
        private Garvanex.Controls.Controls.CscTextEdit _resetToken;
        private Garvanex.Controls.BaseUserControls.CheckedEditorWrapper _setActivationDate;
        private Garvanex.Controls.UserControls.CscDateTime1 _expirationDate;
        private Garvanex.Controls.UserControls.CscDateTime1 garvanexDateTime11;
        private Garvanex.Controls.UserControls.CscCheckBox _disabledExternally;
    }
}
