namespace Garvanex.Shell.Views.DetailViews.Action
{
    partial class ModbusClientActionDetailView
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ModbusClientActionDetailView));
            this.Scrollable = new Garvanex.Controls.Controls.CscScrollableControl();
            this.Panel = new Garvanex.Controls.Controls.CscPanel();
            this.Table = new Garvanex.Controls.Layouts.CscTableLayoutPanel();
            this._value = new Garvanex.Controls.UserControls.CscTextBox();
            this._address = new Garvanex.Controls.UserControls.CscTextBox();
            this._target = new Garvanex.Controls.UserControls.CscIconEditBox();
            this._title = new Garvanex.Controls.UserControls.CscTextBox();
            this._actionType = new Garvanex.Controls.UserControls.CscIconEditBox();
            this._dataModel = new Garvanex.Controls.UserControls.CscLookupEditBox();
            this._size = new Garvanex.Controls.UserControls.CscLookupEditBox();
            this.Scrollable.Panel.SuspendLayout();
            this.Scrollable.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Panel)).BeginInit();
            this.Panel.SuspendLayout();
            this.Table.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._value.TextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._address.TextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._target.IconTextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._title.TextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._actionType.IconTextEditProperties)).BeginInit();
            this.SuspendLayout();
            // 
            // Scrollable
            // 
            this.Scrollable.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.Scrollable, "Scrollable");
            this.Scrollable.Name = "Scrollable";
            // 
            // Scrollable.Panel
            // 
            this.Scrollable.Panel.Controls.Add(this.Panel);
            // 
            // Panel
            // 
            resources.ApplyResources(this.Panel, "Panel");
            this.Panel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.Panel.ContentImageOffset = new System.Drawing.Point(0, 0);
            this.Panel.Controls.Add(this.Table);
            this.Panel.Name = "Panel";
            // 
            // Table
            // 
            resources.ApplyResources(this.Table, "Table");
            this.Table.Controls.Add(this._size, 0, 5);
            this.Table.Controls.Add(this._dataModel, 0, 4);
            this.Table.Controls.Add(this._value, 0, 6);
            this.Table.Controls.Add(this._address, 0, 3);
            this.Table.Controls.Add(this._target, 0, 2);
            this.Table.Controls.Add(this._title, 0, 1);
            this.Table.Controls.Add(this._actionType, 0, 0);
            this.Table.LineColor = System.Drawing.Color.Empty;
            this.Table.LineWidth = 0F;
            this.Table.Name = "Table";
            // 
            // _value
            // 
            resources.ApplyResources(this._value, "_value");
            this._value.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._value.Name = "_value";
            // 
            // _address
            // 
            resources.ApplyResources(this._address, "_address");
            this._address.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._address.Name = "_address";
            // 
            // _target
            // 
            resources.ApplyResources(this._target, "_target");
            this._target.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._target.IconTextEditButtonMaximumSize = new System.Drawing.Size(0, 0);
            this._target.IconTextEditProperties.Image = null;
            this._target.IconTextEditProperties.ImageHorizontalAlignment = Garvanex.Controls.Editors.CustomIconTextEdit.ImageHorizontalAlignment.Left;
            this._target.IconTextEditProperties.ReadOnly = true;
            this._target.IsButtonVisible = true;
            this._target.Name = "_target";
            // 
            // _title
            // 
            resources.ApplyResources(this._title, "_title");
            this._title.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._title.Name = "_title";
            // 
            // _actionType
            // 
            resources.ApplyResources(this._actionType, "_actionType");
            this._actionType.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._actionType.IconTextEditButtonMaximumSize = new System.Drawing.Size(0, 0);
            this._actionType.IconTextEditProperties.Image = null;
            this._actionType.IconTextEditProperties.ImageHorizontalAlignment = Garvanex.Controls.Editors.CustomIconTextEdit.ImageHorizontalAlignment.Left;
            this._actionType.IconTextEditProperties.ReadOnly = true;
            this._actionType.IsButtonVisible = true;
            this._actionType.Name = "_actionType";
            // 
            // _dataModel
            // 
            resources.ApplyResources(this._dataModel, "_dataModel");
            this._dataModel.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._dataModel.Name = "_dataModel";
            // 
            // _size
            // 
            resources.ApplyResources(this._size, "_size");
            this._size.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._size.Name = "_size";
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.Scrollable);
            this.Name = "ModbusClientActionDetailView";
            this.Scrollable.Panel.ResumeLayout(false);
            this.Scrollable.Panel.PerformLayout();
            this.Scrollable.ResumeLayout(false);
            this.Scrollable.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Panel)).EndInit();
            this.Panel.ResumeLayout(false);
            this.Panel.PerformLayout();
            this.Table.ResumeLayout(false);
            this.Table.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._value.TextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._address.TextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._target.IconTextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._title.TextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._actionType.IconTextEditProperties)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private Garvanex.Controls.Controls.CscScrollableControl Scrollable;
        private Garvanex.Controls.Controls.CscPanel Panel;
        private Garvanex.Controls.Layouts.CscTableLayoutPanel Table;
        private Garvanex.Controls.UserControls.CscTextBox _title;
        protected Garvanex.Controls.UserControls.CscIconEditBox _actionType;
        private Garvanex.Controls.UserControls.CscIconEditBox _target;
        private Garvanex.Controls.UserControls.CscTextBox _address;
        private Garvanex.Controls.UserControls.CscTextBox _value;
        private Garvanex.Controls.UserControls.CscLookupEditBox _dataModel;
        private Garvanex.Controls.UserControls.CscLookupEditBox _size;

    }
}
