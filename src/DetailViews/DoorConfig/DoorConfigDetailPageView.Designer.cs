using System.Drawing;
using System.Windows.Forms;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Editors.CustomIconTextEdit;
using Garvanex.Controls.Layouts;
using Garvanex.Controls.UserControls;
using Csc.Resources;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using ImageHelper = Garvanex.Shell.Helpers.ImageHelper;

namespace Garvanex.Shell.Views.DetailViews.DoorConfig
{
    partial class DoorConfigDetailPageView
    {
        #region Fields

        private CscScrollableControl _container = null;
        private CscTableLayoutPanel _table;
        private CscTextBox _title;
        private CscIconEditBox _accessControlId;

        /// <summary>
        ///     Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        public CscViewHeaderControl Header;
        private CscIconEditBox _systemId;
        private CscIconEditBox _channelId;

        #endregion

        #region Methods

        /// <summary>
        ///     Clean up any resources being used.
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
        ///     Required method for Designer support - do not modify
        ///     the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(DoorConfigDetailPageView));
            this.Header = new CscViewHeaderControl();
            this._container = new CscScrollableControl();
            this._table = new CscTableLayoutPanel();
            this._channelId = new CscIconEditBox();
            this._systemId = new CscIconEditBox();
            this._accessControlId = new CscIconEditBox();
            this._title = new CscTextBox();
            this._container.Panel.SuspendLayout();
            this._container.SuspendLayout();
            this._table.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._channelId.IconTextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._systemId.IconTextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._accessControlId.IconTextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._title.TextEditProperties)).BeginInit();
            this.SuspendLayout();
            // 
            // Header
            // 
            resources.ApplyResources(this.Header, "Header");
            resources.ApplyResources(this.Header.ControlPanel, "Header.Panel");
            this.Header.ControlPanel.Name = "Panel";
            this.Header.DrawLine = true;
            this.Header.HeaderMode = CscViewHeaderControl.ViewHeaderControlMode.Detail;
            this.Header.IsFormHeader = true;
            this.Header.Name = "Header";
            // 
            // _container
            // 
            this._container.BackColor = System.Drawing.Color.Transparent;
            this._container.ControlDockStyle = DockStyle.Top;
            resources.ApplyResources(this._container, "_container");
            this._container.Name = "_container";
            // 
            // _container.Panel
            // 
            this._container.Panel.Controls.Add(this._table);
            this._container.Panel.Controls.Add(this.Header);
            // 
            // _table
            // 
            resources.ApplyResources(this._table, "_table");
            this._table.BackColor = System.Drawing.Color.Transparent;
            this._table.Controls.Add(this._channelId, 0, 3);
            this._table.Controls.Add(this._systemId, 0, 2);
            this._table.Controls.Add(this._accessControlId, 0, 1);
            this._table.Controls.Add(this._title, 0, 0);
            this._table.LineColor = System.Drawing.Color.Empty;
            this._table.LineWidth = 0F;
            this._table.Name = "_table";
            // 
            // _channelId
            // 
            resources.ApplyResources(this._channelId, "_channelId");
            this._channelId.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._channelId.IconTextEditButtonMaximumSize = new System.Drawing.Size(0, 0);
            this._channelId.IconTextEditProperties.Image = null;
            this._channelId.IconTextEditProperties.ImageHorizontalAlignment = ImageHorizontalAlignment.Right;
            this._channelId.IconTextEditProperties.ReadOnly = true;
            this._channelId.IsButtonVisible = true;
            this._channelId.Name = "_channelId";
            // 
            // _systemId
            // 
            resources.ApplyResources(this._systemId, "_systemId");
            this._systemId.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._systemId.IconTextEditButtonMaximumSize = new System.Drawing.Size(0, 0);
            this._systemId.IconTextEditProperties.Image = null;
            this._systemId.IconTextEditProperties.ImageHorizontalAlignment = ImageHorizontalAlignment.Right;
            this._systemId.IconTextEditProperties.ReadOnly = true;
            this._systemId.IsButtonVisible = true;
            this._systemId.Name = "_systemId";
            // 
            // _accessControlId
            // 
            resources.ApplyResources(this._accessControlId, "_accessControlId");
            this._accessControlId.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._accessControlId.IconTextEditButtonMaximumSize = new System.Drawing.Size(0, 0);
            this._accessControlId.IconTextEditProperties.Image = null;
            this._accessControlId.IconTextEditProperties.ImageHorizontalAlignment = ImageHorizontalAlignment.Right;
            this._accessControlId.IconTextEditProperties.ReadOnly = true;
            this._accessControlId.IsButtonVisible = true;
            this._accessControlId.Name = "_accessControlId";
            // 
            // _title
            // 
            resources.ApplyResources(this._title, "_title");
            this._title.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._title.Name = "_title";
            // 
            // DoorConfigDetailPageView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this._container);
            this.Name = "DoorConfigDetailPageView";
            this._container.Panel.ResumeLayout(false);
            this._container.Panel.PerformLayout();
            this._container.ResumeLayout(false);
            this._container.PerformLayout();
            this._table.ResumeLayout(false);
            this._table.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._channelId.IconTextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._systemId.IconTextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._accessControlId.IconTextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._title.TextEditProperties)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        #endregion
    }
}
