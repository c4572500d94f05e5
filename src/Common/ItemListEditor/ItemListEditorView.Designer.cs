namespace Garvanex.Shell.Views.Common.ItemListEditor
{
    partial class ItemListEditorView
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
            if (disposing && components != null)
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
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ItemListEditorView));
            this.tableLayoutPanel1 = new Garvanex.Controls.Layouts.CscTableLayoutPanel();
            this._rightCommandFlowLayout = new Garvanex.Controls.Layouts.CscFlowLayoutPanel();
            this._addButon = new Garvanex.Controls.Controls.CscSimpleButton();
            this.line5 = new Garvanex.Controls.UserControls.CscLine();
            this._leftCommandFlowLayout = new Garvanex.Controls.Layouts.CscFlowLayoutPanel();
            this._removeButton = new Garvanex.Controls.Controls.CscSimpleButton();
            this.line4 = new Garvanex.Controls.UserControls.CscLine();
            this._availableResourcesGrid = new Views.Common.ItemListEditor.ItemListEditorGridControl();
            this._assignedResourcesGrid = new Views.Common.ItemListEditor.ItemListEditorGridControl();
            this.line1 = new Garvanex.Controls.UserControls.CscLine();
            this.line2 = new Garvanex.Controls.UserControls.CscLine();
            this.line3 = new Garvanex.Controls.UserControls.CscLine();
            this._leftHeading = new Garvanex.Controls.UserControls.CscHeading2();
            this._rightHeading = new Garvanex.Controls.UserControls.CscHeading2();
            this.tableLayoutPanel1.SuspendLayout();
            this._rightCommandFlowLayout.SuspendLayout();
            this._leftCommandFlowLayout.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this._rightCommandFlowLayout, 2, 4);
            this.tableLayoutPanel1.Controls.Add(this.line5, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this._leftCommandFlowLayout, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.line4, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this._availableResourcesGrid, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this._assignedResourcesGrid, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.line1, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.line2, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.line3, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this._leftHeading, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this._rightHeading, 2, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // _rightCommandFlowLayout
            // 
            resources.ApplyResources(this._rightCommandFlowLayout, "_rightCommandFlowLayout");
            this._rightCommandFlowLayout.Controls.Add(this._addButon);
            this._rightCommandFlowLayout.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.LayoutPanel;
            this._rightCommandFlowLayout.Name = "_rightCommandFlowLayout";
            // 
            // _addButon
            // 
            resources.ApplyResources(this._addButon, "_addButon");
            this._addButon.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Button;
            this._addButon.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.PrimaryButtonDarkTheme;
            this._addButon.Name = "_addButon";
            this._addButon.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
            // 
            // line5
            // 
            resources.ApplyResources(this.line5, "line5");
            this.line5.LineWidth = 1;
            this.line5.Name = "line5";
            this.line5.Orientation = Garvanex.Controls.Editors.Orientation.Vertical;
            // 
            // _leftCommandFlowLayout
            // 
            resources.ApplyResources(this._leftCommandFlowLayout, "_leftCommandFlowLayout");
            this._leftCommandFlowLayout.Controls.Add(this._removeButton);
            this._leftCommandFlowLayout.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.LayoutPanel;
            this._leftCommandFlowLayout.Name = "_leftCommandFlowLayout";
            // 
            // _removeButton
            // 
            resources.ApplyResources(this._removeButton, "_removeButton");
            this._removeButton.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Button;
            this._removeButton.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.PrimaryButtonDarkTheme;
            this._removeButton.Name = "_removeButton";
            this._removeButton.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
            // 
            // line4
            // 
            resources.ApplyResources(this.line4, "line4");
            this.line4.LineWidth = 1;
            this.line4.Name = "line4";
            this.line4.Orientation = Garvanex.Controls.Editors.Orientation.Vertical;
            // 
            // _availableResourcesGrid
            // 
            resources.ApplyResources(this._availableResourcesGrid, "_availableResourcesGrid");
            this._availableResourcesGrid.Name = "_availableResourcesGrid";
            // 
            // _assignedResourcesGrid
            // 
            resources.ApplyResources(this._assignedResourcesGrid, "_assignedResourcesGrid");
            this._assignedResourcesGrid.Name = "_assignedResourcesGrid";
            // 
            // line1
            // 
            resources.ApplyResources(this.line1, "line1");
            this.tableLayoutPanel1.SetColumnSpan(this.line1, 3);
            this.line1.LineWidth = 1;
            this.line1.Name = "line1";
            this.line1.Orientation = Garvanex.Controls.Editors.Orientation.Horizontal;
            // 
            // line2
            // 
            resources.ApplyResources(this.line2, "line2");
            this.tableLayoutPanel1.SetColumnSpan(this.line2, 3);
            this.line2.LineWidth = 1;
            this.line2.Name = "line2";
            this.line2.Orientation = Garvanex.Controls.Editors.Orientation.Horizontal;
            // 
            // line3
            // 
            resources.ApplyResources(this.line3, "line3");
            this.line3.LineWidth = 1;
            this.line3.Name = "line3";
            this.line3.Orientation = Garvanex.Controls.Editors.Orientation.Vertical;
            // 
            // _leftHeading
            // 
            resources.ApplyResources(this._leftHeading, "_leftHeading");
            this._leftHeading.IsLineVisible = false;
            this._leftHeading.Name = "_leftHeading";
            // 
            // _rightHeading
            // 
            resources.ApplyResources(this._rightHeading, "_rightHeading");
            this._rightHeading.IsLineVisible = false;
            this._rightHeading.Name = "_rightHeading";
            // 
            // ResourceSelectorView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "ResourceSelectorView";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this._rightCommandFlowLayout.ResumeLayout(false);
            this._rightCommandFlowLayout.PerformLayout();
            this._leftCommandFlowLayout.ResumeLayout(false);
            this._leftCommandFlowLayout.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private Controls.Layouts.CscTableLayoutPanel tableLayoutPanel1;
        private ItemListEditorGridControl _assignedResourcesGrid;
        private ItemListEditorGridControl _availableResourcesGrid;
        private Controls.UserControls.CscLine line5;
        private Controls.UserControls.CscLine line4;
        private Controls.UserControls.CscLine line1;
        private Controls.UserControls.CscLine line2;
        private Controls.UserControls.CscLine line3;
        private Controls.Layouts.CscFlowLayoutPanel _rightCommandFlowLayout;
        private Controls.Controls.CscSimpleButton _addButon;
        private Controls.Layouts.CscFlowLayoutPanel _leftCommandFlowLayout;
        private Controls.Controls.CscSimpleButton _removeButton;
        protected Controls.UserControls.CscHeading2 _leftHeading;
        protected Controls.UserControls.CscHeading2 _rightHeading;
    }
}
