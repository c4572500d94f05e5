using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Helpers;
using Garvanex.Controls.Layouts;
using Garvanex.Shell.Properties;
using Csc.Infrastructure;
using Garvanex.Shell.Helpers;

namespace Garvanex.Shell.Views.DetailViews.Channel
{
    public partial class FileBasedReplicationConfigurationView
    {
        private IContainer components = null;
        private CscTableLayoutPanel _table;
        private Garvanex.Controls.UserControls.CscTextBox _replicationOffsetDays;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(FileBasedReplicationConfigurationView));
            _table = new CscTableLayoutPanel();
            _replicationOffsetDays = new Garvanex.Controls.UserControls.CscTextBox();
            _table.SuspendLayout();
            ((ISupportInitialize)_replicationOffsetDays.TextEditProperties).BeginInit();
            SuspendLayout();
            // 
            // _table
            // 
            resources.ApplyResources(_table, "_table");
            _table.Controls.Add(_replicationOffsetDays, 0, 0);
            _table.LineColor = Color.Empty;
            _table.LineWidth = 0F;
            _table.Name = "_table";
            // 
            // _replicationOffsetDays
            // 
            resources.ApplyResources(_replicationOffsetDays, "_replicationOffsetDays");
            _replicationOffsetDays.EditMaximumSize = new Size(380, 0);
            _replicationOffsetDays.Name = "_replicationOffsetDays";
            // 
            // FileBasedReplicationConfigurationView
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(_table);
            Name = "FileBasedReplicationConfigurationView";
            _table.ResumeLayout(false);
            _table.PerformLayout();
            ((ISupportInitialize)_replicationOffsetDays.TextEditProperties).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
