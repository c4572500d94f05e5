using Garvanex.Controls.Layouts;
using Csc.Infrastructure.Bindings;

namespace Garvanex.Shell.Views.MainView.Settings
{
    partial class MonitoringSettingsPageView
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private Garvanex.Controls.UserControls.CscViewHeaderControl _header;
        private Garvanex.Controls.Layouts.CscTableLayoutPanel _table;
        private Garvanex.Controls.Controls.CscScrollableControl _scrollable;
        private Garvanex.Controls.Controls.CscCheckEdit _showMonitoringWarnings;
        private Garvanex.Controls.Controls.CscLabel _showMonitoringWarningsLabel;
        private Garvanex.Controls.Controls.CscSimpleButton _resetMonitoringWarnigns;
        private Garvanex.Controls.UserControls.CscTextBox _autoRefreshInterval;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MonitoringSettingsPageView));
            _header = new Garvanex.Controls.UserControls.CscViewHeaderControl();
            _table = new Garvanex.Controls.Layouts.CscTableLayoutPanel();
            _autoRefreshInterval = new Garvanex.Controls.UserControls.CscTextBox();
            _resetMonitoringWarnigns = new Garvanex.Controls.Controls.CscSimpleButton();
            _showMonitoringWarnings = new Garvanex.Controls.Controls.CscCheckEdit();
            _showMonitoringWarningsLabel = new Garvanex.Controls.Controls.CscLabel();
            _scrollable = new Garvanex.Controls.Controls.CscScrollableControl();
            this._table.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._autoRefreshInterval.TextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._showMonitoringWarnings.Properties)).BeginInit();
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
            this._table.Controls.Add(this._autoRefreshInterval, 0, 0);
            this._table.Controls.Add(this._resetMonitoringWarnigns, 0, 3);
            this._table.Controls.Add(this._showMonitoringWarnings, 0, 1);
            this._table.Controls.Add(this._showMonitoringWarningsLabel, 0, 2);
            this._table.Name = "_table";
            // 
            // _autoRefreshInterval
            // 
            resources.ApplyResources(this._autoRefreshInterval, "_autoRefreshInterval");
            this._autoRefreshInterval.Cursor = System.Windows.Forms.Cursors.Default;
            this._autoRefreshInterval.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._autoRefreshInterval.Name = "_autoRefreshInterval";
            // 
            // _resetMonitoringWarnigns
            // 
            resources.ApplyResources(this._resetMonitoringWarnigns, "_resetMonitoringWarnigns");
            this._resetMonitoringWarnigns.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Transparent;
            this._resetMonitoringWarnigns.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.TransparentHyperlinkBold;
            this._resetMonitoringWarnigns.Name = "_resetMonitoringWarnigns";
            // 
            // _showMonitoringWarnings
            // 
            this._showMonitoringWarnings.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Default;
            this._showMonitoringWarnings.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Default;
            resources.ApplyResources(this._showMonitoringWarnings, "_showMonitoringWarnings");
            this._showMonitoringWarnings.Name = "_showMonitoringWarnings";
            this._showMonitoringWarnings.Properties.AutoHeight = ((bool)(resources.GetObject("_showMonitoringWarnings.Properties.AutoHeight")));
            this._showMonitoringWarnings.Properties.AutoWidth = true;
            this._showMonitoringWarnings.Properties.Caption = resources.GetString("_showMonitoringWarnings.Properties.Caption");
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
            // MonitoringSettingsPageView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._scrollable);
            this.Controls.Add(this._header);
            this.Name = "MonitoringSettingsPageView";
            this._table.ResumeLayout(false);
            this._table.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._autoRefreshInterval.TextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._showMonitoringWarnings.Properties)).EndInit();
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
