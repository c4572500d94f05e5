using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Garvanex.Controls.Layouts;
using Garvanex.Controls.UserControls;

namespace Garvanex.Shell.Views.DetailViews.QuickAccess
{
    public partial class QuickAccessItemDetailView
    {
        private IContainer components;
        private CscTableLayoutPanel _table;
        private CscTextBox _quickAccessId;
        private CscIconEditBox _resourceId;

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
            var resources = new ComponentResourceManager(typeof(QuickAccessItemDetailView));
            _table = new CscTableLayoutPanel();
            _resourceId = new CscIconEditBox();
            _quickAccessId = new CscTextBox();
            _table.SuspendLayout();
            ((ISupportInitialize)_resourceId.IconTextEditProperties).BeginInit();
            ((ISupportInitialize)_quickAccessId.TextEditProperties).BeginInit();
            SuspendLayout();
            // 
            // _table
            // 
            resources.ApplyResources(_table, "_table");
            _table.Controls.Add(_resourceId, 0, 0);
            _table.Controls.Add(_quickAccessId, 0, 1);
            _table.LineColor = Color.Empty;
            _table.LineWidth = 0f;
            _table.Name = "_table";
            // 
            // _resourceId
            // 
            resources.ApplyResources(_resourceId, "_resourceId");
            _resourceId.EditMaximumSize = new Size(380, 0);
            _resourceId.IconTextEditButtonMaximumSize = new Size(0, 0);
            _resourceId.IconTextEditProperties.Image = null;
            _resourceId.IconTextEditProperties.ImageHorizontalAlignment = Garvanex.Controls.Editors.CustomIconTextEdit.ImageHorizontalAlignment.Left;
            _resourceId.IconTextEditProperties.ReadOnly = true;
            _resourceId.IsButtonVisible = true;
            _resourceId.Name = "_resourceId";
            // 
            // _quickAccessId
            // 
            resources.ApplyResources(_quickAccessId, "_quickAccessId");
            _quickAccessId.EditMaximumSize = new Size(380, 0);
            _quickAccessId.Name = "_quickAccessId";
            _quickAccessId.TextEditProperties.MaxLength = 32;
            // 
            // QuickAccessItemDetailView
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(_table);
            Name = "QuickAccessItemDetailView";
            _table.ResumeLayout(false);
            _table.PerformLayout();
            ((ISupportInitialize)_resourceId.IconTextEditProperties).EndInit();
            ((ISupportInitialize)_quickAccessId.TextEditProperties).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
