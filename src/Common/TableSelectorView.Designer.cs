namespace Garvanex.Shell.Views.Common
{
    partial class TableSelectorView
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TableSelectorView));
            this._header = new Garvanex.Controls.UserControls.CscTableHeaderControl();
            this._footer = new Garvanex.Controls.UserControls.CscViewFooterControl();
            this._footerTable = new Garvanex.Controls.Layouts.CscTableLayoutPanel();
            this._rightActionLayout = new Garvanex.Controls.Layouts.CscFlowLayoutPanel();
            this._ok = new Garvanex.Controls.Controls.CscSimpleButton();
            this._cancel = new Garvanex.Controls.Controls.CscSimpleButton();
            this._leftActionLayout = new Garvanex.Controls.Layouts.CscFlowLayoutPanel();
            this.Panel = new System.Windows.Forms.Panel();
            this._footer.Panel.SuspendLayout();
            this._footer.SuspendLayout();
            this._footerTable.SuspendLayout();
            this._rightActionLayout.SuspendLayout();
            this.SuspendLayout();
            // 
            // _header
            // 
            resources.ApplyResources(this._header, "_header");
            // 
            // _header.Panel
            // 
            resources.ApplyResources(this._header.ControlPanel, "_header.Panel");
            this._header.ControlPanel.Name = "Panel";
            this._header.HeaderOptions.Text = "Items";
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
            this._rightActionLayout.Controls.Add(this._ok);
            this._rightActionLayout.Controls.Add(this._cancel);
            this._rightActionLayout.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.DialogButtonPanel;
            this._rightActionLayout.Name = "_rightActionLayout";
            // 
            // _ok
            // 
            resources.ApplyResources(this._ok, "_ok");
            this._ok.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.DialogButton;
            this._ok.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.DialogButton;
            this._ok.Name = "_ok";
            // 
            // _cancel
            // 
            resources.ApplyResources(this._cancel, "_cancel");
            this._cancel.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.DialogButton;
            this._cancel.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.DialogButton;
            this._cancel.Name = "_cancel";
            // 
            // _leftActionLayout
            // 
            resources.ApplyResources(this._leftActionLayout, "_leftActionLayout");
            this._leftActionLayout.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Transparent;
            this._leftActionLayout.Name = "_leftActionLayout";
            // 
            // Panel
            // 
            resources.ApplyResources(this.Panel, "Panel");
            this.Panel.Name = "Panel";
            // 
            // TableSelectorView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._footer);
            this.Controls.Add(this._header);
            this.Name = "TableSelectorView";
            this._footer.Panel.ResumeLayout(false);
            this._footer.Panel.PerformLayout();
            this._footer.ResumeLayout(false);
            this._footer.PerformLayout();
            this._footerTable.ResumeLayout(false);
            this._footerTable.PerformLayout();
            this._rightActionLayout.ResumeLayout(false);
            this._rightActionLayout.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        protected Garvanex.Controls.UserControls.CscTableHeaderControl _header;
        private Garvanex.Controls.UserControls.CscViewFooterControl _footer;
        protected Garvanex.Controls.Layouts.CscTableLayoutPanel _footerTable;
        protected Garvanex.Controls.Layouts.CscFlowLayoutPanel _rightActionLayout;
        protected Garvanex.Controls.Controls.CscSimpleButton _ok;
        protected Garvanex.Controls.Controls.CscSimpleButton _cancel;
        protected Garvanex.Controls.Layouts.CscFlowLayoutPanel _leftActionLayout;
        protected System.Windows.Forms.Panel Panel;
    }
}
