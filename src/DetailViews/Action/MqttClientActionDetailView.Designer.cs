using Garvanex.Controls.Editors.CustomIconTextEdit;
using Garvanex.Controls.UserControls;

namespace Garvanex.Shell.Views.DetailViews.Action {
    public partial class MqttClientActionDetailView {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing"><c>true</c> if managed resources should be disposed; otherwise, <c>false</c>.</param>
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
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MqttClientActionDetailView));
            this.Scrollable = new Garvanex.Controls.Controls.CscScrollableControl();
            this.Panel = new Garvanex.Controls.Controls.CscPanel();
            this.Table = new Garvanex.Controls.Layouts.CscTableLayoutPanel();
            this._qoS = new Garvanex.Controls.UserControls.CscLookupEditBox();
            this._target = new Garvanex.Controls.UserControls.CscIconEditBox();
            this._text = new Garvanex.Controls.UserControls.CscMemoBox();
            this._topic = new Garvanex.Controls.UserControls.CscTextBox();
            this._title = new Garvanex.Controls.UserControls.CscTextBox();
            this._actionType = new Garvanex.Controls.UserControls.CscIconEditBox();
            this.Scrollable.Panel.SuspendLayout();
            this.Scrollable.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Panel)).BeginInit();
            this.Panel.SuspendLayout();
            this.Table.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._target.IconTextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._text.MemoEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._topic.TextEditProperties)).BeginInit();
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
            this.Table.Controls.Add(this._qoS, 0, 5);
            this.Table.Controls.Add(this._target, 0, 2);
            this.Table.Controls.Add(this._text, 0, 4);
            this.Table.Controls.Add(this._topic, 0, 3);
            this.Table.Controls.Add(this._title, 0, 1);
            this.Table.Controls.Add(this._actionType, 0, 0);
            this.Table.Name = "Table";
            // 
            // _qoS
            // 
            resources.ApplyResources(this._qoS, "_qoS");
            this._qoS.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._qoS.Name = "_qoS";
            // 
            // _target
            // 
            resources.ApplyResources(this._target, "_target");
            this._target.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._target.IconTextEditButtonMaximumSize = new System.Drawing.Size(0, 0);
            // 
            // _target.IconTextEditProperties
            // 
            this._target.IconTextEditProperties.Image = null;
            this._target.IconTextEditProperties.ImageHorizontalAlignment = Garvanex.Controls.Editors.CustomIconTextEdit.ImageHorizontalAlignment.Left;
            this._target.IconTextEditProperties.ReadOnly = true;
            this._target.IsButtonVisible = true;
            this._target.Name = "_target";
            // 
            // _text
            // 
            resources.ApplyResources(this._text, "_text");
            this._text.EditMaximumSize = new System.Drawing.Size(0, 0);
            // 
            // _text.MemoEditProperties
            // 
            this._text.MemoEditProperties.PreferredHeightLinesCount = 2;
            this._text.Name = "_text";
            // 
            // _topic
            // 
            resources.ApplyResources(this._topic, "_topic");
            this._topic.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._topic.Name = "_topic";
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
            // 
            // _actionType.IconTextEditProperties
            // 
            this._actionType.IconTextEditProperties.Image = null;
            this._actionType.IconTextEditProperties.ImageHorizontalAlignment = Garvanex.Controls.Editors.CustomIconTextEdit.ImageHorizontalAlignment.Left;
            this._actionType.IconTextEditProperties.ReadOnly = true;
            this._actionType.IsButtonVisible = true;
            this._actionType.Name = "_actionType";
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.Scrollable);
            this.Name = "MqttClientActionDetailView";
            this.Scrollable.Panel.ResumeLayout(false);
            this.Scrollable.Panel.PerformLayout();
            this.Scrollable.ResumeLayout(false);
            this.Scrollable.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Panel)).EndInit();
            this.Panel.ResumeLayout(false);
            this.Panel.PerformLayout();
            this.Table.ResumeLayout(false);
            this.Table.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._target.IconTextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._text.MemoEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._topic.TextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._title.TextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._actionType.IconTextEditProperties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Garvanex.Controls.Controls.CscScrollableControl Scrollable;
        private Garvanex.Controls.Controls.CscPanel Panel;
        private Garvanex.Controls.Layouts.CscTableLayoutPanel Table;
        private Garvanex.Controls.UserControls.CscTextBox _title;
        protected CscIconEditBox _actionType;
        private CscIconEditBox _target;
        private Garvanex.Controls.UserControls.CscMemoBox _text;
        private Garvanex.Controls.UserControls.CscTextBox _topic;
        private Garvanex.Controls.UserControls.CscLookupEditBox _qoS;
    }
}
