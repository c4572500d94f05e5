namespace Garvanex.Shell.Views.Common
{
	partial class ResourceSelectorView
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Component designer generated code
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ResourceSelectorView));
			this.tableLayoutPanel1 = new Controls.Layouts.CscTableLayoutPanel();
			this._rightCommandFlowLayout = new Controls.Layouts.CscFlowLayoutPanel();
			this._addButon = new Controls.Controls.CscSimpleButton();
			this._leftCommandFlowLayout = new Controls.Layouts.CscFlowLayoutPanel();
			this._removeButton = new Controls.Controls.CscSimpleButton();
			this._availableResourcesGrid = new Garvanex.Shell.Views.Common.ResourceGridControl();
			this._assignedResourcesGrid = new Garvanex.Shell.Views.Common.ResourceGridControl();
			this._leftHeading = new Controls.UserControls.CscHeading2();
			this._rightHeading = new Controls.UserControls.CscHeading2();
			this.tableLayoutPanel1.SuspendLayout();
			this._rightCommandFlowLayout.SuspendLayout();
			this._leftCommandFlowLayout.SuspendLayout();
			this.SuspendLayout();
			// 
			// tableLayoutPanel1
			// 
			resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
			this.tableLayoutPanel1.Controls.Add(this._rightCommandFlowLayout, 1, 2);
			this.tableLayoutPanel1.Controls.Add(this._leftCommandFlowLayout, 0, 2);
			this.tableLayoutPanel1.Controls.Add(this._availableResourcesGrid, 1, 1);
			this.tableLayoutPanel1.Controls.Add(this._assignedResourcesGrid, 0, 1);
			this.tableLayoutPanel1.Controls.Add(this._leftHeading, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this._rightHeading, 1, 0);
			this.tableLayoutPanel1.DrawLines = true;
			this.tableLayoutPanel1.LineColor = System.Drawing.Color.Empty;
			this.tableLayoutPanel1.LineWidth = 0F;
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			// 
			// _rightCommandFlowLayout
			// 
			resources.ApplyResources(this._rightCommandFlowLayout, "_rightCommandFlowLayout");
			this._rightCommandFlowLayout.Controls.Add(this._addButon);
			this._rightCommandFlowLayout.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.FlowLayout;
			this._rightCommandFlowLayout.Name = "_rightCommandFlowLayout";
			// 
			// _addButon
			// 
			resources.ApplyResources(this._addButon, "_addButon");
			this._addButon.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.SimpleButton;
			this._addButon.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Neutrally;
			this._addButon.Name = "_addButon";
			this._addButon.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
			// 
			// _leftCommandFlowLayout
			// 
			resources.ApplyResources(this._leftCommandFlowLayout, "_leftCommandFlowLayout");
			this._leftCommandFlowLayout.Controls.Add(this._removeButton);
			this._leftCommandFlowLayout.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.FlowLayout;
			this._leftCommandFlowLayout.Name = "_leftCommandFlowLayout";
			// 
			// _removeButton
			// 
			resources.ApplyResources(this._removeButton, "_removeButton");
			this._removeButton.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.SimpleButton;
			this._removeButton.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Neutrally;
			this._removeButton.Name = "_removeButton";
			this._removeButton.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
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
	}
}
