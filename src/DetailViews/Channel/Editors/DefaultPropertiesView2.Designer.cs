using Csc.D2D;
using Csc.Data;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Csc.Infrastructure.Ui;
using Csc.Infrastructure.Validation;
using Garvanex.Shell.Data.VideoAnalytics;
using Garvanex.Shell.Views.Common;
using DevExpress.Utils;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Utils = Garvanex.Shell.Views.Common.Utils;

namespace Garvanex.Shell.Views.DetailViews.Channel.Editors
{
    public partial class DefaultPropertiesView2
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DefaultPropertiesView2));
            this._header = new Garvanex.Controls.UserControls.CscViewHeaderControl();
            this._table = new Garvanex.Controls.Layouts.CscTableLayoutPanel();
            this._bottomLine = new Garvanex.Controls.UserControls.CscLine();
            this._propertyGrid = new Garvanex.Controls.Grids.CustomPropertyGrid.CscPropertyGridControl();
            this._commandPanel = new Garvanex.Controls.Layouts.CscFlowLayoutPanel();
            this._table.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._propertyGrid)).BeginInit();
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
            this._header.DrawLine = new System.Nullable<bool>(true);
            this._header.HeaderMode = global::Garvanex.Controls.UserControls.CscViewHeaderControl.ViewHeaderControlMode.CustomPanel;
            this._header.IsFormHeader = false;
            this._header.Name = "_header";
            // 
            // _table
            // 
            resources.ApplyResources(this._table, "_table");
            this._table.Controls.Add(this._bottomLine, 0, 2);
            this._table.Controls.Add(this._header, 0, 0);
            this._table.Controls.Add(this._propertyGrid, 0, 1);
            this._table.Controls.Add(this._commandPanel, 0, 3);
            this._table.Name = "_table";
            // 
            // _bottomLine
            // 
            resources.ApplyResources(this._bottomLine, "_bottomLine");
            this._bottomLine.LineWidth = 1;
            this._bottomLine.Name = "_bottomLine";
            this._bottomLine.Orientation = global::Garvanex.Controls.Editors.Orientation.Horizontal;
            // 
            // _propertyGrid
            // 
            this._propertyGrid.AutoGenerateRows = true;
            resources.ApplyResources(this._propertyGrid, "_propertyGrid");
            this._propertyGrid.Name = "_propertyGrid";
            this._propertyGrid.OptionsBehavior.PropertySort = DevExpress.XtraVerticalGrid.PropertySort.NoSort;
            this._propertyGrid.OptionsView.AutoScaleBands = true;
            this._propertyGrid.OptionsView.FixedLineWidth = 1;
            this._propertyGrid.OptionsView.MinRowAutoHeight = 32;
            this._propertyGrid.OptionsView.ShowHorzLines = false;
            this._propertyGrid.OptionsView.ShowRootCategories = false;
            this._propertyGrid.OptionsView.ShowVertLines = false;
            // 
            // _commandPanel
            // 
            resources.ApplyResources(this._commandPanel, "_commandPanel");
            this._commandPanel.CscControlProperties.ControlStyle = global::Garvanex.Controls.Helpers.ControlStyleKind.TransparentFormBottom;
            this._commandPanel.Name = "_commandPanel";
            this._commandPanel.Layout += new System.Windows.Forms.LayoutEventHandler(this._commandPanel_Layout);
            // 
            // DefaultPropertiesView2
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._table);
            this.Name = "DefaultPropertiesView2";
            this._table.ResumeLayout(false);
            this._table.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._propertyGrid)).EndInit();
            this.ResumeLayout(false);
        }

        private Garvanex.Controls.Layouts.CscTableLayoutPanel _table;
        private Garvanex.Controls.Grids.CustomPropertyGrid.CscPropertyGridControl _propertyGrid;
        private Garvanex.Controls.UserControls.CscViewHeaderControl _header;
        private Garvanex.Controls.UserControls.CscLine _bottomLine;
        private Garvanex.Controls.Layouts.CscFlowLayoutPanel _commandPanel;
    }
}
