using Garvanex.Controls.Editors;
using Garvanex.Controls.Layouts;
using System.Windows.Forms;

namespace Garvanex.Shell.Views.DetailViews.ScheduledPermission
{
    partial class ScheduledPermissionDetailView
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private CscTableLayoutPanel _table;
        private Controls.UserControls.CscCheckBox _autoDelete;
        private Controls.UserControls.CscDateTime1 _dateTimeTo;
        private Controls.UserControls.CscDateTime1 _dateTimeFrom;
        private Controls.UserControls.CscIconEditBox _recipientId;
        private Controls.UserControls.CscIconEditBox _resourceId;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ScheduledPermissionDetailView));
            this._table = new Garvanex.Controls.Layouts.CscTableLayoutPanel();
            this._autoDelete = new Garvanex.Controls.UserControls.CscCheckBox();
            this._dateTimeTo = new Garvanex.Controls.UserControls.CscDateTime1();
            this._dateTimeFrom = new Garvanex.Controls.UserControls.CscDateTime1();
            this._recipientId = new Garvanex.Controls.UserControls.CscIconEditBox();
            this._resourceId = new Garvanex.Controls.UserControls.CscIconEditBox();
            this._table.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._autoDelete.CheckEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._recipientId.IconTextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._resourceId.IconTextEditProperties)).BeginInit();
            this.SuspendLayout();
            // 
            // _table
            // 
            resources.ApplyResources(this._table, "_table");
            this._table.Controls.Add(this._autoDelete, 0, 4);
            this._table.Controls.Add(this._dateTimeTo, 0, 3);
            this._table.Controls.Add(this._dateTimeFrom, 0, 2);
            this._table.Controls.Add(this._recipientId, 0, 0);
            this._table.Controls.Add(this._resourceId, 0, 1);
            this._table.LineColor = global::System.Drawing.Color.Empty;
            this._table.LineWidth = 0F;
            this._table.Name = "_table";
            // 
            // _autoDelete
            // 
            this._autoDelete.Appearance.BackColor = ((global::System.Drawing.Color)(resources.GetObject("_autoDelete.Appearance.BackColor")));
            this._autoDelete.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this._autoDelete, "_autoDelete");
            this._autoDelete.Checked = false;
            this._autoDelete.CheckEditProperties.AutoHeight = ((bool)(resources.GetObject("_autoDelete.CheckEditProperties.AutoHeight")));
            this._autoDelete.CheckEditProperties.AutoWidth = true;
            this._autoDelete.CheckEditProperties.Caption = resources.GetString("_autoDelete.CheckEditProperties.Caption");
            this._autoDelete.CheckEditProperties.FullFocusRect = true;
            this._autoDelete.CheckStyle = global::DevExpress.XtraEditors.Controls.CheckStyles.Default;
            this._autoDelete.IsDescriptionVisible = true;
            this._autoDelete.Name = "_autoDelete";
            // 
            // _dateTimeTo
            // 
            resources.ApplyResources(this._dateTimeTo, "_dateTimeTo");
            this._dateTimeTo.IsDateVisible = true;
            this._dateTimeTo.Name = "_dateTimeTo";
            // 
            // _dateTimeFrom
            // 
            resources.ApplyResources(this._dateTimeFrom, "_dateTimeFrom");
            this._dateTimeFrom.IsDateVisible = true;
            this._dateTimeFrom.Name = "_dateTimeFrom";
            // 
            // _recipientId
            // 
            resources.ApplyResources(this._recipientId, "_recipientId");
            this._recipientId.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._recipientId.IconTextEditButtonMaximumSize = new System.Drawing.Size(0, 0);
            this._recipientId.IconTextEditProperties.Image = null;
            this._recipientId.IconTextEditProperties.ImageHorizontalAlignment = Garvanex.Controls.Editors.CustomIconTextEdit.ImageHorizontalAlignment.Left;
            this._recipientId.IconTextEditProperties.ReadOnly = true;
            this._recipientId.IsButtonVisible = true;
            this._recipientId.Name = "_recipientId";
            // 
            // _resourceId
            // 
            resources.ApplyResources(this._resourceId, "_resourceId");
            this._resourceId.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._resourceId.IconTextEditButtonMaximumSize = new System.Drawing.Size(0, 0);
            this._resourceId.IconTextEditProperties.Image = null;
            this._resourceId.IconTextEditProperties.ImageHorizontalAlignment = Garvanex.Controls.Editors.CustomIconTextEdit.ImageHorizontalAlignment.Left;
            this._resourceId.IconTextEditProperties.ReadOnly = true;
            this._resourceId.IsButtonVisible = true;
            this._resourceId.Name = "_resourceId";
            // 
            // ScheduledPermissionDetailView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._table);
            this.Name = "ScheduledPermissionDetailView";
            this._table.ResumeLayout(false);
            this._table.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._autoDelete.CheckEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._recipientId.IconTextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._resourceId.IconTextEditProperties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
