using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Garvanex.Controls.Controls;

namespace Garvanex.Shell.Views.DetailViews.Channel.Editors.Elements
{
    public partial class ElementsTableView
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private global::Garvanex.Controls.UserControls.CscTableHeaderControl _header;
        private ElementsTreeListView _tree;
        protected global::Garvanex.Controls.Layouts.CscFlowLayoutPanel _bottom;
        private global::Garvanex.Controls.Layouts.CscFlowLayoutPanel _commandFlow;
        protected CscIconButton _delete;
        protected CscIconButton _clone;
        protected global::Garvanex.Controls.UserControls.CscLine _bottomLine;
        private Panel Panel;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ElementsTableView));
            this._header = new global::Garvanex.Controls.UserControls.CscTableHeaderControl();
            this._commandFlow = new global::Garvanex.Controls.Layouts.CscFlowLayoutPanel();
            this._delete = new global::Garvanex.Controls.Controls.CscIconButton();
            this._clone = new global::Garvanex.Controls.Controls.CscIconButton();
            this._bottomLine = new global::Garvanex.Controls.UserControls.CscLine();
            this.Panel = new System.Windows.Forms.Panel();
            this._bottom = new global::Garvanex.Controls.Layouts.CscFlowLayoutPanel();
            this._tree = new ElementsTreeListView();
            this._header.ControlPanel.SuspendLayout();
            this._commandFlow.SuspendLayout();
            this.SuspendLayout();
            // 
            // _header
            // 
            resources.ApplyResources(this._header, "_header");
            // 
            // _header.Panel
            // 
            resources.ApplyResources(this._header.ControlPanel, "_header.Panel");
            this._header.ControlPanel.Controls.Add(this._commandFlow);
            this._header.ControlPanel.Name = "Panel";
            this._header.HeaderMode = global::Garvanex.Controls.UserControls.CscViewHeaderControl.ViewHeaderControlMode.FormHeaderWithText;
            this._header.HeaderOptions.HeaderMode = global::Garvanex.Controls.UserControls.CscViewHeaderControl.ViewHeaderControlMode.FormHeaderWithText;
            this._header.HeaderOptions.IsFormHeader = false;
            this._header.HeaderOptions.Text = "Elements";
            this._header.IsButtonPanelVisible = true;
            this._header.IsFormHeader = false;
            this._header.Name = "_header";
            // 
            // _commandFlow
            // 
            resources.ApplyResources(this._commandFlow, "_commandFlow");
            this._commandFlow.Controls.Add(this._delete);
            this._commandFlow.Controls.Add(this._clone);
            this._commandFlow.Name = "_commandFlow";
            // 
            // _delete
            // 
            this._delete.Appearance.DisabledImage = ((System.Drawing.Image)(resources.GetObject("_delete.Appearance.DisabledImage")));
            this._delete.Appearance.HoverImage = ((System.Drawing.Image)(resources.GetObject("_delete.Appearance.HoverImage")));
            this._delete.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("_delete.Appearance.Image")));
            this._delete.Appearance.PressedImage = ((System.Drawing.Image)(resources.GetObject("_delete.Appearance.PressedImage")));
            resources.ApplyResources(this._delete, "_delete");
            this._delete.CscControlProperties.ControlStyle = global::Garvanex.Controls.Helpers.ControlStyleKind.TableButtonTransparent;
            this._delete.CscControlProperties.UiStyleConrtollerStyle = global::Garvanex.Controls.Helpers.StyleControllers.Style.DevExpress;
            this._delete.DialogResult = System.Windows.Forms.DialogResult.None;
            this._delete.Image = global::Garvanex.Shell.Images.icon_16_delete;
            this._delete.ImageAlignToText = global::DevExpress.XtraEditors.ImageAlignToText.RightCenter;
            this._delete.Inflate = 0;
            this._delete.IsRounded = false;
            this._delete.Name = "_delete";
            // 
            // _clone
            // 
            this._clone.Appearance.DisabledImage = ((System.Drawing.Image)(resources.GetObject("_clone.Appearance.DisabledImage")));
            this._clone.Appearance.HoverImage = ((System.Drawing.Image)(resources.GetObject("_clone.Appearance.HoverImage")));
            this._clone.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("_clone.Appearance.Image")));
            this._clone.Appearance.PressedImage = ((System.Drawing.Image)(resources.GetObject("_clone.Appearance.PressedImage")));
            resources.ApplyResources(this._clone, "_clone");
            this._clone.CscControlProperties.ControlStyle = global::Garvanex.Controls.Helpers.ControlStyleKind.TableButtonTransparent;
            this._clone.CscControlProperties.UiStyleConrtollerStyle = global::Garvanex.Controls.Helpers.StyleControllers.Style.DevExpress;
            this._clone.DialogResult = System.Windows.Forms.DialogResult.None;
            this._clone.Image = global::Garvanex.Shell.Images.icon_16_clone;
            this._clone.ImageAlignToText = global::DevExpress.XtraEditors.ImageAlignToText.RightCenter;
            this._clone.Inflate = 0;
            this._clone.IsRounded = false;
            this._clone.Name = "_clone";
            // 
            // _bottomLine
            // 
            resources.ApplyResources(this._bottomLine, "_bottomLine");
            this._bottomLine.LineWidth = 1;
            this._bottomLine.Name = "_bottomLine";
            this._bottomLine.Orientation = global::Garvanex.Controls.Editors.Orientation.Horizontal;
            // 
            // Panel
            // 
            this.Panel.BackColor = System.Drawing.Color.Maroon;
            resources.ApplyResources(this.Panel, "Panel");
            this.Panel.Name = "Panel";
            // 
            // _bottom
            // 
            resources.ApplyResources(this._bottom, "_bottom");
            this._bottom.CscControlProperties.ControlStyle = global::Garvanex.Controls.Helpers.ControlStyleKind.Page;
            this._bottom.Name = "_bottom";
            // 
            // _tree
            // 
            resources.ApplyResources(this._tree, "_tree");
            this._tree.Name = "_tree";
            // 
            // ElementsTableView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._bottomLine);
            this.Controls.Add(this._bottom);
            this.Controls.Add(this._tree);
            this.Controls.Add(this._header);
            this.Name = "ElementsTableView";
            this._header.ControlPanel.ResumeLayout(false);
            this._header.ControlPanel.PerformLayout();
            this._commandFlow.ResumeLayout(false);
            this._commandFlow.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
