using Garvanex.Controls;
using Garvanex.Controls.Grids.CustomGrid;
using Garvanex.Controls.Layouts;
using Garvanex.Controls.UserControls;
using Csc.Resources;
using Ms = System.Windows.Forms;


namespace Garvanex.Shell.Views.DetailViews.Shared.Permissions
{
  partial class PermissionsView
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
      var resources = new System.ComponentModel.ComponentResourceManager(typeof(PermissionsView));
      this._table = new CscTableLayoutPanel();
      this._availableResourcesGrid = new Common.ResourceGridControl();
      this._assignedResourcesGrid = new Common.ResourceGridControl();
      this._verbsGrid = new ResourcePermissionTreeListView();
      this._leftHeading = new CscHeading2();
      this._rightHeading = new CscHeading2();
      this._permissionsHeader = new CscHeading2();
      this._table.SuspendLayout();
      this.SuspendLayout();
      // 
      // _table
      // 
      resources.ApplyResources(this._table, "_table");
      this._table.Controls.Add(this._availableResourcesGrid, 2, 1);
      this._table.Controls.Add(this._assignedResourcesGrid, 0, 1);
      this._table.Controls.Add(this._verbsGrid, 1, 1);
      this._table.Controls.Add(this._leftHeading, 0, 0);
      this._table.Controls.Add(this._rightHeading, 2, 0);
      this._table.Controls.Add(this._permissionsHeader, 1, 0);
      this._table.DrawLines = true;
      this._table.LineColor = System.Drawing.Color.Gray;
      this._table.LineWidth = 0F;
      this._table.Name = "_table";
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
      // _verbsGrid
      // 
      this._verbsGrid.DataSource = null;
      resources.ApplyResources(this._verbsGrid, "_verbsGrid");
      this._verbsGrid.IsInheritedColumnVisible = true;
      this._verbsGrid.Name = "_verbsGrid";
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
      // _permissionsHeader
      // 
      resources.ApplyResources(this._permissionsHeader, "_permissionsHeader");
      this._permissionsHeader.IsLineVisible = false;
      this._permissionsHeader.Name = "_permissionsHeader";
            //
            // PermissionsView
            //
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = Ms.AutoScaleMode.Font;
      this.Controls.Add(this._table);
      this.Name = "PermissionsView";
      this._table.ResumeLayout(false);
      this._table.PerformLayout();
      this.ResumeLayout(false);

    }
    #endregion      
    private CscTableLayoutPanel _table;
    private Common.ResourceGridControl _availableResourcesGrid;
    private Common.ResourceGridControl _assignedResourcesGrid;
    private ResourcePermissionTreeListView _verbsGrid;
    protected CscHeading2 _leftHeading;
    protected CscHeading2 _rightHeading;
    protected CscHeading2 _permissionsHeader;
  }
}
