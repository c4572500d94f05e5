namespace Garvanex.Shell.Views.DetailViews.RecordingSchedule
{
    partial class RecordingScheduleDetailView
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RecordingScheduleDetailView));
            this.Header = new Garvanex.Controls.UserControls.CscViewHeaderControl();
            this._container = new Garvanex.Controls.Controls.CscScrollableControl();
            this.garvanexLine2 = new Garvanex.Controls.UserControls.CscLine();
            this.garvanexTableLayoutPanel1 = new Garvanex.Controls.Layouts.CscTableLayoutPanel();
            this._editorCaption = new Garvanex.Controls.Controls.CscLabel();
            this._changeEditor = new Garvanex.Controls.Controls.CscSimpleButton();
            this.garvanexLine1 = new Garvanex.Controls.UserControls.CscLine();
            this._table = new Garvanex.Controls.Layouts.CscTableLayoutPanel();
            this._titleDetailedTextbox = new Garvanex.Controls.UserControls.CscTextBox();
            this._userCalendar = new Garvanex.Controls.UserControls.CscIconEditBox();
            this._singleControl = new Garvanex.Controls.Layouts.SingleControlPanel();
            this._scheduleEditor = new RecordingScheduleEditor();
            this._gridEditor = new RecordingScheduleListEditor();
            this._container.Panel.SuspendLayout();
            this._container.SuspendLayout();
            this.garvanexTableLayoutPanel1.SuspendLayout();
            this._table.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._titleDetailedTextbox.TextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._userCalendar.IconTextEditProperties)).BeginInit();
            this._singleControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // Header
            // 
            resources.ApplyResources(this.Header, "Header");
            // 
            // Header.Panel
            // 
            resources.ApplyResources(this.Header.ControlPanel, "Header.Panel");
            this.Header.ControlPanel.Name = "Panel";
            this.Header.DrawLine = true;
            this.Header.HeaderMode = Garvanex.Controls.UserControls.CscViewHeaderControl.ViewHeaderControlMode.Detail;
            this.Header.IsFormHeader = true;
            this.Header.Name = "Header";
            // 
            // _container
            // 
            this._container.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this._container, "_container");
            this._container.Name = "_container";
            // 
            // _container.Panel
            // 
            this._container.Panel.Controls.Add(this._singleControl);
            this._container.Panel.Controls.Add(this.garvanexLine2);
            this._container.Panel.Controls.Add(this.garvanexTableLayoutPanel1);
            this._container.Panel.Controls.Add(this.garvanexLine1);
            this._container.Panel.Controls.Add(this._table);
            this._container.Panel.Controls.Add(this.Header);
            // 
            // garvanexLine2
            // 
            resources.ApplyResources(this.garvanexLine2, "garvanexLine2");
            this.garvanexLine2.LineWidth = 1;
            this.garvanexLine2.Name = "garvanexLine2";
            this.garvanexLine2.Orientation = Garvanex.Controls.Editors.Orientation.Horizontal;
            // 
            // garvanexTableLayoutPanel1
            // 
            resources.ApplyResources(this.garvanexTableLayoutPanel1, "garvanexTableLayoutPanel1");
            this.garvanexTableLayoutPanel1.Controls.Add(this._editorCaption, 0, 0);
            this.garvanexTableLayoutPanel1.Controls.Add(this._changeEditor, 1, 0);
            this.garvanexTableLayoutPanel1.Name = "garvanexTableLayoutPanel1";
            // 
            // _editorCaption
            // 
            this._editorCaption.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Header;
            this._editorCaption.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Caption;
            resources.ApplyResources(this._editorCaption, "_editorCaption");
            this._editorCaption.Name = "_editorCaption";
            // 
            // _changeEditor
            // 
            resources.ApplyResources(this._changeEditor, "_changeEditor");
            this._changeEditor.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Button;
            this._changeEditor.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Button;
            this._changeEditor.Name = "_changeEditor";
            this._changeEditor.Click += new System.EventHandler(this.garvanexSimpleButton1_Click);
            // 
            // garvanexLine1
            // 
            resources.ApplyResources(this.garvanexLine1, "garvanexLine1");
            this.garvanexLine1.LineWidth = 1;
            this.garvanexLine1.Name = "garvanexLine1";
            this.garvanexLine1.Orientation = Garvanex.Controls.Editors.Orientation.Horizontal;
            // 
            // _table
            // 
            resources.ApplyResources(this._table, "_table");
            this._table.BackColor = System.Drawing.Color.Transparent;
            this._table.Controls.Add(this._userCalendar, 0, 1);
            this._table.Controls.Add(this._titleDetailedTextbox, 0, 0);
            this._table.Name = "_table";
            // 
            // _titleDetailedTextbox
            // 
            resources.ApplyResources(this._titleDetailedTextbox, "_titleDetailedTextbox");
            this._titleDetailedTextbox.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._titleDetailedTextbox.Name = "_titleDetailedTextbox";
            // 
            // _userCalendar
            // 
            resources.ApplyResources(this._userCalendar, "_userCalendar");
            this._userCalendar.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._userCalendar.IconTextEditButtonMaximumSize = new System.Drawing.Size(0, 0);
            this._userCalendar.IconTextEditProperties.Image = null;
            this._userCalendar.IconTextEditProperties.ImageHorizontalAlignment = Garvanex.Controls.Editors.CustomIconTextEdit.ImageHorizontalAlignment.Left;
            this._userCalendar.IconTextEditProperties.ReadOnly = true;
            this._userCalendar.IsButtonVisible = true;
            this._userCalendar.Name = "_userCalendar";
            // 
            // _singleControl
            // 
            this._singleControl.Controls.Add(this._scheduleEditor);
            this._singleControl.Controls.Add(this._gridEditor);
            resources.ApplyResources(this._singleControl, "_singleControl");
            this._singleControl.Name = "_singleControl";
            this._singleControl.SelectedControl = this._scheduleEditor;
            this._singleControl.SelectedIndex = 0;
            // 
            // _scheduleEditor
            // 
            resources.ApplyResources(this._scheduleEditor, "_scheduleEditor");
            this._scheduleEditor.Name = "_scheduleEditor";
            this._scheduleEditor.Profiles = null;
            // 
            // _gridEditor
            // 
            resources.ApplyResources(this._gridEditor, "_gridEditor");
            this._gridEditor.Name = "_gridEditor";
            // 
            // RecordingScheduleDetailView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._container);
            this.Name = "RecordingScheduleDetailView";
            this._container.Panel.ResumeLayout(false);
            this._container.Panel.PerformLayout();
            this._container.ResumeLayout(false);
            this._container.PerformLayout();
            this.garvanexTableLayoutPanel1.ResumeLayout(false);
            this.garvanexTableLayoutPanel1.PerformLayout();
            this._table.ResumeLayout(false);
            this._table.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._titleDetailedTextbox.TextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._userCalendar.IconTextEditProperties)).EndInit();
            this._singleControl.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private Garvanex.Controls.Controls.CscScrollableControl _container;
        private Garvanex.Controls.Layouts.CscTableLayoutPanel _table;
        public Garvanex.Controls.UserControls.CscViewHeaderControl Header;
        private Garvanex.Controls.UserControls.CscTextBox _titleDetailedTextbox;
        private RecordingScheduleEditor _scheduleEditor;
        private Garvanex.Controls.UserControls.CscLine garvanexLine1;
        private Garvanex.Controls.UserControls.CscLine garvanexLine2;
        private Garvanex.Controls.Layouts.CscTableLayoutPanel garvanexTableLayoutPanel1;
        private Garvanex.Controls.Controls.CscLabel _editorCaption;
        private Garvanex.Controls.Controls.CscSimpleButton _changeEditor;
        private RecordingScheduleListEditor _gridEditor;
        private Garvanex.Controls.Layouts.SingleControlPanel _singleControl;
        private Garvanex.Controls.UserControls.CscIconEditBox _userCalendar;
    }
}
