using Garvanex.Controls.UserControls;
using Garvanex.Controls.Layouts;

namespace Garvanex.Shell.Views.DetailViews.Server {
	public class SecurityPolicyView : global::Csc.Views.DetailView {
		private System.ComponentModel.IContainer components;
		private CscTextBox _minimumLength;
		private CscTextBox _expirationPeriod;
		private CscTableLayoutPanel _table;
		private CscTextBox _minimumUppercase;
		private CscTextBox _minimumSymbols;
		private CscTextBox _maximumConnectionsPerLogin;
		private CscTextBox _minimumLowercase;
		private CscTextBox _minimumDigits;
		private CscTextBox _numberOfPreviousPasswordsToRemember;
		private CscTextBox _maximumLoginRetriesBeforeLockingOutAccount;
		private CscCheckBox _disconnectIfDisabled;
		private CscCheckBox _disconnectIfPasswordChanged;
		private CscCheckBox _disconnectIfPasswordExpired;
		private CscCheckBox _disconnectIfAuthTokenReset;
		private CscCheckBox _enableOsdWatermak;
		private CscCheckBox _keepOrphanDomainUsers;

		public SecurityPolicyView() {
			InitializeComponent();
			base.ViewModelBinding += OnViewModelBinding;
		}

		private void OnViewModelBinding(object sender, System.EventArgs e) {
			var model = (SecurityPolicyViewModel)ViewModel;
			ControlBindings.AddBinding(_minimumLength.TextEdit, x => x.EditValue, model, x => x.MinimumPasswordLength, dataSourceUpdateMode: System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);
			ControlBindings.AddBinding(_expirationPeriod.TextEdit, x => x.EditValue, model, x => x.PasswordExpirationPeriod, dataSourceUpdateMode: System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);
			ControlBindings.AddBinding(_minimumSymbols.TextEdit, x => x.EditValue, model, x => x.MinimumNumberOfSymbols, dataSourceUpdateMode: System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);
			ControlBindings.AddBinding(_minimumDigits.TextEdit, x => x.EditValue, model, x => x.MinimumNumberOfDigits, dataSourceUpdateMode: System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);
			ControlBindings.AddBinding(_minimumUppercase.TextEdit, x => x.EditValue, model, x => x.MinimumNumberOfUppercaseLetters, dataSourceUpdateMode: System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);
			ControlBindings.AddBinding(_minimumLowercase.TextEdit, x => x.EditValue, model, x => x.MinimumNumberOfLowercaseLetters, dataSourceUpdateMode: System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);
			ControlBindings.AddBinding(_numberOfPreviousPasswordsToRemember.TextEdit, x => x.EditValue, model, x => x.NumberOfPreviousPasswordsToRemember, dataSourceUpdateMode: System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);
			ControlBindings.AddBinding(_maximumConnectionsPerLogin.TextEdit, x => x.EditValue, model, x => x.MaximumNumberOfSimultanousConnectionsPerLogin, dataSourceUpdateMode: System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);
			ControlBindings.AddBinding(_maximumLoginRetriesBeforeLockingOutAccount.TextEdit, x => x.EditValue, model, x => x.MaximumLoginRetriesBeforeLockingOutAccount, dataSourceUpdateMode: System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);
			ControlBindings.AddBinding(_disconnectIfDisabled.Edit, x => x.EditValue, model, x => x.DisconnectIfDisabled, dataSourceUpdateMode: System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);
			ControlBindings.AddBinding(_disconnectIfPasswordChanged.Edit, x => x.EditValue, model, x => x.DisconnectIfPasswordChanged, dataSourceUpdateMode: System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);
			ControlBindings.AddBinding(_disconnectIfPasswordExpired.Edit, x => x.EditValue, model, x => x.DisconnectIfPasswordExpired, dataSourceUpdateMode: System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);
			ControlBindings.AddBinding(_disconnectIfAuthTokenReset.Edit, x => x.EditValue, model, x => x.DisconnectIfOAuthTokenReset, dataSourceUpdateMode: System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);
			ControlBindings.AddBinding(_enableOsdWatermak.Edit, x => x.EditValue, model, x => x.EnableOsdWatermark, dataSourceUpdateMode: System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);
			ControlBindings.AddBinding(_keepOrphanDomainUsers.Edit, x => x.EditValue, model, x => x.KeepOrphanDomainUsers, dataSourceUpdateMode: System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);
			model.FieldNames["MinimumPasswordLength"] = _minimumLength.Caption;
			model.FieldNames["PasswordExpirationPeriod"] = _expirationPeriod.Caption;
			model.FieldNames["MinimumNumberOfSymbols"] = _minimumSymbols.Caption;
			model.FieldNames["MinimumNumberOfDigits"] = _minimumDigits.Caption;
			model.FieldNames["MinimumNumberOfUppercaseLetters"] = _minimumUppercase.Caption;
			model.FieldNames["MinimumNumberOfLowercaseLetters"] = _minimumLowercase.Caption;
			model.FieldNames["NumberOfPreviousPasswordsToRemember"] = _numberOfPreviousPasswordsToRemember.Caption;
			model.FieldNames["MaximumNumberOfSimultanousConnectionsPerLogin"] = _maximumConnectionsPerLogin.Caption;
			model.FieldNames["MaximumLoginRetriesBeforeLockingOutAccount"] = _maximumLoginRetriesBeforeLockingOutAccount.Caption;
			model.FieldNames["DisconnectIfDisabled"] = _disconnectIfDisabled.Caption;
			model.FieldNames["DisconnectIfPasswordChanged"] = _disconnectIfPasswordChanged.Caption;
			model.FieldNames["DisconnectIfPasswordExpired"] = _disconnectIfPasswordExpired.Caption;
			model.FieldNames["DisconnectIfOAuthTokenReset"] = _disconnectIfAuthTokenReset.Caption;
			model.FieldNames["EnableOsdWatermark"] = _enableOsdWatermak.Caption;
			model.FieldNames["KeepOrphanDomainUsers"] = _keepOrphanDomainUsers.Caption;
			ControlBindings.Register(new global::Garvanex.Controls.Helpers.DxPropertyErrorManager(this) { DataSource = ViewModel });
		}

		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(global::Garvanex.Shell.Views.DetailViews.Server.SecurityPolicyView));
			this._expirationPeriod = new Garvanex.Controls.UserControls.CscTextBox();
			this._minimumLength = new Garvanex.Controls.UserControls.CscTextBox();
			this._table = new Garvanex.Controls.Layouts.CscTableLayoutPanel();
			this._keepOrphanDomainUsers = new Garvanex.Controls.UserControls.CscCheckBox();
			this._enableOsdWatermak = new Garvanex.Controls.UserControls.CscCheckBox();
			this._maximumLoginRetriesBeforeLockingOutAccount = new Garvanex.Controls.UserControls.CscTextBox();
			this._numberOfPreviousPasswordsToRemember = new Garvanex.Controls.UserControls.CscTextBox();
			this._minimumDigits = new Garvanex.Controls.UserControls.CscTextBox();
			this._maximumConnectionsPerLogin = new Garvanex.Controls.UserControls.CscTextBox();
			this._minimumLowercase = new Garvanex.Controls.UserControls.CscTextBox();
			this._minimumUppercase = new Garvanex.Controls.UserControls.CscTextBox();
			this._minimumSymbols = new Garvanex.Controls.UserControls.CscTextBox();
			this._disconnectIfDisabled = new Garvanex.Controls.UserControls.CscCheckBox();
			this._disconnectIfPasswordChanged = new Garvanex.Controls.UserControls.CscCheckBox();
			this._disconnectIfPasswordExpired = new Garvanex.Controls.UserControls.CscCheckBox();
			this._disconnectIfAuthTokenReset = new Garvanex.Controls.UserControls.CscCheckBox();
			((System.ComponentModel.ISupportInitialize)(this._expirationPeriod.TextEditProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._minimumLength.TextEditProperties)).BeginInit();
			this._table.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._keepOrphanDomainUsers.CheckEditProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._enableOsdWatermak.CheckEditProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._maximumLoginRetriesBeforeLockingOutAccount.TextEditProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._numberOfPreviousPasswordsToRemember.TextEditProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._minimumDigits.TextEditProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._maximumConnectionsPerLogin.TextEditProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._minimumLowercase.TextEditProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._minimumUppercase.TextEditProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._minimumSymbols.TextEditProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._disconnectIfDisabled.CheckEditProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._disconnectIfPasswordChanged.CheckEditProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._disconnectIfPasswordExpired.CheckEditProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._disconnectIfAuthTokenReset.CheckEditProperties)).BeginInit();
			this.SuspendLayout();
			// 
			// _expirationPeriod
			// 
			resources.ApplyResources(this._expirationPeriod, "_expirationPeriod");
			this._expirationPeriod.EditMaximumSize = new System.Drawing.Size(380, 0);
			this._expirationPeriod.Name = "_expirationPeriod";
			// 
			// _minimumLength
			// 
			resources.ApplyResources(this._minimumLength, "_minimumLength");
			this._minimumLength.EditMaximumSize = new System.Drawing.Size(380, 0);
			this._minimumLength.Name = "_minimumLength";
			// 
			// _table
			// 
			resources.ApplyResources(this._table, "_table");
			this._table.Controls.Add(this._keepOrphanDomainUsers, 0, 14);
			this._table.Controls.Add(this._enableOsdWatermak, 0, 13);
			this._table.Controls.Add(this._maximumLoginRetriesBeforeLockingOutAccount, 0, 8);
			this._table.Controls.Add(this._numberOfPreviousPasswordsToRemember, 0, 5);
			this._table.Controls.Add(this._minimumDigits, 0, 2);
			this._table.Controls.Add(this._maximumConnectionsPerLogin, 0, 7);
			this._table.Controls.Add(this._minimumLowercase, 0, 4);
			this._table.Controls.Add(this._minimumUppercase, 0, 3);
			this._table.Controls.Add(this._minimumSymbols, 0, 1);
			this._table.Controls.Add(this._expirationPeriod, 0, 6);
			this._table.Controls.Add(this._minimumLength, 0, 0);
			this._table.Controls.Add(this._disconnectIfDisabled, 0, 9);
			this._table.Controls.Add(this._disconnectIfPasswordChanged, 0, 10);
			this._table.Controls.Add(this._disconnectIfPasswordExpired, 0, 11);
			this._table.Controls.Add(this._disconnectIfAuthTokenReset, 0, 12);
			this._table.LineColor = System.Drawing.Color.Empty;
			this._table.LineWidth = 0F;
			this._table.Name = "_table";
			// 
			// _keepOrphanDomainUsers
			// 
			this._keepOrphanDomainUsers.Appearance.Options.UseBackColor = true;
			resources.ApplyResources(this._keepOrphanDomainUsers, "_keepOrphanDomainUsers");
			this._keepOrphanDomainUsers.Checked = false;
			this._keepOrphanDomainUsers.CheckEditProperties.AutoHeight = ((bool)(resources.GetObject("_keepOrphanDomainUsers.CheckEditProperties.AutoHeight")));
			this._keepOrphanDomainUsers.CheckEditProperties.AutoWidth = true;
			this._keepOrphanDomainUsers.CheckEditProperties.Caption = resources.GetString("_keepOrphanDomainUsers.CheckEditProperties.Caption");
			this._keepOrphanDomainUsers.CheckEditProperties.CenterCaption = DevExpress.Utils.DefaultBoolean.True;
			this._keepOrphanDomainUsers.CheckEditProperties.FullFocusRect = true;
			this._keepOrphanDomainUsers.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Style30;
			this._keepOrphanDomainUsers.IsDescriptionVisible = true;
			this._keepOrphanDomainUsers.Name = "_keepOrphanDomainUsers";
			// 
			// _enableOsdWatermak
			// 
			this._enableOsdWatermak.Appearance.Options.UseBackColor = true;
			resources.ApplyResources(this._enableOsdWatermak, "_enableOsdWatermak");
			this._enableOsdWatermak.Checked = false;
			this._enableOsdWatermak.CheckEditProperties.AutoHeight = ((bool)(resources.GetObject("_enableOsdWatermak.CheckEditProperties.AutoHeight")));
			this._enableOsdWatermak.CheckEditProperties.AutoWidth = true;
			this._enableOsdWatermak.CheckEditProperties.Caption = resources.GetString("_enableOsdWatermak.CheckEditProperties.Caption");
			this._enableOsdWatermak.CheckEditProperties.CenterCaption = DevExpress.Utils.DefaultBoolean.True;
			this._enableOsdWatermak.CheckEditProperties.FullFocusRect = true;
			this._enableOsdWatermak.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Style30;
			this._enableOsdWatermak.IsDescriptionVisible = true;
			this._enableOsdWatermak.Name = "_enableOsdWatermak";
			// 
			// _maximumLoginRetriesBeforeLockingOutAccount
			// 
			resources.ApplyResources(this._maximumLoginRetriesBeforeLockingOutAccount, "_maximumLoginRetriesBeforeLockingOutAccount");
			this._maximumLoginRetriesBeforeLockingOutAccount.EditMaximumSize = new System.Drawing.Size(380, 0);
			this._maximumLoginRetriesBeforeLockingOutAccount.Name = "_maximumLoginRetriesBeforeLockingOutAccount";
			// 
			// _numberOfPreviousPasswordsToRemember
			// 
			resources.ApplyResources(this._numberOfPreviousPasswordsToRemember, "_numberOfPreviousPasswordsToRemember");
			this._numberOfPreviousPasswordsToRemember.EditMaximumSize = new System.Drawing.Size(380, 0);
			this._numberOfPreviousPasswordsToRemember.Name = "_numberOfPreviousPasswordsToRemember";
			// 
			// _minimumDigits
			// 
			resources.ApplyResources(this._minimumDigits, "_minimumDigits");
			this._minimumDigits.EditMaximumSize = new System.Drawing.Size(380, 0);
			this._minimumDigits.Name = "_minimumDigits";
			// 
			// _maximumConnectionsPerLogin
			// 
			resources.ApplyResources(this._maximumConnectionsPerLogin, "_maximumConnectionsPerLogin");
			this._maximumConnectionsPerLogin.EditMaximumSize = new System.Drawing.Size(380, 0);
			this._maximumConnectionsPerLogin.Name = "_maximumConnectionsPerLogin";
			// 
			// _minimumLowercase
			// 
			resources.ApplyResources(this._minimumLowercase, "_minimumLowercase");
			this._minimumLowercase.EditMaximumSize = new System.Drawing.Size(380, 0);
			this._minimumLowercase.Name = "_minimumLowercase";
			// 
			// _minimumUppercase
			// 
			resources.ApplyResources(this._minimumUppercase, "_minimumUppercase");
			this._minimumUppercase.EditMaximumSize = new System.Drawing.Size(380, 0);
			this._minimumUppercase.Name = "_minimumUppercase";
			// 
			// _minimumSymbols
			// 
			resources.ApplyResources(this._minimumSymbols, "_minimumSymbols");
			this._minimumSymbols.EditMaximumSize = new System.Drawing.Size(380, 0);
			this._minimumSymbols.Name = "_minimumSymbols";
			// 
			// _disconnectIfDisabled
			// 
			this._disconnectIfDisabled.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("_disconnectIfDisabled.Appearance.BackColor")));
			this._disconnectIfDisabled.Appearance.Options.UseBackColor = true;
			resources.ApplyResources(this._disconnectIfDisabled, "_disconnectIfDisabled");
			this._disconnectIfDisabled.Checked = false;
			this._disconnectIfDisabled.CheckEditProperties.AutoHeight = ((bool)(resources.GetObject("_disconnectIfDisabled.CheckEditProperties.AutoHeight")));
			this._disconnectIfDisabled.CheckEditProperties.AutoWidth = true;
			this._disconnectIfDisabled.CheckEditProperties.Caption = resources.GetString("_disconnectIfDisabled.CheckEditProperties.Caption");
			this._disconnectIfDisabled.CheckEditProperties.CenterCaption = DevExpress.Utils.DefaultBoolean.True;
			this._disconnectIfDisabled.CheckEditProperties.FullFocusRect = true;
			this._disconnectIfDisabled.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Style30;
			this._disconnectIfDisabled.IsDescriptionVisible = true;
			this._disconnectIfDisabled.Name = "_disconnectIfDisabled";
			// 
			// _disconnectIfPasswordChanged
			// 
			this._disconnectIfPasswordChanged.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("_disconnectIfPasswordChanged.Appearance.BackColor")));
			this._disconnectIfPasswordChanged.Appearance.Options.UseBackColor = true;
			resources.ApplyResources(this._disconnectIfPasswordChanged, "_disconnectIfPasswordChanged");
			this._disconnectIfPasswordChanged.Checked = false;
			this._disconnectIfPasswordChanged.CheckEditProperties.AutoHeight = ((bool)(resources.GetObject("_disconnectIfPasswordChanged.CheckEditProperties.AutoHeight")));
			this._disconnectIfPasswordChanged.CheckEditProperties.AutoWidth = true;
			this._disconnectIfPasswordChanged.CheckEditProperties.Caption = resources.GetString("_disconnectIfPasswordChanged.CheckEditProperties.Caption");
			this._disconnectIfPasswordChanged.CheckEditProperties.CenterCaption = DevExpress.Utils.DefaultBoolean.True;
			this._disconnectIfPasswordChanged.CheckEditProperties.FullFocusRect = true;
			this._disconnectIfPasswordChanged.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Style30;
			this._disconnectIfPasswordChanged.IsDescriptionVisible = true;
			this._disconnectIfPasswordChanged.Name = "_disconnectIfPasswordChanged";
			// 
			// _disconnectIfPasswordExpired
			// 
			this._disconnectIfPasswordExpired.Appearance.Options.UseBackColor = true;
			resources.ApplyResources(this._disconnectIfPasswordExpired, "_disconnectIfPasswordExpired");
			this._disconnectIfPasswordExpired.Checked = false;
			this._disconnectIfPasswordExpired.CheckEditProperties.AutoHeight = ((bool)(resources.GetObject("_disconnectIfPasswordExpired.CheckEditProperties.AutoHeight")));
			this._disconnectIfPasswordExpired.CheckEditProperties.AutoWidth = true;
			this._disconnectIfPasswordExpired.CheckEditProperties.Caption = resources.GetString("_disconnectIfPasswordExpired.CheckEditProperties.Caption");
			this._disconnectIfPasswordExpired.CheckEditProperties.CenterCaption = DevExpress.Utils.DefaultBoolean.True;
			this._disconnectIfPasswordExpired.CheckEditProperties.FullFocusRect = true;
			this._disconnectIfPasswordExpired.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Style30;
			this._disconnectIfPasswordExpired.IsDescriptionVisible = true;
			this._disconnectIfPasswordExpired.Name = "_disconnectIfPasswordExpired";
			// 
			// _disconnectIfAuthTokenReset
			// 
			this._disconnectIfAuthTokenReset.Appearance.Options.UseBackColor = true;
			resources.ApplyResources(this._disconnectIfAuthTokenReset, "_disconnectIfAuthTokenReset");
			this._disconnectIfAuthTokenReset.Checked = false;
			this._disconnectIfAuthTokenReset.CheckEditProperties.AutoHeight = ((bool)(resources.GetObject("_disconnectIfAuthTokenReset.CheckEditProperties.AutoHeight")));
			this._disconnectIfAuthTokenReset.CheckEditProperties.AutoWidth = true;
			this._disconnectIfAuthTokenReset.CheckEditProperties.Caption = resources.GetString("_disconnectIfAuthTokenReset.CheckEditProperties.Caption");
			this._disconnectIfAuthTokenReset.CheckEditProperties.CenterCaption = DevExpress.Utils.DefaultBoolean.True;
			this._disconnectIfAuthTokenReset.CheckEditProperties.FullFocusRect = true;
			this._disconnectIfAuthTokenReset.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Style30;
			this._disconnectIfAuthTokenReset.IsDescriptionVisible = true;
			this._disconnectIfAuthTokenReset.Name = "_disconnectIfAuthTokenReset";
			// 
			// SecurityPolicyView
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this._table);
			this.Name = "SecurityPolicyView";
			((System.ComponentModel.ISupportInitialize)(this._expirationPeriod.TextEditProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._minimumLength.TextEditProperties)).EndInit();
			this._table.ResumeLayout(false);
			this._table.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this._keepOrphanDomainUsers.CheckEditProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._enableOsdWatermak.CheckEditProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._maximumLoginRetriesBeforeLockingOutAccount.TextEditProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._numberOfPreviousPasswordsToRemember.TextEditProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._minimumDigits.TextEditProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._maximumConnectionsPerLogin.TextEditProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._minimumLowercase.TextEditProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._minimumUppercase.TextEditProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._minimumSymbols.TextEditProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._disconnectIfDisabled.CheckEditProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._disconnectIfPasswordChanged.CheckEditProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._disconnectIfPasswordExpired.CheckEditProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._disconnectIfAuthTokenReset.CheckEditProperties)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
