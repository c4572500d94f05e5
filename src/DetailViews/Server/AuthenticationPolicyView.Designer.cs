namespace Garvanex.Shell.Views.DetailViews.Server
{
    partial class AuthenticationPolicyView
    {
        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        ///  Clean up any resources being used.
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
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AuthenticationPolicyView));
            this._tokenExpirationTimeWrapper = new Garvanex.Controls.UserControls.CscWrapper();
            this._tokenExpirationTime = new Garvanex.Controls.Controls.CscTimeSpanEdit();
            this._codeExpirationTimeWrapper = new Garvanex.Controls.UserControls.CscWrapper();
            this._codeExpirationTime = new Garvanex.Controls.Controls.CscTimeSpanEdit();
            this._codeGenerationIntervalWrapper = new Garvanex.Controls.UserControls.CscWrapper();
            this._codeGenerationInterval = new Garvanex.Controls.Controls.CscTimeSpanEdit();
            this._table = new Garvanex.Controls.Layouts.CscTableLayoutPanel();
            this._body = new Garvanex.Controls.UserControls.CscMemoBox();
            this._subject = new Garvanex.Controls.UserControls.CscMemoBox();
            this._skipLocalAddress = new Garvanex.Controls.UserControls.CscCheckBox();
            this._enabled = new Garvanex.Controls.UserControls.CscCheckBox();
            this.cscFlowLayoutPanel1 = new Garvanex.Controls.Layouts.CscFlowLayoutPanel();
            this._configureAuthNotifications = new Garvanex.Controls.Controls.CscSimpleButton();
            this._notificationProvidersErrorHolder = new Garvanex.Controls.CustomRepositoryItem.ErrorHolder();
            this.Panel = new System.Windows.Forms.Panel();
            this._tokenExpirationTimeWrapper.Panel.SuspendLayout();
            this._tokenExpirationTimeWrapper.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._tokenExpirationTime.Properties)).BeginInit();
            this._codeExpirationTimeWrapper.Panel.SuspendLayout();
            this._codeExpirationTimeWrapper.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._codeExpirationTime.Properties)).BeginInit();
            this._codeGenerationIntervalWrapper.Panel.SuspendLayout();
            this._codeGenerationIntervalWrapper.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._codeGenerationInterval.Properties)).BeginInit();
            this._table.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._body.MemoEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._subject.MemoEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._skipLocalAddress.CheckEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._enabled.CheckEditProperties)).BeginInit();
            this.cscFlowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // _tokenExpirationTimeWrapper
            // 
            resources.ApplyResources(this._tokenExpirationTimeWrapper, "_tokenExpirationTimeWrapper");
            this._tokenExpirationTimeWrapper.Name = "_tokenExpirationTimeWrapper";
            // 
            // Panel
            // 
            resources.ApplyResources(this._tokenExpirationTimeWrapper.Panel, "_tokenExpirationTimeWrapper.Panel");
            this._tokenExpirationTimeWrapper.Panel.Controls.Add(this._tokenExpirationTime);
            this._tokenExpirationTimeWrapper.Panel.Name = "Panel";
            this._tokenExpirationTimeWrapper.PanelDockStyle = null;
            // 
            // _tokenExpirationTime
            // 
            this._tokenExpirationTime.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.TextEdit;
            this._tokenExpirationTime.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Setting;
            resources.ApplyResources(this._tokenExpirationTime, "_tokenExpirationTime");
            this._tokenExpirationTime.Name = "_tokenExpirationTime";
            this._tokenExpirationTime.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this._tokenExpirationTime.Properties.Mask.EditMask = resources.GetString("_tokenExpirationTime.Properties.Mask.EditMask");
            this._tokenExpirationTime.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("_tokenExpirationTime.Properties.Mask.UseMaskAsDisplayFormat")));
            this._tokenExpirationTime.Properties.ValidateImmediately = true;
            // 
            // _codeExpirationTimeWrapper
            // 
            resources.ApplyResources(this._codeExpirationTimeWrapper, "_codeExpirationTimeWrapper");
            this._codeExpirationTimeWrapper.Name = "_codeExpirationTimeWrapper";
            // 
            // Panel
            // 
            resources.ApplyResources(this._codeExpirationTimeWrapper.Panel, "_codeExpirationTimeWrapper.Panel");
            this._codeExpirationTimeWrapper.Panel.Controls.Add(this._codeExpirationTime);
            this._codeExpirationTimeWrapper.Panel.Name = "Panel";
            this._codeExpirationTimeWrapper.PanelDockStyle = null;
            // 
            // _codeExpirationTime
            // 
            this._codeExpirationTime.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.TextEdit;
            this._codeExpirationTime.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Setting;
            resources.ApplyResources(this._codeExpirationTime, "_codeExpirationTime");
            this._codeExpirationTime.Name = "_codeExpirationTime";
            this._codeExpirationTime.Properties.AllowEditDays = false;
            this._codeExpirationTime.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this._codeExpirationTime.Properties.Mask.EditMask = resources.GetString("_codeExpirationTime.Properties.Mask.EditMask");
            this._codeExpirationTime.Properties.ValidateImmediately = true;
            // 
            // _codeGenerationIntervalWrapper
            // 
            resources.ApplyResources(this._codeGenerationIntervalWrapper, "_codeGenerationIntervalWrapper");
            this._codeGenerationIntervalWrapper.Name = "_codeGenerationIntervalWrapper";
            // 
            // Panel
            // 
            resources.ApplyResources(this._codeGenerationIntervalWrapper.Panel, "_codeGenerationIntervalWrapper.Panel");
            this._codeGenerationIntervalWrapper.Panel.Controls.Add(this._codeGenerationInterval);
            this._codeGenerationIntervalWrapper.Panel.Name = "Panel";
            this._codeGenerationIntervalWrapper.PanelDockStyle = null;
            // 
            // _codeGenerationInterval
            // 
            this._codeGenerationInterval.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.TextEdit;
            this._codeGenerationInterval.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Setting;
            resources.ApplyResources(this._codeGenerationInterval, "_codeGenerationInterval");
            this._codeGenerationInterval.Name = "_codeGenerationInterval";
            this._codeGenerationInterval.Properties.AllowEditDays = false;
            this._codeGenerationInterval.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this._codeGenerationInterval.Properties.Mask.EditMask = resources.GetString("_codeGenerationInterval.Properties.Mask.EditMask");
            this._codeGenerationInterval.Properties.ValidateImmediately = true;
            // 
            // _table
            // 
            resources.ApplyResources(this._table, "_table");
            this._table.Controls.Add(this._body, 0, 7);
            this._table.Controls.Add(this._subject, 0, 6);
            this._table.Controls.Add(this._skipLocalAddress, 0, 5);
            this._table.Controls.Add(this._enabled, 0, 0);
            this._table.Controls.Add(this._codeExpirationTimeWrapper, 0, 3);
            this._table.Controls.Add(this._tokenExpirationTimeWrapper, 0, 2);
            this._table.Controls.Add(this._codeGenerationIntervalWrapper, 0, 4);
            this._table.Controls.Add(this.cscFlowLayoutPanel1, 0, 1);
            this._table.Name = "_table";
            // 
            // _body
            // 
            resources.ApplyResources(this._body, "_body");
            this._body.EditMaximumSize = new System.Drawing.Size(0, 0);
            this._body.MemoEditProperties.PreferredHeightLinesCount = 3;
            this._body.Name = "_body";
            // 
            // _subject
            // 
            resources.ApplyResources(this._subject, "_subject");
            this._subject.EditMaximumSize = new System.Drawing.Size(0, 0);
            this._subject.MemoEditProperties.PreferredHeightLinesCount = 1;
            this._subject.Name = "_subject";
            // 
            // _skipLocalAddress
            // 
            this._skipLocalAddress.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("_skipLocalAddress.Appearance.BackColor")));
            this._skipLocalAddress.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this._skipLocalAddress, "_skipLocalAddress");
            this._skipLocalAddress.Checked = false;
            this._skipLocalAddress.CheckEditProperties.AutoHeight = ((bool)(resources.GetObject("_skipLocalAddress.CheckEditProperties.AutoHeight")));
            this._skipLocalAddress.CheckEditProperties.AutoWidth = true;
            this._skipLocalAddress.CheckEditProperties.Caption = resources.GetString("_skipLocalAddress.CheckEditProperties.Caption");
            this._skipLocalAddress.CheckEditProperties.FullFocusRect = true;
            this._skipLocalAddress.CheckStyle = ((DevExpress.XtraEditors.Controls.CheckStyles)(-2));
            this._skipLocalAddress.IsDescriptionVisible = true;
            this._skipLocalAddress.Name = "_skipLocalAddress";
            // 
            // _enabled
            // 
            this._enabled.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("_enabled.Appearance.BackColor")));
            this._enabled.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this._enabled, "_enabled");
            this._enabled.Checked = false;
            this._enabled.CheckEditProperties.AutoHeight = ((bool)(resources.GetObject("_enabled.CheckEditProperties.AutoHeight")));
            this._enabled.CheckEditProperties.AutoWidth = true;
            this._enabled.CheckEditProperties.Caption = resources.GetString("_enabled.CheckEditProperties.Caption");
            this._enabled.CheckEditProperties.FullFocusRect = true;
            this._enabled.CheckStyle = ((DevExpress.XtraEditors.Controls.CheckStyles)(-2));
            this._enabled.IsDescriptionVisible = true;
            this._enabled.Name = "_enabled";
            // 
            // cscFlowLayoutPanel1
            // 
            resources.ApplyResources(this.cscFlowLayoutPanel1, "cscFlowLayoutPanel1");
            this.cscFlowLayoutPanel1.Controls.Add(this._configureAuthNotifications);
            this.cscFlowLayoutPanel1.Controls.Add(this._notificationProvidersErrorHolder);
            this.cscFlowLayoutPanel1.Name = "cscFlowLayoutPanel1";
            // 
            // _configureAuthNotifications
            // 
            resources.ApplyResources(this._configureAuthNotifications, "_configureAuthNotifications");
            this._configureAuthNotifications.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.SimpleButton;
            this._configureAuthNotifications.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Application;
            this._configureAuthNotifications.Name = "_configureAuthNotifications";
            // 
            // _notificationProvidersErrorHolder
            // 
            this._notificationProvidersErrorHolder.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Label;
            this._notificationProvidersErrorHolder.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Setting;
            resources.ApplyResources(this._notificationProvidersErrorHolder, "_notificationProvidersErrorHolder");
            this._notificationProvidersErrorHolder.Name = "_notificationProvidersErrorHolder";
            this._notificationProvidersErrorHolder.TabStop = false;
            // 
            // Panel
            // 
            resources.ApplyResources(this.Panel, "Panel");
            this.Panel.Name = "Panel";
            // 
            // AuthenticationPolicyView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._table);
            this.Name = "AuthenticationPolicyView";
            this._tokenExpirationTimeWrapper.Panel.ResumeLayout(false);
            this._tokenExpirationTimeWrapper.ResumeLayout(false);
            this._tokenExpirationTimeWrapper.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._tokenExpirationTime.Properties)).EndInit();
            this._codeExpirationTimeWrapper.Panel.ResumeLayout(false);
            this._codeExpirationTimeWrapper.ResumeLayout(false);
            this._codeExpirationTimeWrapper.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._codeExpirationTime.Properties)).EndInit();
            this._codeGenerationIntervalWrapper.Panel.ResumeLayout(false);
            this._codeGenerationIntervalWrapper.ResumeLayout(false);
            this._codeGenerationIntervalWrapper.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._codeGenerationInterval.Properties)).EndInit();
            this._table.ResumeLayout(false);
            this._table.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._body.MemoEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._subject.MemoEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._skipLocalAddress.CheckEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._enabled.CheckEditProperties)).EndInit();
            this.cscFlowLayoutPanel1.ResumeLayout(false);
            this.cscFlowLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Garvanex.Controls.Layouts.CscTableLayoutPanel _table;
        private Garvanex.Controls.UserControls.CscMemoBox _body;
        private Garvanex.Controls.UserControls.CscMemoBox _subject;
        private Garvanex.Controls.UserControls.CscCheckBox _skipLocalAddress;
        private Garvanex.Controls.UserControls.CscCheckBox _enabled;
        private Garvanex.Controls.UserControls.CscWrapper _codeExpirationTimeWrapper;
        private Garvanex.Controls.Controls.CscTimeSpanEdit _codeExpirationTime;
        private Garvanex.Controls.UserControls.CscWrapper _tokenExpirationTimeWrapper;
        private Garvanex.Controls.Controls.CscTimeSpanEdit _tokenExpirationTime;
        private Garvanex.Controls.UserControls.CscWrapper _codeGenerationIntervalWrapper;
        private Garvanex.Controls.Controls.CscTimeSpanEdit _codeGenerationInterval;
        private Garvanex.Controls.Layouts.CscFlowLayoutPanel cscFlowLayoutPanel1;
        private Garvanex.Controls.Controls.CscSimpleButton _configureAuthNotifications;
        private Garvanex.Controls.CustomRepositoryItem.ErrorHolder _notificationProvidersErrorHolder;
        private System.Windows.Forms.Panel Panel;
    }
}
