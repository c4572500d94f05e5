using Garvanex.Controls.Controls;

namespace Garvanex.Shell.Views.DetailViews.Channel.OnvifMessages.XmlGrid
{
    partial class XmlTableView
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(XmlTableView));
            this.Panel = new System.Windows.Forms.Panel();
            this._topTable = new Garvanex.Controls.Layouts.CscTableLayoutPanel();
            this._line = new Garvanex.Controls.UserControls.CscLine();
            this._rightActionLayout = new Garvanex.Controls.Layouts.CscFlowLayoutPanel();
            this._leftActionLayout = new Garvanex.Controls.Layouts.CscFlowLayoutPanel();
            this._caption = new Garvanex.Controls.Controls.CscLabel();
            this._selectMessage = new Garvanex.Controls.Controls.CscSimpleButton();
            this._tree = new XmlTreeListView();
            this._topTable.SuspendLayout();
            this._leftActionLayout.SuspendLayout();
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
            this._topTable.Controls.Add(this._line, 0, 1);
            this._topTable.Controls.Add(this._rightActionLayout, 2, 0);
            this._topTable.Controls.Add(this._leftActionLayout, 0, 0);
            this._topTable.LineColor = System.Drawing.Color.Empty;
            this._topTable.LineWidth = 0F;
            this._topTable.Name = "_topTable";
            // 
            // _line
            // 
            resources.ApplyResources(this._line, "_line");
            this._topTable.SetColumnSpan(this._line, 3);
            this._line.LineWidth = 1;
            this._line.Name = "_line";
            this._line.Orientation = Garvanex.Controls.Editors.Orientation.Vertical;
            // 
            // _rightActionLayout
            // 
            resources.ApplyResources(this._rightActionLayout, "_rightActionLayout");
            this._rightActionLayout.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.DataGridFlowPanel;
            this._rightActionLayout.Name = "_rightActionLayout";
            // 
            // _leftActionLayout
            // 
            resources.ApplyResources(this._leftActionLayout, "_leftActionLayout");
            this._leftActionLayout.Controls.Add(this._caption);
            this._leftActionLayout.Controls.Add(this._selectMessage);
            this._leftActionLayout.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.DataGridFlowPanel;
            this._leftActionLayout.Name = "_leftActionLayout";
            // 
            // _caption
            // 
            resources.ApplyResources(this._caption, "_caption");
            this._caption.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.DefaultLabel;
            this._caption.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.DefaultLabelStyleController;
            this._caption.Name = "_caption";
            // 
            // _selectMessage
            // 
            resources.ApplyResources(this._selectMessage, "_selectMessage");
            this._selectMessage.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.DefaultSimpleButton;
            this._selectMessage.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.DefaultSimpleButtonStyleController;
            this._selectMessage.Name = "_selectMessage";
            // 
            // _tree
            // 
            resources.ApplyResources(this._tree, "_tree");
            this._tree.Name = "_tree";
            // 
            // XmlTableView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._tree);
            this.Controls.Add(this._topTable);
            this.Name = "XmlTableView";
            this._topTable.ResumeLayout(false);
            this._topTable.PerformLayout();
            this._leftActionLayout.ResumeLayout(false);
            this._leftActionLayout.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel Panel;
        private XmlTreeListView _tree;
        protected Garvanex.Controls.Layouts.CscTableLayoutPanel _topTable;
        protected Garvanex.Controls.UserControls.CscLine _line;
        protected Garvanex.Controls.Layouts.CscFlowLayoutPanel _rightActionLayout;
        protected Garvanex.Controls.Layouts.CscFlowLayoutPanel _leftActionLayout;
        protected Garvanex.Controls.Controls.CscLabel _caption;
        private CscSimpleButton _selectMessage;
    }
}
