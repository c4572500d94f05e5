using Garvanex.Controls;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Editors;
using Garvanex.Controls.Layouts;
using Garvanex.Controls.Shapes;
using Garvanex.Controls.UserControls;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;

namespace Garvanex.Shell.Views.DetailViews.TimeSeriesDatabase.Items
{
  partial class ItemsTableView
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
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ItemsTableView));
      this.Panel = new System.Windows.Forms.Panel();
      this._topTable = new Garvanex.Controls.Layouts.CscTableLayoutPanel();
      this._rightActionLayout = new Garvanex.Controls.Layouts.CscFlowLayoutPanel();
      this._delete = new Garvanex.Controls.Controls.CscIconButton();
      this._leftActionLayout = new Garvanex.Controls.Layouts.CscFlowLayoutPanel();
      this._new = new Garvanex.Controls.Controls.CscDropDownButton();
      this._caption = new Garvanex.Controls.Controls.CscLabel();
      this.garvanexLine1 = new Garvanex.Controls.UserControls.CscLine();
      this._rightTable = new Garvanex.Controls.Layouts.CscTableLayoutPanel();
      this._up = new Garvanex.Controls.Controls.CscSimpleButton();
      this._down = new Garvanex.Controls.Controls.CscSimpleButton();
      this.garvanexLine2 = new Garvanex.Controls.UserControls.CscLine();
      this._tree = new ItemsTreeListView();
      this._topTable.SuspendLayout();
      this._rightActionLayout.SuspendLayout();
      this._leftActionLayout.SuspendLayout();
      this._rightTable.SuspendLayout();
      this.SuspendLayout();
      // 
      // Panel
      // 
      this.Panel.BackColor = System.Drawing.Color.Maroon;
      resources.ApplyResources(this.Panel, "Panel");
      this.Panel.Name = "Panel";
      // 
      // _topTable
      // 
      resources.ApplyResources(this._topTable, "_topTable");
      this._topTable.Controls.Add(this._rightActionLayout, 2, 0);
      this._topTable.Controls.Add(this._leftActionLayout, 0, 0);
      this._topTable.LineColor = System.Drawing.Color.Empty;
      this._topTable.LineWidth = 0F;
      this._topTable.Name = "_topTable";
      // 
      // _rightActionLayout
      // 
      resources.ApplyResources(this._rightActionLayout, "_rightActionLayout");
      this._rightActionLayout.Controls.Add(this._delete);
      this._rightActionLayout.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.FlowLayout;
      this._rightActionLayout.Name = "_rightActionLayout";
      // 
      // _delete
      // 
      this._delete.Appearance.DisabledImage = ((System.Drawing.Image)(resources.GetObject("_delete.Appearance.DisabledImage")));
      this._delete.Appearance.HoverImage = ((System.Drawing.Image)(resources.GetObject("_delete.Appearance.HoverImage")));
      this._delete.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("_delete.Appearance.Image")));
      this._delete.Appearance.PressedImage = ((System.Drawing.Image)(resources.GetObject("_delete.Appearance.PressedImage")));
      resources.ApplyResources(this._delete, "_delete");
      this._delete.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.IconButton;
      this._delete.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Highlighted;
      this._delete.DialogResult = System.Windows.Forms.DialogResult.None;
      this._delete.Image = global::Garvanex.Shell.Images.icon_16_delete;
      this._delete.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.RightCenter;
      this._delete.Name = "_delete";
      // 
      // _leftActionLayout
      // 
      resources.ApplyResources(this._leftActionLayout, "_leftActionLayout");
      this._leftActionLayout.Controls.Add(this._new);
      this._leftActionLayout.Controls.Add(this._caption);
      this._leftActionLayout.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.FlowLayout;
      this._leftActionLayout.Name = "_leftActionLayout";
      // 
      // _new
      // 
      resources.ApplyResources(this._new, "_new");
      this._new.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.IconButton;
      this._new.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.LighlightNormalButton;
      this._new.DropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Hide;
      this._new.Image = global::Garvanex.Shell.Images.icon_16_add;
      this._new.Name = "_new";
      // 
      // _caption
      // 
      resources.ApplyResources(this._caption, "_caption");
      this._caption.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.LabelLink;
      this._caption.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.NormalText;
      this._caption.Name = "_caption";
      // 
      // garvanexLine1
      // 
      resources.ApplyResources(this.garvanexLine1, "garvanexLine1");
      this.garvanexLine1.LineWidth = 1;
      this.garvanexLine1.Name = "garvanexLine1";
      this.garvanexLine1.Orientation = Garvanex.Controls.Editors.Orientation.Horizontal;
      // 
      // _rightTable
      // 
      resources.ApplyResources(this._rightTable, "_rightTable");
      this._rightTable.Controls.Add(this._up, 0, 1);
      this._rightTable.Controls.Add(this._down, 0, 2);
      this._rightTable.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.FlowLayout;
      this._rightTable.LineColor = System.Drawing.Color.Empty;
      this._rightTable.LineWidth = 0F;
      this._rightTable.Name = "_rightTable";
      // 
      // _up
      // 
      resources.ApplyResources(this._up, "_up");
      this._up.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.SimpleButton;
      this._up.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.LighlightNormalButton;
      this._up.Image = global::Garvanex.Shell.Images.icon_16_move_up;
      this._up.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
      this._up.Name = "_up";
      this._up.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
      // 
      // _down
      // 
      resources.ApplyResources(this._down, "_down");
      this._down.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.SimpleButton;
      this._down.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.LighlightNormalButton;
      this._down.Image = global::Garvanex.Shell.Images.icon_16_move_down;
      this._down.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
      this._down.Name = "_down";
      this._down.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
      // 
      // garvanexLine2
      // 
      resources.ApplyResources(this.garvanexLine2, "garvanexLine2");
      this.garvanexLine2.LineWidth = 1;
      this.garvanexLine2.Name = "garvanexLine2";
      this.garvanexLine2.Orientation = Garvanex.Controls.Editors.Orientation.Vertical;
      // 
      // _tree
      // 
      this._tree.AutoExpand = true;
      resources.ApplyResources(this._tree, "_tree");
      this._tree.Name = "_tree";
      // 
      // ItemsTableView
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this._tree);
      this.Controls.Add(this.garvanexLine2);
      this.Controls.Add(this._rightTable);
      this.Controls.Add(this.garvanexLine1);
      this.Controls.Add(this._topTable);
      this.Name = "ItemsTableView";
      this._topTable.ResumeLayout(false);
      this._topTable.PerformLayout();
      this._rightActionLayout.ResumeLayout(false);
      this._rightActionLayout.PerformLayout();
      this._leftActionLayout.ResumeLayout(false);
      this._leftActionLayout.PerformLayout();
      this._rightTable.ResumeLayout(false);
      this._rightTable.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();

    }
    #endregion

    private ItemsTreeListView _tree;
    private System.Windows.Forms.Panel Panel;
    protected CscTableLayoutPanel _topTable;
    protected CscFlowLayoutPanel _rightActionLayout;
    protected CscIconButton _delete;
    protected CscFlowLayoutPanel _leftActionLayout;
    private CscDropDownButton _new;
    protected CscLabel _caption;
    protected CscLine garvanexLine1;
    private CscTableLayoutPanel _rightTable;
    private CscSimpleButton _up;
    private CscSimpleButton _down;
    private CscLine garvanexLine2;
  }
}
