using System.ComponentModel;
using System.Windows.Forms;

using Garvanex.Controls.Controls;
using Garvanex.Controls.UserControls;
using Garvanex.Controls.Layouts;
using Garvanex.Controls.Helpers;
using Garvanex.Controls.Helpers.StyleControllers;

using DevExpress.XtraEditors;

namespace Garvanex.Shell.Views.DetailViews.Channel.OnvifMessages.Messages
{
    partial class MessagesDialogView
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MessagesDialogView));
            this._header = new Garvanex.Controls.UserControls.CscTableHeaderControl();
            this._footer = new Garvanex.Controls.UserControls.CscViewFooterControl();
            this._footerTable = new Garvanex.Controls.Layouts.CscTableLayoutPanel();
            this._rightActionLayout = new Garvanex.Controls.Layouts.CscFlowLayoutPanel();
            this._close = new Garvanex.Controls.Controls.CscSimpleButton();
            this._leftActionLayout = new Garvanex.Controls.Layouts.CscFlowLayoutPanel();
            this._new = new Garvanex.Controls.Controls.CscDropDownButton();
            this.Panel = new System.Windows.Forms.Panel();
            this._tree = new TestMessagesTreeListView();
            this._footer.Panel.SuspendLayout();
            this._footer.SuspendLayout();
            this._footerTable.SuspendLayout();
            this._rightActionLayout.SuspendLayout();
            this._leftActionLayout.SuspendLayout();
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
            this._header.HeaderOptions.Text = "Messages";
            this._header.IsButtonPanelVisible = false;
            this._header.Name = "_header";
            // 
            // _footer
            // 
            resources.ApplyResources(this._footer, "_footer");
            this._footer.Name = "_footer";
            // 
            // _footer.Panel
            // 
            resources.ApplyResources(this._footer.Panel, "_footer.Panel");
            this._footer.Panel.BackColor = System.Drawing.Color.WhiteSmoke;
            this._footer.Panel.Controls.Add(this._footerTable);
            this._footer.Panel.Name = "Panel";
            // 
            // _footerTable
            // 
            resources.ApplyResources(this._footerTable, "_footerTable");
            this._footerTable.Controls.Add(this._rightActionLayout, 2, 0);
            this._footerTable.Controls.Add(this._leftActionLayout, 0, 0);
            this._footerTable.LineColor = System.Drawing.Color.Empty;
            this._footerTable.LineWidth = 0F;
            this._footerTable.Name = "_footerTable";
            // 
            // _rightActionLayout
            // 
            resources.ApplyResources(this._rightActionLayout, "_rightActionLayout");
            this._rightActionLayout.Controls.Add(this._close);
            this._rightActionLayout.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Cancel;
            this._rightActionLayout.Name = "_rightActionLayout";
            // 
            // _close
            // 
            resources.ApplyResources(this._close, "_close");
            this._close.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Cancel;
            this._close.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.SelfManaged;
            this._close.Name = "_close";
            // 
            // _leftActionLayout
            // 
            resources.ApplyResources(this._leftActionLayout, "_leftActionLayout");
            this._leftActionLayout.Controls.Add(this._new);
            this._leftActionLayout.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Cancel;
            this._leftActionLayout.Name = "_leftActionLayout";
            // 
            // _new
            // 
            resources.ApplyResources(this._new, "_new");
            this._new.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.SecondaryAction;
            this._new.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.SelfManaged;
            this._new.DropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Hide;
            this._new.Image = ((System.Drawing.Image)(resources.GetObject("_new.Image")));
            this._new.Name = "_new";
            // 
            // Panel
            // 
            resources.ApplyResources(this.Panel, "Panel");
            this.Panel.Name = "Panel";
            // 
            // _tree
            // 
            resources.ApplyResources(this._tree, "_tree");
            this._tree.Name = "_tree";
            // 
            // MessagesDialogView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._tree);
            this.Controls.Add(this._footer);
            this.Controls.Add(this._header);
            this.Name = "MessagesDialogView";
            this._footer.Panel.ResumeLayout(false);
            this._footer.Panel.PerformLayout();
            this._footer.ResumeLayout(false);
            this._footer.PerformLayout();
            this._footerTable.ResumeLayout(false);
            this._footerTable.PerformLayout();
            this._rightActionLayout.ResumeLayout(false);
            this._rightActionLayout.PerformLayout();
            this._leftActionLayout.ResumeLayout(false);
            this._leftActionLayout.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private TestMessagesTreeListView _tree;
        private CscTableHeaderControl _header;
        private System.Windows.Forms.Panel Panel;
        private CscViewFooterControl _footer;
        protected CscTableLayoutPanel _footerTable;
        protected CscFlowLayoutPanel _rightActionLayout;
        private CscSimpleButton _close;
        protected CscFlowLayoutPanel _leftActionLayout;
        private CscDropDownButton _new;
    }
}
