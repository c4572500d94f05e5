namespace Garvanex.Shell.Views.DetailViews.ExternalService.ActiveGuard
{
    using System;
    using System.ComponentModel;

    using Garvanex.Controls.BaseUserControls;
    using Garvanex.Controls.Controls;
    using Garvanex.Controls.Editors.CustomIconTextEdit;
    using Garvanex.Controls.Helpers;
    using Garvanex.Controls.Layouts;
    using Garvanex.Controls.UserControls;
    using Garvanex.Shell.Helpers;
    using Garvanex.Shell.Properties;

    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;

    public class ActiveGuardExternalServiceDetailView : CscXtraView
    {
        private IContainer components;
        private CscScrollableControl _container;
        private CscTableLayoutPanel _table;
        public CscViewHeaderControl Header;
        private CscTextBox _title;
        private CscIconEditBox _externalServiceGroup;
        private CscTextBox _host;
        private CscTextBox _port;
        private CscTextBox _username;
        private CscCheckedPasswordBox2 _password;
        private CscCheckBox _isHttps;
        private CscCheckBox _enabled;

        public ActiveGuardExternalServiceDetailView()
        {
            this.InitializeComponent();

            this.ViewModelType = typeof(ActiveGuardExternalServiceDetailViewModel);
            this.ViewModelBinding += this.OnViewModelBinding;
            this.ViewModelUnbinding += this.OnViewModelUnbinding;
        }

        private void OnViewModelBinding(object sender, EventArgs e)
        {
            var vm = (ActiveGuardExternalServiceDetailViewModel)this.ViewModel;

            this.ControlBindings.AddBinding(
                _title.Edit,
                x => x.EditValue,
                vm,
                x => x.Title);

            this.ControlBindings.AddBinding(
                _enabled.Edit,
                x => x.EditValue,
                vm,
                x => x.IsEnabled);

            this.ControlBindings.BindResourceId(_externalServiceGroup.CscIconTextEditButton.IconTextEdit, vm, x => x.ExternalServiceGroupId);
            this.ControlBindings.AddCommandBinding(_externalServiceGroup.CscIconTextEditButton.SimpleButton, vm.SelectExternalServiceGroupCommand);

            this.ControlBindings.AddBinding(
                _host.Edit,
                x => x.EditValue,
                vm,
                x => x.Host);

            this.ControlBindings.AddBinding(
                _port.Edit,
                x => x.EditValue,
                vm,
                x => x.Port);

            this.ControlBindings.AddBinding(
                _username.Edit,
                x => x.EditValue,
                vm,
                x => x.Username);

            this.ControlBindings.AddBinding(
                _isHttps.Edit,
                x => x.EditValue,
                vm,
                x => x.IsHttps);

            this.ControlBindings.AddBinding(
                _password.CheckEdit,
                x => x.EditValue,
                vm.Password,
                x => (bool)x.IsPasswordSet);

            this.ControlBindings.AddBinding(
                _password.TextEdit,
                x => x.EditValue,
                vm.Password,
                x => (string)x.Password);

            this.ControlBindings.AddBinding(
                _password.TextEdit2,
                x => x.EditValue,
                vm.Password,
                x => (string)x.Password2);

            this.ControlBindings.AddBinding(
                _password,
                x => x.IsReenterPasswordEnabled,
                vm.Password,
                x => (bool)x.IsReenterPasswordEnabled);

            this.ControlBindings.AddActionBinding(
                _password.CheckEdit,
                vm,
                x => x.IsNew,
                (edit, viewModel) => edit.Properties.ReadOnly = viewModel.IsNew);

            this.ControlBindings.AddActionBinding(
                _password,
                vm.Password,
                x => (bool)x.IsPasswordSet,
                (box, model) =>
                {
                    box.DescriptionLabel.Text = model.IsPasswordSet
                        ? Resources.MailServerDetailView_DescriptionLabel_IsSetPassword
                        : vm.IsNew
                            ? Resources.Passwordbox_Description_PasswordNotSet
                            : Resources.Passwordbox_Description_PasswordNotChanged;
                });

            _password.Caption = vm.IsNew ? Resources.Passwordbox_Caption_Set : Resources.Passwordbox_Caption_New;
            
            this.ControlBindings.Register(
                new DxPropertyErrorManager(this)
                {
                    DataSource = this.ViewModel
                });

            vm.FieldNames[nameof(vm.Title)] = _title.Caption;
            vm.FieldNames[nameof(vm.Host)] = _host.Caption;
            vm.FieldNames[nameof(vm.Port)] = _port.Caption;
            vm.FieldNames[nameof(vm.Username)] = _username.Caption;
            vm.FieldNames[nameof(vm.Password)] = _password.Caption;
            vm.FieldNames[nameof(vm.IsHttps)] = _isHttps.Caption;

            this.ControlBindings.Register(
                new DxPropertyErrorManager(this)
                {
                    DataSource = this.ViewModel
                });
        }

        private void OnViewModelUnbinding(object sender, EventArgs e)
        {
            this.ControlBindings.Clear();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            var componentResourceManager = new ComponentResourceManager(typeof(ActiveGuardExternalServiceDetailView));
            this.Header = new CscViewHeaderControl();
            this._container = new CscScrollableControl();
            this._table = new CscTableLayoutPanel();
            this._isHttps = new CscCheckBox();
            this._host = new CscTextBox();
            this._port = new CscTextBox();
            this._username = new CscTextBox();
            this._password = new CscCheckedPasswordBox2();
            this._externalServiceGroup = new CscIconEditBox();
            this._title = new CscTextBox();
            this._enabled = new CscCheckBox();
            this._container.Panel.SuspendLayout();
            this._container.SuspendLayout();
            this._table.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._isHttps.CheckEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._host.TextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._port.TextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._username.TextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._password.CheckEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._password.TextEdit1Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._password.TextEdit2Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._externalServiceGroup.IconTextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._title.TextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._enabled.CheckEditProperties)).BeginInit();
            this.SuspendLayout();
            // 
            // Header
            // 
            componentResourceManager.ApplyResources(this.Header, "Header");
            componentResourceManager.ApplyResources(this.Header.ControlPanel, "Header.Panel");
            this.Header.ControlPanel.Name = "Panel";
            this.Header.DrawLine = true;
            this.Header.HeaderMode = CscViewHeaderControl.ViewHeaderControlMode.Compact;
            this.Header.IsFormHeader = true;
            this.Header.Name = "Header";
            // 
            // _container
            // 
            this._container.BackColor = System.Drawing.Color.Transparent;
            this._container.ControlDockStyle = System.Windows.Forms.DockStyle.Top;
            componentResourceManager.ApplyResources(this._container, "_container");
            this._container.Name = "_container";
            // 
            // _container.Panel
            // 
            this._container.Panel.Controls.Add(this._table);
            this._container.Panel.Controls.Add(this.Header);
            // 
            // _table
            // 
            componentResourceManager.ApplyResources(this._table, "_table");
            this._table.BackColor = System.Drawing.Color.Transparent;
            this._table.Controls.Add(this._enabled, 0, 1);
            this._table.Controls.Add(this._isHttps, 0, 5);
            this._table.Controls.Add(this._host, 0, 3);
            this._table.Controls.Add(this._port, 0, 4);
            this._table.Controls.Add(this._username, 0, 6);
            this._table.Controls.Add(this._password, 0, 7);
            this._table.Controls.Add(this._externalServiceGroup, 0, 2);
            this._table.Controls.Add(this._title, 0, 0);
            this._table.LineColor = System.Drawing.Color.Empty;
            this._table.LineWidth = 0F;
            this._table.Name = "_table";
            // 
            // _isHttps
            // 
            this._isHttps.Appearance.BackColor = ((System.Drawing.Color)(componentResourceManager.GetObject("_isHttps.Appearance.BackColor")));
            this._isHttps.Appearance.Options.UseBackColor = true;
            componentResourceManager.ApplyResources(this._isHttps, "_isHttps");
            this._isHttps.Checked = false;
            this._isHttps.CheckEditProperties.AutoHeight = ((bool)(componentResourceManager.GetObject("_isHttps.CheckEditProperties.AutoHeight")));
            this._isHttps.CheckEditProperties.AutoWidth = true;
            this._isHttps.CheckEditProperties.Caption = componentResourceManager.GetString("_isHttps.CheckEditProperties.Caption");
            this._isHttps.CheckEditProperties.FullFocusRect = true;
            this._isHttps.CheckStyle = (DevExpress.XtraEditors.Controls.CheckStyles)(-2);
            this._isHttps.IsDescriptionVisible = true;
            this._isHttps.Name = "_isHttps";
            // 
            // _host
            // 
            componentResourceManager.ApplyResources(this._host, "_host");
            this._host.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._host.Name = "_host";
            // 
            // _port
            // 
            componentResourceManager.ApplyResources(this._port, "_port");
            this._port.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._port.Name = "_port";
            // 
            // _username
            // 
            componentResourceManager.ApplyResources(this._username, "_username");
            this._username.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._username.Name = "_username";
            // 
            // _password
            // 
            componentResourceManager.ApplyResources(this._password, "_password");
            this._password.CheckEditProperties.Caption = componentResourceManager.GetString("_password.CheckEditProperties.Caption");
            this._password.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._password.IsDescriptionVisible = true;
            this._password.IsPanelAutoDisabled = false;
            this._password.IsReenterPasswordEnabled = true;
            this._password.Name = "_password";
            this._password.TextEdit1Properties.UseChangedBackColor = true;
            this._password.TextEdit2Properties.UseChangedBackColor = true;
            // 
            // _externalServiceGroup
            // 
            componentResourceManager.ApplyResources(this._externalServiceGroup, "_externalServiceGroup");
            this._externalServiceGroup.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._externalServiceGroup.IconTextEditButtonMaximumSize = new System.Drawing.Size(0, 0);
            this._externalServiceGroup.IconTextEditProperties.Image = null;
            this._externalServiceGroup.IconTextEditProperties.ImageHorizontalAlignment = ImageHorizontalAlignment.Right;
            this._externalServiceGroup.IconTextEditProperties.ReadOnly = true;
            this._externalServiceGroup.IsButtonVisible = true;
            this._externalServiceGroup.Name = "_externalServiceGroup";
            // 
            // _title
            // 
            componentResourceManager.ApplyResources(this._title, "_title");
            this._title.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._title.Name = "_title";
            // 
            // _enabled
            // 
            componentResourceManager.ApplyResources(this._enabled, "_enabled");
            this._enabled.Checked = false;
            this._enabled.CheckEditProperties.Caption = componentResourceManager.GetString("_enabled.CheckEditProperties.Caption");
            this._enabled.CheckStyle = (DevExpress.XtraEditors.Controls.CheckStyles)(-2);
            this._enabled.IsDescriptionVisible = true;
            this._enabled.Name = "_enabled";
            // 
            // $this
            // 
            componentResourceManager.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._container);
            this.Name = "ActiveGuardExternalServiceDetailView";
            this._container.Panel.ResumeLayout(false);
            this._container.Panel.PerformLayout();
            this._container.ResumeLayout(false);
            this._container.PerformLayout();
            this._table.ResumeLayout(false);
            this._table.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._isHttps.CheckEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._host.TextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._port.TextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._username.TextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._password.CheckEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._password.TextEdit1Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._password.TextEdit2Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._externalServiceGroup.IconTextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._title.TextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._enabled.CheckEditProperties)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
