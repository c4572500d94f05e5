namespace Garvanex.Shell.Views.DetailViews.Action
{
    partial class SendMailAndSnapshotActionDetailView
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SendMailAndSnapshotActionDetailView));
            this._subtitlesFontWrapper = new Garvanex.Controls.UserControls.CscWrapper();
            this._fontButton = new Garvanex.Controls.Controls.CscSimpleButton();
            this._backColorWrapper = new Garvanex.Controls.UserControls.CscWrapper();
            this._backColor = new Garvanex.Controls.Controls.CscColorEdit();
            this._foreColorWrapper = new Garvanex.Controls.UserControls.CscWrapper();
            this._foreColor = new Garvanex.Controls.Controls.CscColorEdit();
            this._shadowColorWrapper = new Garvanex.Controls.UserControls.CscWrapper();
            this._shadowColor = new Garvanex.Controls.Controls.CscColorEdit();
            this.Scrollable = new Garvanex.Controls.Controls.CscScrollableControl();
            this.Panel = new Garvanex.Controls.Controls.CscPanel();
            this.Table = new Garvanex.Controls.Layouts.CscTableLayoutPanel();
            this._enableSubtitles = new Garvanex.Controls.UserControls.CscCheckBox();
            this._snapshot = new Garvanex.Controls.UserControls.CscLookupEditBox();
            this._target = new Garvanex.Controls.UserControls.CscIconEditBox();
            this._body = new Garvanex.Controls.UserControls.CscMemoBox();
            this._subject = new Garvanex.Controls.UserControls.CscTextBox();
            this._to = new Garvanex.Controls.UserControls.CscTextBox();
            this._title = new Garvanex.Controls.UserControls.CscTextBox();
            this._actionType = new Garvanex.Controls.UserControls.CscIconEditBox();
            this._subtitlesTable = new Garvanex.Controls.Layouts.CscTableLayoutPanel();
            this._subtitlesText = new Garvanex.Controls.UserControls.CscTextBox();
            this._subtitlesPosition = new Garvanex.Controls.UserControls.CscLookupEditBox();
            this._attachmentFilename = new Garvanex.Controls.UserControls.CscTextBox();
            this._vcaObjectsOverlay = new Garvanex.Controls.UserControls.CscCheckBox();
            this._externalDataOverlay = new Garvanex.Controls.UserControls.CscCheckBox();
            this._subtitlesFontWrapper.Panel.SuspendLayout();
            this._subtitlesFontWrapper.SuspendLayout();
            this._backColorWrapper.Panel.SuspendLayout();
            this._backColorWrapper.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._backColor.Properties)).BeginInit();
            this._foreColorWrapper.Panel.SuspendLayout();
            this._foreColorWrapper.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._foreColor.Properties)).BeginInit();
            this._shadowColorWrapper.Panel.SuspendLayout();
            this._shadowColorWrapper.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._shadowColor.Properties)).BeginInit();
            this.Scrollable.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Panel)).BeginInit();
            this.Panel.SuspendLayout();
            this.Table.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._enableSubtitles.CheckEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._target.IconTextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._body.MemoEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._subject.TextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._to.TextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._title.TextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._actionType.IconTextEditProperties)).BeginInit();
            this._subtitlesTable.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._subtitlesText.TextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._attachmentFilename.TextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._vcaObjectsOverlay.CheckEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._externalDataOverlay.CheckEditProperties)).BeginInit();
            this.SuspendLayout();
            // 
            // _subtitlesFontWrapper
            // 
            resources.ApplyResources(this._subtitlesFontWrapper, "_subtitlesFontWrapper");
            this._subtitlesFontWrapper.Name = "_subtitlesFontWrapper";
            // 
            // _subtitlesFontWrapper.Panel
            // 
            resources.ApplyResources(this._subtitlesFontWrapper.Panel, "_subtitlesFontWrapper.Panel");
            this._subtitlesFontWrapper.Panel.Controls.Add(this._fontButton);
            this._subtitlesFontWrapper.Panel.Name = "Panel";
            this._subtitlesFontWrapper.PanelDockStyle = null;
            // 
            // _fontButton
            // 
            this._fontButton.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Detail;
            this._fontButton.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.SimpleButton;
            resources.ApplyResources(this._fontButton, "_fontButton");
            this._fontButton.Name = "_fontButton";
            // 
            // _backColorWrapper
            // 
            resources.ApplyResources(this._backColorWrapper, "_backColorWrapper");
            this._backColorWrapper.Name = "_backColorWrapper";
            // 
            // _backColorWrapper.Panel
            // 
            resources.ApplyResources(this._backColorWrapper.Panel, "_backColorWrapper.Panel");
            this._backColorWrapper.Panel.Controls.Add(this._backColor);
            this._backColorWrapper.Panel.Name = "Panel";
            this._backColorWrapper.PanelDockStyle = null;
            // 
            // _backColor
            // 
            this._backColor.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Detail;
            this._backColor.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.ColorEdit;
            resources.ApplyResources(this._backColor, "_backColor");
            this._backColor.Name = "_backColor";
            this._backColor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("_backColor.Properties.Buttons"))))});
            this._backColor.Properties.IsInstantUpdate = false;
            // 
            // _foreColorWrapper
            // 
            resources.ApplyResources(this._foreColorWrapper, "_foreColorWrapper");
            this._foreColorWrapper.Name = "_foreColorWrapper";
            // 
            // _foreColorWrapper.Panel
            // 
            resources.ApplyResources(this._foreColorWrapper.Panel, "_foreColorWrapper.Panel");
            this._foreColorWrapper.Panel.Controls.Add(this._foreColor);
            this._foreColorWrapper.Panel.Name = "Panel";
            this._foreColorWrapper.PanelDockStyle = null;
            // 
            // _foreColor
            // 
            this._foreColor.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Detail;
            this._foreColor.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.ColorEdit;
            resources.ApplyResources(this._foreColor, "_foreColor");
            this._foreColor.Name = "_foreColor";
            this._foreColor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("_foreColor.Properties.Buttons"))))});
            this._foreColor.Properties.IsInstantUpdate = false;
            // 
            // _shadowColorWrapper
            // 
            resources.ApplyResources(this._shadowColorWrapper, "_shadowColorWrapper");
            this._shadowColorWrapper.Name = "_shadowColorWrapper";
            // 
            // _shadowColorWrapper.Panel
            // 
            resources.ApplyResources(this._shadowColorWrapper.Panel, "_shadowColorWrapper.Panel");
            this._shadowColorWrapper.Panel.Controls.Add(this._shadowColor);
            this._shadowColorWrapper.Panel.Name = "Panel";
            this._shadowColorWrapper.PanelDockStyle = null;
            // 
            // _shadowColor
            // 
            this._shadowColor.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Detail;
            this._shadowColor.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.ColorEdit;
            resources.ApplyResources(this._shadowColor, "_shadowColor");
            this._shadowColor.Name = "_shadowColor";
            this._shadowColor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("_shadowColor.Properties.Buttons"))))});
            this._shadowColor.Properties.IsInstantUpdate = false;
            // 
            // Scrollable
            // 
            this.Scrollable.Panel.Controls.Add(this.Panel);
            resources.ApplyResources(this.Scrollable, "Scrollable");
            this.Scrollable.Name = "Scrollable";
            this.Scrollable.TabStop = false;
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
            this.Table.Controls.Add(this._vcaObjectsOverlay, 0, 11);
            this.Table.Controls.Add(this._externalDataOverlay, 0, 10);
            this.Table.Controls.Add(this._enableSubtitles, 0, 8);
            this.Table.Controls.Add(this._snapshot, 0, 6);
            this.Table.Controls.Add(this._target, 0, 2);
            this.Table.Controls.Add(this._body, 0, 5);
            this.Table.Controls.Add(this._subject, 0, 4);
            this.Table.Controls.Add(this._to, 0, 3);
            this.Table.Controls.Add(this._title, 0, 1);
            this.Table.Controls.Add(this._actionType, 0, 0);
            this.Table.Controls.Add(this._subtitlesTable, 0, 9);
            this.Table.Controls.Add(this._attachmentFilename, 0, 7);
            this.Table.Name = "Table";
            // 
            // _enableSubtitles
            // 
            this._enableSubtitles.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("_enableSubtitles.Appearance.BackColor")));
            this._enableSubtitles.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this._enableSubtitles, "_enableSubtitles");
            this._enableSubtitles.Checked = false;
            this._enableSubtitles.CheckEditProperties.AutoHeight = ((bool)(resources.GetObject("_enableSubtitles.CheckEditProperties.AutoHeight")));
            this._enableSubtitles.CheckEditProperties.AutoWidth = true;
            this._enableSubtitles.CheckEditProperties.Caption = resources.GetString("_enableSubtitles.CheckEditProperties.Caption");
            this._enableSubtitles.CheckEditProperties.FullFocusRect = true;
            this._enableSubtitles.CheckStyle = ((DevExpress.XtraEditors.Controls.CheckStyles)(-2));
            this._enableSubtitles.IsDescriptionVisible = true;
            this._enableSubtitles.Name = "_enableSubtitles";
            // 
            // _snapshot
            // 
            resources.ApplyResources(this._snapshot, "_snapshot");
            this._snapshot.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._snapshot.Name = "_snapshot";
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
            // _body
            // 
            resources.ApplyResources(this._body, "_body");
            this._body.MemoEditProperties.PreferredHeightLinesCount = 6;
            this._body.Name = "_body";
            // 
            // _subject
            // 
            resources.ApplyResources(this._subject, "_subject");
            this._subject.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._subject.Name = "_subject";
            // 
            // _to
            // 
            resources.ApplyResources(this._to, "_to");
            this._to.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._to.Name = "_to";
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
            // _subtitlesTable
            // 
            resources.ApplyResources(this._subtitlesTable, "_subtitlesTable");
            this._subtitlesTable.Controls.Add(this._subtitlesText, 0, 0);
            this._subtitlesTable.Controls.Add(this._subtitlesPosition, 0, 1);
            this._subtitlesTable.Controls.Add(this._subtitlesFontWrapper, 0, 2);
            this._subtitlesTable.Controls.Add(this._backColorWrapper, 0, 3);
            this._subtitlesTable.Controls.Add(this._foreColorWrapper, 0, 4);
            this._subtitlesTable.Controls.Add(this._shadowColorWrapper, 0, 5);
            this._subtitlesTable.Name = "_subtitlesTable";
            // 
            // _subtitlesText
            // 
            resources.ApplyResources(this._subtitlesText, "_subtitlesText");
            this._subtitlesText.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._subtitlesText.Name = "_subtitlesText";
            // 
            // _subtitlesPosition
            // 
            resources.ApplyResources(this._subtitlesPosition, "_subtitlesPosition");
            this._subtitlesPosition.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._subtitlesPosition.Name = "_subtitlesPosition";
            // 
            // _attachmentFilename
            // 
            resources.ApplyResources(this._attachmentFilename, "_attachmentFilename");
            this._attachmentFilename.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._attachmentFilename.Name = "_attachmentFilename";
            this._attachmentFilename.TextEditProperties.AutoHeight = ((bool)(resources.GetObject("_attachmentFilename.TextEditProperties.AutoHeight")));
            // 
            // _vcaObjectsOverlay
            // 
            this._vcaObjectsOverlay.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("_vcaObjectsOverlay.Appearance.BackColor")));
            this._vcaObjectsOverlay.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this._vcaObjectsOverlay, "_vcaObjectsOverlay");
            this._vcaObjectsOverlay.Checked = false;
            this._vcaObjectsOverlay.CheckEditProperties.AutoHeight = ((bool)(resources.GetObject("_vcaObjectsOverlay.CheckEditProperties.AutoHeight")));
            this._vcaObjectsOverlay.CheckEditProperties.AutoWidth = true;
            this._vcaObjectsOverlay.CheckEditProperties.Caption = resources.GetString("_vcaObjectsOverlay.CheckEditProperties.Caption");
            this._vcaObjectsOverlay.CheckEditProperties.FullFocusRect = true;
            this._vcaObjectsOverlay.CheckStyle = ((DevExpress.XtraEditors.Controls.CheckStyles)(-2));
            this._vcaObjectsOverlay.IsDescriptionVisible = true;
            this._vcaObjectsOverlay.Name = "_vcaObjectsOverlay";
            // 
            // _externalDataOverlay
            // 
            this._externalDataOverlay.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("_externalDataOverlay.Appearance.BackColor")));
            this._externalDataOverlay.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this._externalDataOverlay, "_externalDataOverlay");
            this._externalDataOverlay.Checked = false;
            this._externalDataOverlay.CheckEditProperties.AutoHeight = ((bool)(resources.GetObject("_externalDataOverlay.CheckEditProperties.AutoHeight")));
            this._externalDataOverlay.CheckEditProperties.AutoWidth = true;
            this._externalDataOverlay.CheckEditProperties.Caption = resources.GetString("_externalDataOverlay.CheckEditProperties.Caption");
            this._externalDataOverlay.CheckEditProperties.FullFocusRect = true;
            this._externalDataOverlay.CheckStyle = ((DevExpress.XtraEditors.Controls.CheckStyles)(-2));
            this._externalDataOverlay.IsDescriptionVisible = true;
            this._externalDataOverlay.Name = "_externalDataOverlay";
            // 
            // SendMailAndSnapshotActionDetailView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.Scrollable);
            this.Name = "SendMailAndSnapshotActionDetailView";
            this._subtitlesFontWrapper.Panel.ResumeLayout(false);
            this._subtitlesFontWrapper.ResumeLayout(false);
            this._subtitlesFontWrapper.PerformLayout();
            this._backColorWrapper.Panel.ResumeLayout(false);
            this._backColorWrapper.ResumeLayout(false);
            this._backColorWrapper.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._backColor.Properties)).EndInit();
            this._foreColorWrapper.Panel.ResumeLayout(false);
            this._foreColorWrapper.ResumeLayout(false);
            this._foreColorWrapper.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._foreColor.Properties)).EndInit();
            this._shadowColorWrapper.Panel.ResumeLayout(false);
            this._shadowColorWrapper.ResumeLayout(false);
            this._shadowColorWrapper.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._shadowColor.Properties)).EndInit();
            this.Scrollable.ResumeLayout(false);
            this.Scrollable.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Panel)).EndInit();
            this.Panel.ResumeLayout(false);
            this.Panel.PerformLayout();
            this.Table.ResumeLayout(false);
            this.Table.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._enableSubtitles.CheckEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._target.IconTextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._body.MemoEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._subject.TextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._to.TextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._title.TextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._actionType.IconTextEditProperties)).EndInit();
            this._subtitlesTable.ResumeLayout(false);
            this._subtitlesTable.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._subtitlesText.TextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._attachmentFilename.TextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._vcaObjectsOverlay.CheckEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._externalDataOverlay.CheckEditProperties)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private Garvanex.Controls.Controls.CscScrollableControl Scrollable;
        private Garvanex.Controls.Layouts.CscTableLayoutPanel Table;
        private Garvanex.Controls.UserControls.CscTextBox _title;
        protected Garvanex.Controls.UserControls.CscIconEditBox _actionType;
        private Garvanex.Controls.UserControls.CscIconEditBox _target;
        private Garvanex.Controls.UserControls.CscMemoBox _body;
        private Garvanex.Controls.UserControls.CscTextBox _subject;
        private Garvanex.Controls.UserControls.CscTextBox _to;
        private Garvanex.Controls.UserControls.CscLookupEditBox _snapshot;
        private Garvanex.Controls.UserControls.CscCheckBox _enableSubtitles;
        private Garvanex.Controls.Controls.CscPanel Panel;
        private Garvanex.Controls.Layouts.CscTableLayoutPanel _subtitlesTable;
        private Garvanex.Controls.UserControls.CscTextBox _subtitlesText;
        private Garvanex.Controls.UserControls.CscLookupEditBox _subtitlesPosition;
        private Garvanex.Controls.UserControls.CscWrapper _subtitlesFontWrapper;
        private Garvanex.Controls.Controls.CscSimpleButton _fontButton;
        private Garvanex.Controls.UserControls.CscWrapper _backColorWrapper;
        private Garvanex.Controls.Controls.CscColorEdit _backColor;
        private Garvanex.Controls.UserControls.CscWrapper _foreColorWrapper;
        private Garvanex.Controls.Controls.CscColorEdit _foreColor;
        private Garvanex.Controls.UserControls.CscWrapper _shadowColorWrapper;
        private Garvanex.Controls.Controls.CscColorEdit _shadowColor;
        private Garvanex.Controls.UserControls.CscTextBox _attachmentFilename;
        private Garvanex.Controls.UserControls.CscCheckBox _vcaObjectsOverlay;
        private Garvanex.Controls.UserControls.CscCheckBox _externalDataOverlay;
    }
}
