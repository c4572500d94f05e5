namespace Garvanex.Shell.Views.DetailViews.GsmModem.CustomCommands
{
    partial class CustomCommandListView
    {
        #region Component Designer generated code

        /// <summary>
        /// Variable nécessaire au concepteur.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null)) {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }


        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this._header = new Garvanex.Controls.UserControls.CscTableHeaderControl();
            this._splitter = new Garvanex.Controls.Controls.CscSplitterControl();
            this._editorHolder = new Csc.Views.PlaceHolderView();
            this._table = new Garvanex.Shell.Views.DetailViews.GsmModem.CustomCommands.Items.CustomCommandListTableView();
            this.SuspendLayout();
            // 
            // _header
            // 
            this._header.AutoSize = true;
            this._header.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            // 
            // _header.ControlPanel
            // 
            this._header.ControlPanel.AutoSize = true;
            this._header.ControlPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._header.ControlPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this._header.ControlPanel.Location = new System.Drawing.Point(0, 0);
            this._header.ControlPanel.Margin = new System.Windows.Forms.Padding(0);
            this._header.ControlPanel.MinimumSize = new System.Drawing.Size(10, 0);
            this._header.ControlPanel.Name = "Panel";
            this._header.ControlPanel.Size = new System.Drawing.Size(10, 30);
            this._header.ControlPanel.TabIndex = 17;
            this._header.Dock = System.Windows.Forms.DockStyle.Top;
            this._header.HeaderMode = Garvanex.Controls.UserControls.CscViewHeaderControl.ViewHeaderControlMode.Mode3;
            this._header.HeaderOptions.HeaderMode = Garvanex.Controls.UserControls.CscViewHeaderControl.ViewHeaderControlMode.Mode3;
            this._header.HeaderOptions.Text = "Commands";
            this._header.IsButtonPanelVisible = false;
            this._header.Location = new System.Drawing.Point(0, 0);
            this._header.Margin = new System.Windows.Forms.Padding(0);
            this._header.Name = "_header";
            this._header.Size = new System.Drawing.Size(800, 50);
            this._header.TabIndex = 0;
            this._header.Text = "Commands";
            // 
            // _splitter
            // 
            this._splitter.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._splitter.Location = new System.Drawing.Point(300, 50);
            this._splitter.Name = "_splitter";
            this._splitter.Size = new System.Drawing.Size(1, 550);
            this._splitter.TabIndex = 2;
            this._splitter.TabStop = false;
            // 
            // _editorHolder
            // 
            this._editorHolder.Dock = System.Windows.Forms.DockStyle.Left;
            this._editorHolder.Location = new System.Drawing.Point(0, 50);
            this._editorHolder.Margin = new System.Windows.Forms.Padding(0);
            this._editorHolder.Name = "_editorHolder";
            this._editorHolder.Size = new System.Drawing.Size(300, 550);
            this._editorHolder.TabIndex = 1;
            // 
            // _table
            // 
            this._table.Dock = System.Windows.Forms.DockStyle.Fill;
            this._table.Location = new System.Drawing.Point(301, 50);
            this._table.Name = "_table";
            this._table.Size = new System.Drawing.Size(499, 550);
            this._table.TabIndex = 2;
            // 
            // CustomCommandListView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._table);
            this.Controls.Add(this._splitter);
            this.Controls.Add(this._editorHolder);
            this.Controls.Add(this._header);
            this.Name = "CustomCommandListView";
            this.Size = new System.Drawing.Size(800, 600);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Controls.UserControls.CscTableHeaderControl _header;
        private Garvanex.Controls.Controls.CscSplitterControl _splitter;
        private Csc.Views.PlaceHolderView _editorHolder;
        private Items.CustomCommandListTableView _table;
    }
}
