namespace Garvanex.Shell.Views.DetailViews.Report.ExternalServicesReport
{
    partial class ExternalServiceTargetsView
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExternalServiceTargetsView));
            this._footer = new Garvanex.Controls.UserControls.CscViewFooterControl();
            this._flow = new Garvanex.Controls.Layouts.CscFlowLayoutPanel();
            this._selectAll = new Garvanex.Controls.Controls.CscSimpleButton();
            this._clear = new Garvanex.Controls.Controls.CscSimpleButton();
            this._tree = new ObjectTreeListView();
            this._footer.Panel.SuspendLayout();
            this._footer.SuspendLayout();
            this._flow.SuspendLayout();
            this.SuspendLayout();
            // 
            // _footer
            // 
            resources.ApplyResources(this._footer, "_footer");
            this._footer.Name = "_footer";
            // 
            // _footer.Panel
            // 
            this._footer.Panel.BackColor = System.Drawing.Color.Transparent;
            this._footer.Panel.Controls.Add(this._flow);
            resources.ApplyResources(this._footer.Panel, "_footer.Panel");
            this._footer.Panel.Name = "Panel";
            // 
            // _flow
            // 
            resources.ApplyResources(this._flow, "_flow");
            this._flow.Controls.Add(this._selectAll);
            this._flow.Controls.Add(this._clear);
            this._flow.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.FooterPanel;
            this._flow.Name = "_flow";
            // 
            // _selectAll
            // 
            resources.ApplyResources(this._selectAll, "_selectAll");
            this._selectAll.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.CscSimpleButton;
            this._selectAll.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Info;
            this._selectAll.Name = "_selectAll";
            this._selectAll.Click += new System.EventHandler(this._selectAll_Click);
            // 
            // _clear
            // 
            resources.ApplyResources(this._clear, "_clear");
            this._clear.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.CscSimpleButton;
            this._clear.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Info;
            this._clear.Name = "_clear";
            this._clear.Click += new System.EventHandler(this._clear_Click);
            // 
            // _tree
            // 
            resources.ApplyResources(this._tree, "_tree");
            this._tree.HeaderOptions.HeaderMode = Garvanex.Controls.UserControls.CscViewHeaderControl.ViewHeaderControlMode.None;
            this._tree.HeaderOptions.IsFormHeader = false;
            this._tree.HeaderOptions.Text = "Channels";
            this._tree.Name = "_tree";
            // 
            // ExternalServiceTargetsView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._tree);
            this.Controls.Add(this._footer);
            this.Name = "ExternalServiceTargetsView";
            this._footer.Panel.ResumeLayout(false);
            this._footer.Panel.PerformLayout();
            this._footer.ResumeLayout(false);
            this._footer.PerformLayout();
            this._flow.ResumeLayout(false);
            this._flow.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private Garvanex.Controls.UserControls.CscViewFooterControl _footer;
        private Garvanex.Controls.Layouts.CscFlowLayoutPanel _flow;
        private Garvanex.Controls.Controls.CscSimpleButton _clear;
        private Garvanex.Controls.Controls.CscSimpleButton _selectAll;
        private ObjectTreeListView _tree;
    }
}
