using Garvanex.Controls.Layouts;
using Csc.Infrastructure.Bindings;


namespace Garvanex.Shell.Views.MainView.Settings
{
    partial class CyberSecuritySettingsPageView
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private Garvanex.Controls.UserControls.CscViewHeaderControl _header;
        private Garvanex.Controls.Layouts.CscTableLayoutPanel _table;
        private Garvanex.Controls.Controls.CscScrollableControl _scrollable;
        private Garvanex.Controls.Controls.CscCheckEdit _showSyberSecurityWarnings;
        private Garvanex.Controls.Controls.CscLabel _showMonitoringWarningsLabel;

        /// <summary>
        /// Clean up any resources being used.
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

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CyberSecuritySettingsPageView));
            _header = new Garvanex.Controls.UserControls.CscViewHeaderControl();
            _table = new Garvanex.Controls.Layouts.CscTableLayoutPanel();
            _showSyberSecurityWarnings = new Garvanex.Controls.Controls.CscCheckEdit();
            _showMonitoringWarningsLabel = new Garvanex.Controls.Controls.CscLabel();
            _scrollable = new Garvanex.Controls.Controls.CscScrollableControl();
            this._table.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._showSyberSecurityWarnings.Properties)).BeginInit();
            this._scrollable.Panel.SuspendLayout();
            this._scrollable.SuspendLayout();
            this.SuspendLayout();
            // 
            // _header
            // 
            resources.ApplyResources(this._header, "_header");
            // 
            // _header.ControlPanel
            // 
            resources.ApplyResources(this._header.ControlPanel, "_header.Panel");
            this._header.ControlPanel.Name = "Panel";
            this._header.DrawLine = true;
            this._header.HeaderMode = Garvanex.Controls.UserControls.CscViewHeaderControl.ViewHeaderControlMode.Caption;
            this._header.IsFormHeader = true;
            this._header.Name = "_header";
            // 
            // _table
            // 
            resources.ApplyResources(this._table, "_table");
            this._table.Controls.Add(this._showSyberSecurityWarnings, 0, 0);
            this._table.Controls.Add(this._showMonitoringWarningsLabel, 0, 1);
            this._table.Name = "_table";
            // 
            // _showSyberSecurityWarnings
            // 
            this._showSyberSecurityWarnings.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Default;
            this._showSyberSecurityWarnings.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Default;
            resources.ApplyResources(this._showSyberSecurityWarnings, "_showSyberSecurityWarnings");
            this._showSyberSecurityWarnings.Name = "_showSyberSecurityWarnings";
            this._showSyberSecurityWarnings.Properties.AutoHeight = ((bool)(resources.GetObject("_showMonitoringWarnings.Properties.AutoHeight")));
            this._showSyberSecurityWarnings.Properties.AutoWidth = true;
            this._showSyberSecurityWarnings.Properties.Caption = resources.GetString("_showMonitoringWarnings.Properties.Caption");
            // 
            // _showMonitoringWarningsLabel
            // 
            resources.ApplyResources(this._showMonitoringWarningsLabel, "_showMonitoringWarningsLabel");
            this._showMonitoringWarningsLabel.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Label;
            this._showMonitoringWarningsLabel.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.BlackBigBold;
            this._showMonitoringWarningsLabel.Name = "_showMonitoringWarningsLabel";
            // 
            // _scrollable
            // 
            this._scrollable.BackColor = System.Drawing.Color.Transparent;
            this._scrollable.ControlDockStyle = System.Windows.Forms.DockStyle.Top;
            resources.ApplyResources(this._scrollable, "_scrollable");
            this._scrollable.Name = "_scrollable";
            this._scrollable.Panel.Controls.Add(this._table);
            // 
            // CyberSecuritySettingsPageView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._scrollable);
            this.Controls.Add(this._header);
            this.Name = "CyberSecuritySettingsPageView";
            this._table.ResumeLayout(false);
            this._table.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._showSyberSecurityWarnings.Properties)).EndInit();
            this._scrollable.Panel.ResumeLayout(false);
            this._scrollable.Panel.PerformLayout();
            this._scrollable.ResumeLayout(false);
            this._scrollable.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
