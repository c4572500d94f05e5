/*
 * Shows the cloud connection status as two HTML labels and a refresh button that runs the view
 * model's connection test. The labels are bound one way to HTML strings from the view model, so
 * the view model supplies all of the markup. Images inside that markup come from the shared
 * 16-pixel image store, which is assigned in the constructor.
 */
using Garvanex.Controls.Helpers;
using Garvanex.Controls.UserControls;

namespace Garvanex.Shell.Views.MainView.CloudConnector
{
    public class CloudStatusPageView : Controls.Controls.CscXtraView
    {
        public CloudStatusPageView() {
            InitializeComponent();
            ViewModelType = typeof(CloudStatusPageViewModel);
            // Must follow InitializeComponent, which creates the label. This lets the HTML status
            // text reference icons from the shared store.
            _cloudStatus.HtmlImages = Garvanex.Controls.UiGlobals.ImageStore16.ImageCollection;
        }

        protected override void BindViewModel()
        {
            // Hard cast: if the view model is of another type, binding fails here.
            var vm = (CloudStatusPageViewModel)ViewModel;
            // #########################
            ControlBindings.AddOneWayBinding(
                _cloudStatus,                                            
                l => l.Text,
                vm,
                v => v.HtmlCloudStatus);
            // One-way binding: the label is only updated from the view model and never writes text
            // back to it.
            ControlBindings.AddOneWayBinding(
                _serverCloudStatus,                                            
                l => l.Text,
                vm,
                v => v.HtmlServerCloudStatus);
            // #########################
            ControlBindings.AddCommandBinding(
                _refresh,
                vm,
                v => v.TestCloudConnectionCommand);
            // #########################
            ControlBindings.Register(new DxPropertyErrorManager(this) { DataSource = vm });
            // #########################
        }

        protected override void UnbindViewModel()
        {
            // Drops both label bindings, the command binding and the registered error manager
            // together.
            ControlBindings.Clear();
        }

        #region  Component Designer generated code
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Places the refresh button in cell (1,1) of the header's controls table and stacks the
        /// two status labels in rows 0 and 1 of a top-docked scrollable table.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CloudStatusPageView));
            _header = new CscViewHeaderControl();
            _controlsTable = new Controls.Layouts.CscTableLayoutPanel();
            _refresh = new Controls.Controls.CscNewHeaderIconButton();
            _table = new Controls.Layouts.CscTableLayoutPanel();
            _serverCloudStatus = new Controls.Controls.CscLabel();
            _cloudStatus = new Controls.Controls.CscLabel();
            _scrollable = new Controls.Controls.CscScrollableControl();
            _header.ControlPanel.SuspendLayout();
            _controlsTable.SuspendLayout();
            _table.SuspendLayout();
            _scrollable.Panel.SuspendLayout();
            _scrollable.SuspendLayout();
            SuspendLayout();
            // 
            // _header
            // 
            resources.ApplyResources(_header, "_header");
            // 
            // _header.Panel
            // 
            resources.ApplyResources(_header.ControlPanel, "_header.Panel");
            _header.ControlPanel.BackColor = System.Drawing.Color.Transparent;
            _header.ControlPanel.Controls.Add(_controlsTable);
            _header.ControlPanel.Name = "Panel";
            _header.DrawLine = true;
            _header.HeaderMode = CscViewHeaderControl.ViewHeaderControlMode.CaptionWithControls;
            _header.IsFormHeader = true;
            _header.Name = "_header";
            // 
            // _controlsTable
            // 
            resources.ApplyResources(_controlsTable, "_controlsTable");
            _controlsTable.BackColor = System.Drawing.Color.Transparent;
            _controlsTable.Controls.Add(_refresh, 1, 1);
            _controlsTable.LineColor = System.Drawing.Color.Empty;
            _controlsTable.LineWidth = 0F;
            _controlsTable.Name = "_controlsTable";
            // 
            // _refresh
            // 
            _refresh.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.False;
            _refresh.Appearance.DisabledImage = ((System.Drawing.Image)(resources.GetObject("_refresh.Appearance.DisabledImage")));
            _refresh.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("_refresh.Appearance.ForeColor")));
            _refresh.Appearance.HoverImage = ((System.Drawing.Image)(resources.GetObject("_refresh.Appearance.HoverImage")));
            _refresh.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("_refresh.Appearance.Image")));
            _refresh.Appearance.PressedImage = ((System.Drawing.Image)(resources.GetObject("_refresh.Appearance.PressedImage")));
            _refresh.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            _refresh.DialogResult = System.Windows.Forms.DialogResult.None;
            resources.ApplyResources(_refresh, "_refresh");
            _refresh.Image = Images.icon_16_refresh;
            _refresh.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.RightCenter;
            _refresh.IndentBetweenImageAndText = 2;
            _refresh.Name = "_refresh";
            // 
            // _table
            // 
            resources.ApplyResources(_table, "_table");
            _table.Controls.Add(_serverCloudStatus, 0, 1);
            _table.Controls.Add(_cloudStatus, 0, 0);
            _table.LineColor = System.Drawing.Color.Empty;
            _table.LineWidth = 0F;
            _table.Name = "_table";
            // 
            // _serverCloudStatus
            // 
            _serverCloudStatus.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            _serverCloudStatus.AllowHtmlString = true;
            resources.ApplyResources(_serverCloudStatus, "_serverCloudStatus");
            _serverCloudStatus.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.SingleLineCheckRadio;
            _serverCloudStatus.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Label;
            _serverCloudStatus.Cursor = System.Windows.Forms.Cursors.Default;
            _serverCloudStatus.Name = "_serverCloudStatus";
            // 
            // _cloudStatus
            // 
            _cloudStatus.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            _cloudStatus.AllowHtmlString = true;
            resources.ApplyResources(_cloudStatus, "_cloudStatus");
            _cloudStatus.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.SingleLineCheckRadio;
            _cloudStatus.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Label;
            _cloudStatus.Cursor = System.Windows.Forms.Cursors.Default;
            _cloudStatus.Name = "_cloudStatus";
            // 
            // _scrollable
            // 
            _scrollable.BackColor = System.Drawing.Color.Transparent;
            _scrollable.ControlDockStyle = System.Windows.Forms.DockStyle.Top;
            resources.ApplyResources(_scrollable, "_scrollable");
            _scrollable.Name = "_scrollable";
            // 
            // _scrollable.Panel
            // 
            _scrollable.Panel.Controls.Add(_table);
            // 
            // CloudStatusPageView
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(_scrollable);
            Controls.Add(_header);
            Name = "CloudStatusPageView";
            _header.ControlPanel.ResumeLayout(false);
            _header.ControlPanel.PerformLayout();
            _controlsTable.ResumeLayout(false);
            _controlsTable.PerformLayout();
            _table.ResumeLayout(false);
            _table.PerformLayout();
            _scrollable.Panel.ResumeLayout(false);
            _scrollable.Panel.PerformLayout();
            _scrollable.ResumeLayout(false);
            _scrollable.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion

        private System.ComponentModel.IContainer components;
        private CscViewHeaderControl _header;
        private Controls.Layouts.CscTableLayoutPanel _table;
        private Controls.Controls.CscScrollableControl _scrollable;
        private Controls.Controls.CscLabel _cloudStatus;
        private Controls.Layouts.CscTableLayoutPanel _controlsTable;
        private Controls.Controls.CscNewHeaderIconButton _refresh;
        private Controls.Controls.CscLabel _serverCloudStatus;
    }
}
