namespace Garvanex.Shell.Views.DetailViews.Channel.Editors
{
    partial class DefaultPropertiesView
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DefaultPropertiesView));
            this._header = new Garvanex.Controls.UserControls.CscViewHeaderControl();
            this._rightTableLayout = new Garvanex.Controls.Layouts.CscTableLayoutPanel();
            this._propertyGrid = new Garvanex.Controls.Grids.CustomPropertyGrid.CscPropertyGridControl();
            this._rightTableLayout.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._propertyGrid)).BeginInit();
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
            this._header.HeaderMode = Garvanex.Controls.UserControls.CscViewHeaderControl.ViewHeaderControlMode.Collapsed;
            this._header.IsFormHeader = false;
            this._header.Name = "_header";
            // 
            // _rightTableLayout
            // 
            resources.ApplyResources(this._rightTableLayout, "_rightTableLayout");
            this._rightTableLayout.Controls.Add(this._header, 0, 0);
            this._rightTableLayout.Controls.Add(this._propertyGrid, 0, 1);
            this._rightTableLayout.Name = "_rightTableLayout";
            // 
            // _propertyGrid
            // 
            this._propertyGrid.AutoGenerateRows = true;
            resources.ApplyResources(this._propertyGrid, "_propertyGrid");
            this._propertyGrid.Name = "_propertyGrid";
            this._propertyGrid.OptionsBehavior.PropertySort = DevExpress.XtraVerticalGrid.PropertySort.NoSort;
            this._propertyGrid.OptionsView.AutoScaleBands = true;
            this._propertyGrid.OptionsView.FixedLineWidth = 1;
            this._propertyGrid.OptionsView.MinRowAutoHeight = 32;
            this._propertyGrid.OptionsView.ShowHorzLines = false;
            this._propertyGrid.OptionsView.ShowRootCategories = false;
            this._propertyGrid.OptionsView.ShowVertLines = false;
            // 
            // this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._rightTableLayout);
            this.Name = "DefaultPropertiesView";
            this._rightTableLayout.ResumeLayout(false);
            this._rightTableLayout.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._propertyGrid)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Garvanex.Controls.Layouts.CscTableLayoutPanel _rightTableLayout;
        private Garvanex.Controls.Grids.CustomPropertyGrid.CscPropertyGridControl _propertyGrid;
        private Garvanex.Controls.UserControls.CscViewHeaderControl _header;
    }
}
