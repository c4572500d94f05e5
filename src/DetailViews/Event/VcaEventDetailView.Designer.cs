namespace Garvanex.Shell.Views.DetailViews.Event {
    partial class VcaEventDetailView {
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VcaEventDetailView));
            Table = new Garvanex.Controls.Layouts.CscTableLayoutPanel();
            _vca = new Garvanex.Controls.UserControls.CscIconEditBox();
            _eventType = new Garvanex.Controls.UserControls.CscIconEditBox();
            _reload = new Garvanex.Controls.Controls.CscSimpleButton();
            _source = new Garvanex.Controls.UserControls.CscIconEditBox();
            _title = new Garvanex.Controls.UserControls.CscTextBox();
            Scrollable = new Garvanex.Controls.Controls.CscScrollableControl();
            Panel = new Garvanex.Controls.Controls.CscPanel();
            Table.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(_vca.IconTextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(_eventType.IconTextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(_source.IconTextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(_title.TextEditProperties)).BeginInit();
            Scrollable.Panel.SuspendLayout();
            Scrollable.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(Panel)).BeginInit();
            Panel.SuspendLayout();
            SuspendLayout();
            // 
            // Table
            // 
            resources.ApplyResources(Table, "Table");
            Table.Controls.Add(_vca, 0, 3);
            Table.Controls.Add(_eventType, 0, 0);
            Table.Controls.Add(_reload, 0, 4);
            Table.Controls.Add(_source, 0, 2);
            Table.Controls.Add(_title, 0, 1);
            Table.Name = "Table";
            // 
            // _vca
            // 
            resources.ApplyResources(_vca, "_vca");
            _vca.EditMaximumSize = new System.Drawing.Size(380, 0);
            _vca.IconTextEditButtonMaximumSize = new System.Drawing.Size(0, 0);
            _vca.IconTextEditProperties.Image = null;
            _vca.IconTextEditProperties.ImageHorizontalAlignment = Garvanex.Controls.Editors.CustomIconTextEdit.ImageHorizontalAlignment.Inherit;
            _vca.IconTextEditProperties.ReadOnly = true;
            _vca.IsButtonVisible = true;
            _vca.Name = "_vca";
            // 
            // _eventType
            // 
            resources.ApplyResources(_eventType, "_eventType");
            _eventType.EditMaximumSize = new System.Drawing.Size(380, 0);
            _eventType.IconTextEditButtonMaximumSize = new System.Drawing.Size(0, 0);
            _eventType.IconTextEditProperties.Image = null;
            _eventType.IconTextEditProperties.ImageHorizontalAlignment = Garvanex.Controls.Editors.CustomIconTextEdit.ImageHorizontalAlignment.Inherit;
            _eventType.IconTextEditProperties.ReadOnly = true;
            _eventType.IsButtonVisible = true;
            _eventType.Name = "_eventType";
            // 
            // _reload
            // 
            resources.ApplyResources(_reload, "_reload");
            _reload.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Default;
            _reload.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Button;
            _reload.Name = "_reload";
            _reload.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
            // 
            // _source
            // 
            resources.ApplyResources(_source, "_source");
            _source.EditMaximumSize = new System.Drawing.Size(380, 0);
            _source.IconTextEditButtonMaximumSize = new System.Drawing.Size(0, 0);
            _source.IconTextEditProperties.Image = null;
            _source.IconTextEditProperties.ImageHorizontalAlignment = Garvanex.Controls.Editors.CustomIconTextEdit.ImageHorizontalAlignment.Inherit;
            _source.IconTextEditProperties.ReadOnly = true;
            _source.IsButtonVisible = true;
            _source.Name = "_source";
            // 
            // _title
            // 
            resources.ApplyResources(_title, "_title");
            _title.EditMaximumSize = new System.Drawing.Size(380, 0);
            _title.Name = "_title";
            // 
            // Scrollable
            // 
            Scrollable.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(Scrollable, "Scrollable");
            Scrollable.Name = "Scrollable";
            // 
            // Scrollable.Panel
            // 
            Scrollable.Panel.Controls.Add(Panel);
            // 
            // Panel
            // 
            resources.ApplyResources(Panel, "Panel");
            Panel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            Panel.ContentImageOffset = new System.Drawing.Point(0, 0);
            Panel.Controls.Add(Table);
            Panel.Name = "Panel";
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(Scrollable);
            Name = "VcaEventDetailView";
            Table.ResumeLayout(false);
            Table.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(_vca.IconTextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(_eventType.IconTextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(_source.IconTextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(_title.TextEditProperties)).EndInit();
            Scrollable.Panel.ResumeLayout(false);
            Scrollable.Panel.PerformLayout();
            Scrollable.ResumeLayout(false);
            Scrollable.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(Panel)).EndInit();
            Panel.ResumeLayout(false);
            Panel.PerformLayout();
            ResumeLayout(false);
        }
        #endregion
        private Garvanex.Controls.Layouts.CscTableLayoutPanel Table;
        private Garvanex.Controls.UserControls.CscTextBox _title;
        private Garvanex.Controls.UserControls.CscIconEditBox _source;
        private Garvanex.Controls.Controls.CscSimpleButton _reload;
        private Garvanex.Controls.Controls.CscScrollableControl Scrollable;
        protected Garvanex.Controls.UserControls.CscIconEditBox _eventType;
        private Garvanex.Controls.Controls.CscPanel Panel;
        private Garvanex.Controls.UserControls.CscIconEditBox _vca;
    }
}
