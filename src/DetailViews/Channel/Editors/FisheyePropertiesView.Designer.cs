namespace Garvanex.Shell.Views.DetailViews.Channel.Editors
{
    partial class FisheyePropertiesView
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

        #region Windows Form Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FisheyePropertiesView));
            this._header = new Garvanex.Controls.UserControls.CscViewHeaderControl();
            this._scrollable = new Garvanex.Controls.Controls.CscScrollableControl();
            this._table = new Garvanex.Controls.Layouts.CscTableLayoutPanel();
            this._mountType = new Garvanex.Controls.UserControls.CscLookupEditBox();
            this._y = new Garvanex.Controls.UserControls.CscTextBox();
            this._diameter = new Garvanex.Controls.UserControls.CscTextBox();
            this._x = new Garvanex.Controls.UserControls.CscTextBox();
            this._scrollable.SuspendLayout();
            this._table.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._y.TextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._diameter.TextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._x.TextEditProperties)).BeginInit();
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
            // _scrollable
            // 
            this._scrollable.Control = this._table;
            this._scrollable.ControlDockStyle = System.Windows.Forms.DockStyle.Top;
            this._scrollable.Panel.Controls.Add(this._table);
            resources.ApplyResources(this._scrollable, "_scrollable");
            this._scrollable.Name = "_scrollable";
            this._scrollable.TabStop = false;
            // 
            // _table
            // 
            resources.ApplyResources(this._table, "_table");
            this._table.Controls.Add(this._mountType, 0, 3);
            this._table.Controls.Add(this._y, 0, 2);
            this._table.Controls.Add(this._diameter, 0, 0);
            this._table.Controls.Add(this._x, 0, 1);
            this._table.Name = "_table";
            // 
            // _mountType
            // 
            resources.ApplyResources(this._mountType, "_mountType");
            this._mountType.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._mountType.Name = "_mountType";
            // 
            // _y
            // 
            resources.ApplyResources(this._y, "_y");
            this._y.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._y.Name = "_y";
            this._y.TextEditProperties.ValidateOnEnterKey = true;
            // 
            // _diameter
            // 
            resources.ApplyResources(this._diameter, "_diameter");
            this._diameter.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._diameter.Name = "_diameter";
            this._diameter.TextEditProperties.ValidateOnEnterKey = true;
            // 
            // _x
            // 
            resources.ApplyResources(this._x, "_x");
            this._x.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._x.Name = "_x";
            this._x.TextEditProperties.ValidateOnEnterKey = true;
            // 
            // this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._scrollable);
            this.Controls.Add(this._header);
            this.Name = "FisheyePropertiesView";
            this._scrollable.ResumeLayout(false);
            this._scrollable.PerformLayout();
            this._table.ResumeLayout(false);
            this._table.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._y.TextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._diameter.TextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._x.TextEditProperties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private Garvanex.Controls.Controls.CscScrollableControl _scrollable;
        private Garvanex.Controls.Layouts.CscTableLayoutPanel _table;
        public Garvanex.Controls.UserControls.CscLookupEditBox _mountType;
        private Garvanex.Controls.UserControls.CscTextBox _y;
        private Garvanex.Controls.UserControls.CscTextBox _diameter;
        private Garvanex.Controls.UserControls.CscTextBox _x;
        private Garvanex.Controls.UserControls.CscViewHeaderControl _header;
    }
}
