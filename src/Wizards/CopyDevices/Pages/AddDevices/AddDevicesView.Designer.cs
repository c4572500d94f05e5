namespace Garvanex.Shell.Views.Wizards.CopyDevices.Pages.AddDevices {
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using Garvanex.Controls.Controls;
    using Garvanex.Controls.Editors;
    using Garvanex.Controls.Grids;
    using Garvanex.Controls.Grids.CustomGrid;
    using Garvanex.Controls.Grids.Helpers;
    using Garvanex.Controls.Helpers;
    using Garvanex.Controls.Helpers.StyleControllers;
    using Garvanex.Controls.Layouts;
    using Garvanex.Controls.Shapes;
    using Garvanex.Controls.UserControls;
    using Garvanex.Shell.Properties;
    using DevExpress.Utils;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraEditors.Mask;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Views.Grid;
    using DevExpress.XtraGrid.Views.Grid.ViewInfo;
    
    partial class AddDevicesView {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Garvanex.Controls.Grids.CustomGrid.CscGridControl _grid;
        private Garvanex.Controls.Grids.CustomGrid.CscGridView _gridView;
        private Garvanex.Controls.Layouts.CscTableLayoutPanel _commandTableLayout;
        private Garvanex.Controls.UserControls.CscTextBox _deviceDetailedTextbox;
        private Garvanex.Controls.Controls.CscSimpleButton _addButton;
        private Garvanex.Controls.UserControls.CscWrapper _addWrapper;
        private Garvanex.Controls.UserControls.CscLine _line1;
        private Garvanex.Controls.UserControls.CscWrapper _amountDetailedTextbox;
        private Garvanex.Controls.Controls.CscSpinEdit _amount;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            var resources = new global::System.ComponentModel.ComponentResourceManager(typeof(global::Garvanex.Shell.Views.Wizards.CopyDevices.Pages.AddDevices.AddDevicesView));
            this._addWrapper = new global::Garvanex.Controls.UserControls.CscWrapper();
            this._addButton = new global::Garvanex.Controls.Controls.CscSimpleButton();
            this._amountDetailedTextbox = new global::Garvanex.Controls.UserControls.CscWrapper();
            this._amount = new global::Garvanex.Controls.Controls.CscSpinEdit();
            this._grid = new global::Garvanex.Controls.Grids.CustomGrid.CscGridControl();
            this._gridView = new global::Garvanex.Controls.Grids.CustomGrid.CscGridView();
            this._commandTableLayout = new global::Garvanex.Controls.Layouts.CscTableLayoutPanel();
            this._deviceDetailedTextbox = new global::Garvanex.Controls.UserControls.CscTextBox();
            this._line1 = new global::Garvanex.Controls.UserControls.CscLine();
            this._addWrapper.Panel.SuspendLayout();
            this._addWrapper.SuspendLayout();
            this._amountDetailedTextbox.Panel.SuspendLayout();
            this._amountDetailedTextbox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._amount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._grid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._gridView)).BeginInit();
            this._commandTableLayout.SuspendLayout();
            this.SuspendLayout();
            // 
            // _addWrapper
            // 
            resources.ApplyResources(this._addWrapper, "_addWrapper");
            this._addWrapper.IsDescriptionVisible = false;
            this._addWrapper.Name = "_addWrapper";
            // 
            // _addWrapper.Panel
            // 
            resources.ApplyResources(this._addWrapper.Panel, "_addWrapper.Panel");
            this._addWrapper.Panel.Controls.Add(this._addButton);
            this._addWrapper.Panel.Name = "Panel";
            // 
            // _addButton
            // 
            resources.ApplyResources(this._addButton, "_addButton");
            this._addButton.CscControlProperties.ControlStyle = global::Garvanex.Controls.Helpers.ControlStyleKind.LimeMainWithoutText;
            this._addButton.CscControlProperties.UiStyleConrtollerStyle = global::Garvanex.Controls.Helpers.StyleControllers.Style.ButtonMain;
            this._addButton.Image = global::Garvanex.Shell.Images.icon_16_add;
            this._addButton.Name = "_addButton";
            this._addButton.ShowFocusRectangle = global::DevExpress.Utils.DefaultBoolean.True;
            // 
            // _amountDetailedTextbox
            // 
            resources.ApplyResources(this._amountDetailedTextbox, "_amountDetailedTextbox");
            this._amountDetailedTextbox.IsDescriptionVisible = false;
            this._amountDetailedTextbox.Name = "_amountDetailedTextbox";
            // 
            // _amountDetailedTextbox.Panel
            // 
            resources.ApplyResources(this._amountDetailedTextbox.Panel, "_amountDetailedTextbox.Panel");
            this._amountDetailedTextbox.Panel.Controls.Add(this._amount);
            this._amountDetailedTextbox.Panel.Name = "Panel";
            // 
            // _amount
            // 
            this._amount.CscControlProperties.ControlStyle = global::Garvanex.Controls.Helpers.ControlStyleKind.LimeMainFormElement;
            this._amount.CscControlProperties.UiStyleConrtollerStyle = global::Garvanex.Controls.Helpers.StyleControllers.Style.FormElementMain;
            resources.ApplyResources(this._amount, "_amount");
            this._amount.Name = "_amount";
            this._amount.Properties.AutoHeight = ((bool)(resources.GetObject("_amount.Properties.AutoHeight")));
            this._amount.Properties.Buttons.AddRange(new global::DevExpress.XtraEditors.Controls.EditorButton[] {
            new global::DevExpress.XtraEditors.Controls.EditorButton(((global::DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("_amount.Properties.Buttons"))))});
            this._amount.Properties.EditValueChangedFiringMode = global::DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Default;
            this._amount.Properties.IsFloatValue = false;
            this._amount.Properties.Mask.EditMask = resources.GetString("_amount.Properties.Mask.EditMask");
            this._amount.Properties.Mask.MaskType = ((global::DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("_amount.Properties.Mask.MaskType")));
            this._amount.Properties.MaxLength = 4;
            this._amount.Properties.MaxValue = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this._amount.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // _grid
            // 
            this._grid.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(this._grid, "_grid");
            this._grid.MainView = this._gridView;
            this._grid.Name = "_grid";
            this._grid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this._gridView});
            // 
            // _gridView
            // 
            this._gridView.AllowGroupSelectionWhenNoChildrenSelected = false;
            this._gridView.GridControl = this._grid;
            this._gridView.HotTrackBackColor = System.Drawing.Color.Empty;
            this._gridView.IsGroupHotTrackEnabled = true;
            this._gridView.IsHotTrackEnabled = true;
            this._gridView.MinRowHeight = 0;
            this._gridView.Name = "_gridView";
            // 
            // _commandTableLayout
            // 
            resources.ApplyResources(this._commandTableLayout, "_commandTableLayout");
            this._commandTableLayout.Controls.Add(this._addWrapper, 2, 0);
            this._commandTableLayout.Controls.Add(this._deviceDetailedTextbox, 0, 0);
            this._commandTableLayout.Controls.Add(this._amountDetailedTextbox, 1, 0);
            this._commandTableLayout.CscControlProperties.ControlStyle = global::Garvanex.Controls.Helpers.ControlStyleKind.Form;
            this._commandTableLayout.Name = "_commandTableLayout";
            // 
            // _deviceDetailedTextbox
            // 
            resources.ApplyResources(this._deviceDetailedTextbox, "_deviceDetailedTextbox");
            this._deviceDetailedTextbox.EditMaximumSize = new System.Drawing.Size(0, 0);
            this._deviceDetailedTextbox.IsDescriptionVisible = false;
            this._deviceDetailedTextbox.Name = "_deviceDetailedTextbox";
            // 
            // _line1
            // 
            resources.ApplyResources(this._line1, "_line1");
            this._line1.LineWidth = 1;
            this._line1.Name = "_line1";
            this._line1.Orientation = global::Garvanex.Controls.Editors.Orientation.Horizontal;
            // 
            // AddDevicesView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._line1);
            this.Controls.Add(this._grid);
            this.Controls.Add(this._commandTableLayout);
            this.Name = "AddDevicesView";
            this._addWrapper.Panel.ResumeLayout(false);
            this._addWrapper.Panel.PerformLayout();
            this._addWrapper.ResumeLayout(false);
            this._addWrapper.PerformLayout();
            this._amountDetailedTextbox.Panel.ResumeLayout(false);
            this._amountDetailedTextbox.ResumeLayout(false);
            this._amountDetailedTextbox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._amount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._grid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._gridView)).EndInit();
            this._commandTableLayout.ResumeLayout(false);
            this._commandTableLayout.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
