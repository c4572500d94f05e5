using Garvanex.Controls.Controls;
using Garvanex.Controls.UserControls;
using System.Windows.Forms;
using System.Drawing;
namespace Garvanex.Shell.Views.DetailViews.DataSourceProfile {
    partial class MappingsView {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this._header = new CscTableHeaderControl();
            this._splitter = new CscSplitterControl();
            this._editor = new MappingEditorView();
            this._table = new MappingsTableView();
            this.SuspendLayout();
            // 
            // header
            // 
            this._header.AutoSize = true;
            this._header.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this._header.ControlPanel.AutoSize = true;
            this._header.ControlPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this._header.ControlPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this._header.ControlPanel.Location = new System.Drawing.Point(0, 0);
            this._header.ControlPanel.Margin = new Padding(0);
            this._header.ControlPanel.MinimumSize = new Size(10, 0);
            this._header.ControlPanel.Name = "Panel";
            this._header.ControlPanel.Size = new System.Drawing.Size(10, 30);
            this._header.ControlPanel.TabIndex = 17;
            this._header.Dock = System.Windows.Forms.DockStyle.Top;
            this._header.HeaderMode = Garvanex.Controls.UserControls.CscViewHeaderControl.ViewHeaderControlMode.CaptionOnly;
            this._header.IsButtonPanelVisible = false;
            this._header.IsFormHeader = false;
            this._header.Location = new System.Drawing.Point(0, 0);
            this._header.Margin = new Padding(0);
            this._header.Name = "_header";
            this._header.Size = new System.Drawing.Size(851, 51);
            this._header.TabIndex = 0;
            this._header.Text = "Mappings";
            // 
            // splitter
            // 
            this._splitter.ImeMode = ImeMode.NoControl;
            this._splitter.Location = new System.Drawing.Point(342, 51);
            this._splitter.Name = "_splitter";
            this._splitter.Size = new System.Drawing.Size(1, 316);
            this._splitter.TabIndex = 2;
            this._splitter.TabStop = false;
            // 
            // editor
            // 
            this._editor.Dock = DockStyle.Left;
            this._editor.Location = new Point(0, 51);
            this._editor.Name = "_editor";
            this._editor.Size = new Size(342, 316);
            this._editor.TabIndex = 3;
            // 
            // table
            // 
            this._table.Dock = DockStyle.Fill;
            this._table.Location = new Point(343, 51);
            this._table.Name = "_table";
            this._table.Size = new Size(508, 316);
            this._table.TabIndex = 4;
            // 
            // MappingsView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this._table);
            this.Controls.Add(this._splitter);
            this.Controls.Add(this._editor);
            this.Controls.Add(this._header);
            this.Name = "MappingsView";
            this.Size = new System.Drawing.Size(851, 367);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private CscTableHeaderControl _header;
        private MappingsTableView _table;
        private MappingEditorView _editor;
        private CscSplitterControl _splitter;
    }
}
