/*
 * Shows a list of custom commands as a grid, with a top bar for creating and deleting entries and
 * a side column of move up and move down buttons. When a view model is bound, the ItemsTable of
 * CustomCommandListViewModel is handed to the embedded ItemsGridView, and the buttons are wired to
 * that table's commands through ControlBindings. Unbinding clears those bindings. The designer
 * region only builds and lays out the controls, so the view's behavior comes from the two binding
 * handlers.
 */
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.TableViews;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Garvanex.Controls.Controls;
using Csc.Infrastructure.Bindings.Commands;
using DevExpress.Utils;
using System.ComponentModel;
using Garvanex.Controls.Helpers;

namespace Garvanex.Shell.Views.DetailViews.GsmModem.CustomCommands.Items
{
    public class CustomCommandListTableView : CscXtraView
    {
        public CustomCommandListTableView()
        {
            InitializeComponent();

            this.ViewModelBinding += ElementsTableView_ViewModelBinding;
            this.ViewModelUnbinding += ElementsTableView_ViewModelUnbinding;
        }

        void ElementsTableView_ViewModelBinding(object sender, EventArgs e)
        {
            // This is a direct cast, so a view model of another type throws InvalidCastException
            // here. A null view model passes the cast but fails on the next line when ItemsTable
            // is read.
            var viewmodel = (CustomCommandListViewModel)this.ViewModel;

            // ItemsGridView casts this value to GridViewModel in its own binding handler, so
            // ItemsTable has to be one.
            this._itemsGridView.ViewModel = viewmodel.ItemsTable;



            var _QuickCreateActions = new List<UserAction>() {
                 new UserAction(viewmodel.CreateCommandCommand) { Text = Resources.CustomCommandListTableView_New_command, BindingOption = BindingOptions.Quick}
               };

            // Attaches the single quick-create action to the _new drop-down button, and the
            // handler is registered with the same ControlBindings that unbinding clears.
            TableViews.UserActionGroupHandler _actionGroupHandler =
                new TableViews.UserActionGroupHandler(this.ControlBindings, _new, _QuickCreateActions);
            this.ControlBindings.Register(_actionGroupHandler);

            // Delete, move up and move down are all bound to commands of the items table rather
            // than of the list view model itself.
            this.ControlBindings.AddCommandBinding(_delete, viewmodel.ItemsTable.DeleteCommand, BindingOptions.BottomBar);
            this.ControlBindings.AddCommandBinding(_up, viewmodel.ItemsTable.MoveUpCommand, BindingOptions.BottomBar);
            this.ControlBindings.AddCommandBinding(_down, viewmodel.ItemsTable.MoveDownCommand, BindingOptions.BottomBar);
        }

        void ElementsTableView_ViewModelUnbinding(object sender, EventArgs e)
        {
            // Every binding made in the binding handler went into this ControlBindings, so
            // clearing it pairs unbinding with binding.
            this.ControlBindings.Clear();
        }

        protected override void Dispose(bool disposing)
        {
            // The component container is disposed only on explicit disposal; when disposing is
            // false, only the base class runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form

		#region Designer
		private System.ComponentModel.IContainer components;
    	private System.Windows.Forms.Panel Panel;
    	protected Garvanex.Controls.Layouts.CscTableLayoutPanel _topTable;
    	protected Garvanex.Controls.Layouts.CscFlowLayoutPanel _rightActionLayout;
    	protected Garvanex.Controls.Controls.CscIconButton _delete;
    	protected Garvanex.Controls.Layouts.CscFlowLayoutPanel _leftActionLayout;
    	private Garvanex.Controls.Controls.CscDropDownButton _new;
    	protected Garvanex.Controls.Controls.CscLabel _caption;
        protected Garvanex.Controls.UserControls.CscLine garvanexLine1;
        private Garvanex.Controls.Layouts.CscTableLayoutPanel _rightTable;
        private Garvanex.Controls.Controls.CscSimpleButton _up;
        private Garvanex.Controls.Controls.CscSimpleButton _down;
        private Garvanex.Controls.UserControls.CscLine garvanexLine2;
        private ItemsGridView _itemsGridView;
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomCommandListTableView));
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
			this._itemsGridView = new Garvanex.Shell.Views.DetailViews.GsmModem.CustomCommands.Items.ItemsGridView();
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
			this._rightActionLayout.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Manual;
			this._rightActionLayout.Name = "_rightActionLayout";
			// 
			// _delete
			// 
			this._delete.Appearance.DisabledImage = ((System.Drawing.Image)(resources.GetObject("_delete.Appearance.DisabledImage")));
			this._delete.Appearance.HoverImage = ((System.Drawing.Image)(resources.GetObject("_delete.Appearance.HoverImage")));
			this._delete.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("_delete.Appearance.Image")));
			this._delete.Appearance.PressedImage = ((System.Drawing.Image)(resources.GetObject("_delete.Appearance.PressedImage")));
			resources.ApplyResources(this._delete, "_delete");
			this._delete.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Button;
			this._delete.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Auto;
			this._delete.DialogResult = System.Windows.Forms.DialogResult.None;
			this._delete.Image = Garvanex.Shell.Images.icon_16_delete;
			this._delete.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.RightCenter;
			this._delete.Name = "_delete";
			// 
			// _leftActionLayout
			// 
			resources.ApplyResources(this._leftActionLayout, "_leftActionLayout");
			this._leftActionLayout.Controls.Add(this._new);
			this._leftActionLayout.Controls.Add(this._caption);
			this._leftActionLayout.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Manual;
			this._leftActionLayout.Name = "_leftActionLayout";
			// 
			// _new
			// 
			resources.ApplyResources(this._new, "_new");
			this._new.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Button;
			this._new.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Dark;
			this._new.DropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Hide;
			this._new.Image = Garvanex.Shell.Images.icon_16_add;
			this._new.Name = "_new";
			// 
			// _caption
			// 
			resources.ApplyResources(this._caption, "_caption");
			this._caption.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Label;
			this._caption.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.LightSilver;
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
			this._rightTable.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Manual;
			this._rightTable.LineColor = System.Drawing.Color.Empty;
			this._rightTable.LineWidth = 0F;
			this._rightTable.Name = "_rightTable";
			// 
			// _up
			// 
			resources.ApplyResources(this._up, "_up");
			this._up.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Space;
			this._up.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Dark;
			this._up.Image = Garvanex.Shell.Images.icon_16_move_up;
			this._up.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
			this._up.Name = "_up";
			this._up.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
			// 
			// _down
			// 
			resources.ApplyResources(this._down, "_down");
			this._down.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Space;
			this._down.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Dark;
			this._down.Image = Garvanex.Shell.Images.icon_16_move_down;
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
			// _itemsGridView
			// 
			resources.ApplyResources(this._itemsGridView, "_itemsGridView");
			this._itemsGridView.Name = "_itemsGridView";
			// 
			// CustomCommandListTableView
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this._itemsGridView);
			this.Controls.Add(this.garvanexLine2);
			this.Controls.Add(this._rightTable);
			this.Controls.Add(this.garvanexLine1);
			this.Controls.Add(this._topTable);
			this.Name = "CustomCommandListTableView";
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

        #endregion
    }
}
