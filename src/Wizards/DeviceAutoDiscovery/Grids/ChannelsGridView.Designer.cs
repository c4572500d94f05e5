using Garvanex.Controls;
using Garvanex.Controls.Grids.CustomGrid;

namespace Garvanex.Shell.Views.Wizards.DeviceAutoDiscovery.Grids
{
    partial class ChannelsGridView
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private CscGridControl _grid;
        private CscGridView _gridView;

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
            _grid = new CscGridControl();
            _gridView = new CscGridView();
            ((System.ComponentModel.ISupportInitialize)_grid).BeginInit();
            ((System.ComponentModel.ISupportInitialize)_gridView).BeginInit();
            SuspendLayout();
            // 
            // _grid
            // 
            _grid.Dock = System.Windows.Forms.DockStyle.Fill;
            _grid.Location = new System.Drawing.Point(0, 0);
            _grid.MainView = _gridView;
            _grid.Name = "_grid";
            _grid.Size = new System.Drawing.Size(721, 364);
            _grid.TabIndex = 0;
            _grid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { _gridView });
            // 
            // _gridView
            // 
            _gridView.AllowGroupSelectionWhenNoChildrenSelected = false;
            _gridView.GridControl = _grid;
            _gridView.HotTrackBackColor = System.Drawing.Color.Empty;
            _gridView.IsAllGroupSelectedOnGroupClick = false;
            _gridView.IsGroupHotTrackEnabled = true;
            _gridView.IsHotTrackEnabled = true;
            _gridView.MinRowHeight = 0;
            _gridView.Name = "_gridView";
            // 
            // ChannelsGridView
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(_grid);
            Name = "ChannelsGridView";
            Size = new System.Drawing.Size(721, 364);
            ((System.ComponentModel.ISupportInitialize)_grid).EndInit();
            ((System.ComponentModel.ISupportInitialize)_gridView).EndInit();
            ResumeLayout(false);
        }

        #endregion
    }
}
