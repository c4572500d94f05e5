namespace Garvanex.Shell.Views.DetailViews.DataSourceProfile
{
    using System.ComponentModel;

    /// <summary>
    /// Defines the <see cref="DataSourceProfileConfigurationPageView"/>.
    /// </summary>
    public partial class DataSourceProfileConfigurationPageView
    {
        /// <summary>
        /// Defines the components.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// Gets the _cscXtraScrollableControl1.
        /// </summary>
        private Garvanex.Controls.Controls.CscXtraScrollableControl _cscXtraScrollableControl1;
        
        /// <summary>
        /// Gets the _splitContainer.
        /// </summary>
        private Garvanex.Controls.Controls.CscSplitContainer _splitContainer;

        /// <summary>
        /// Gets the _topContainer.
        /// </summary>
        private Garvanex.Controls.Controls.CscSplitContainer _topContainer;

        /// <summary>
        /// Gets the _mappingsView.
        /// </summary>
        private MappingsView _mappingsView;

        /// <summary>
        /// Gets the cscTableLayoutPanel1.
        /// </summary>
        private Garvanex.Controls.Layouts.CscTableLayoutPanel cscTableLayoutPanel1;

        /// <summary>
        /// Gets the _richEdit.
        /// </summary>
        private Controls.Controls.CscRichEditViewerControl _richEdit;

        /// <summary>
        /// Gets the cscLine1.
        /// </summary>
        private Controls.UserControls.CscLine cscLine1;

        /// <summary>
        /// Gets the _parametersTable.
        /// </summary>
        private Garvanex.Controls.Layouts.CscTableLayoutPanel _parametersTable;

        /// <summary>
        /// Gets the _removeNonPrintableCharactersLabel.
        /// </summary>
        private Controls.Controls.CscLabel _removeNonPrintableCharactersLabel;

        /// <summary>
        /// Gets the _encoding.
        /// </summary>
        private Controls.Controls.CscLookupEdit _encoding;

        /// <summary>
        /// Gets the _lineEndingCaption.
        /// </summary>
        private Controls.Controls.CscLabel _lineEndingCaption;

        /// <summary>
        /// Gets the _lineEndingDescription.
        /// </summary>
        private Controls.Controls.CscLabel _lineEndingDescription;

        /// <summary>
        /// Gets the _lineEnding.
        /// </summary>
        private Controls.Controls.CscLookupEdit _lineEnding;

        /// <summary>
        /// Gets the _detectLineEnding.
        /// </summary>
        private Controls.Controls.CscSimpleButton _detectLineEnding;

        /// <summary>
        /// Gets the _encodingCaption.
        /// </summary>
        private Controls.Controls.CscLabel _encodingCaption;

        /// <summary>
        /// Gets the _encodingDescription.
        /// </summary>
        private Controls.Controls.CscLabel _encodingDescription;

        /// <summary>
        /// Gets the _customLineEnding.
        /// </summary>
        private Controls.Controls.CscMemoEdit _customLineEnding;

        /// <summary>
        /// Gets the _removeNonPrintableCharacters.
        /// </summary>
        private Controls.Controls.CscCheckEdit _removeNonPrintableCharacters;

        /// <summary>
        /// Gets the _loadButtonsTable.
        /// </summary>
        private Garvanex.Controls.Layouts.CscTableLayoutPanel _loadButtonsTable;

        /// <summary>
        /// Gets the _saveToFile.
        /// </summary>
        private Controls.Controls.CscSimpleButton _saveToFile;

        /// <summary>
        /// Gets the _test.
        /// </summary>
        private Controls.Controls.CscSimpleButton _test;

        /// <summary>
        /// Gets the _clear.
        /// </summary>
        private Controls.Controls.CscSimpleButton _clear;

        /// <summary>
        /// Gets the _stop.
        /// </summary>
        private Controls.Controls.CscSimpleButton _stop;

        /// <summary>
        /// Gets the _loadFromFile.
        /// </summary>
        private Controls.Controls.CscSimpleButton _loadFromFile;

        /// <summary>
        /// Gets the _loadFromDataSource.
        /// </summary>
        private Controls.Controls.CscSimpleButton _loadFromDataSource;

        /// <summary>
        /// Disposes the resources used by the control.
        /// </summary>
        /// <param name="disposing">The disposing<see cref="bool"/>.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Initializes the UI of a control.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources =
                new System.ComponentModel.ComponentResourceManager(typeof(DataSourceProfileConfigurationPageView));
            this._topContainer = new Controls.Controls.CscSplitContainer();
            this._parametersTable = new Controls.Layouts.CscTableLayoutPanel();
            this._removeNonPrintableCharactersLabel = new Controls.Controls.CscLabel();
            this._encoding = new Controls.Controls.CscLookupEdit();
            this._lineEndingCaption = new Controls.Controls.CscLabel();
            this._lineEndingDescription = new Controls.Controls.CscLabel();
            this._lineEnding = new Controls.Controls.CscLookupEdit();
            this._detectLineEnding = new Controls.Controls.CscSimpleButton();
            this._encodingCaption = new Controls.Controls.CscLabel();
            this._encodingDescription = new Controls.Controls.CscLabel();
            this._customLineEnding = new Controls.Controls.CscMemoEdit();
            this._removeNonPrintableCharacters = new Controls.Controls.CscCheckEdit();
            this.cscTableLayoutPanel1 = new Controls.Layouts.CscTableLayoutPanel();
            this._richEdit = new Controls.Controls.CscRichEditViewerControl();
            this.cscLine1 = new Controls.UserControls.CscLine();
            this._splitContainer = new Controls.Controls.CscSplitContainer();
            this._cscXtraScrollableControl1 = new Garvanex.Controls.Controls.CscXtraScrollableControl();
            this._loadButtonsTable = new Controls.Layouts.CscTableLayoutPanel();
            this._saveToFile = new Controls.Controls.CscSimpleButton();
            this._test = new Controls.Controls.CscSimpleButton();
            this._clear = new Controls.Controls.CscSimpleButton();
            this._stop = new Controls.Controls.CscSimpleButton();
            this._loadFromFile = new Controls.Controls.CscSimpleButton();
            this._loadFromDataSource = new Controls.Controls.CscSimpleButton();
            this._mappingsView = new MappingsView();
            ((System.ComponentModel.ISupportInitialize)(this._topContainer)).BeginInit();
            this._topContainer.SuspendLayout();
            this._parametersTable.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._encoding.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._lineEnding.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._customLineEnding.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._removeNonPrintableCharacters.Properties)).BeginInit();
            this.cscTableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._splitContainer)).BeginInit();
            this._splitContainer.SuspendLayout();
            this._cscXtraScrollableControl1.SuspendLayout();
            this._loadButtonsTable.SuspendLayout();
            this.SuspendLayout();
            // 
            // _topContainer
            // 
            resources.ApplyResources(this._topContainer, "_topContainer");
            this._topContainer.Name = "_topContainer";
            // 
            // _topContainer.Panel1
            // 
            resources.ApplyResources(this._topContainer.Panel1, "_topContainer.Panel1");
            this._topContainer.Panel1.Controls.Add(this._parametersTable);
            // 
            // _topContainer.Panel2
            // 
            this._topContainer.Panel2.Controls.Add(this.cscTableLayoutPanel1);
            this._topContainer.SplitterPosition = 340;
            // 
            // _parametersTable
            // 
            resources.ApplyResources(this._parametersTable, "_parametersTable");
            this._parametersTable.CausesValidation = false;
            this._parametersTable.Controls.Add(this._removeNonPrintableCharactersLabel, 0, 8);
            this._parametersTable.Controls.Add(this._encoding, 0, 1);
            this._parametersTable.Controls.Add(this._lineEndingCaption, 0, 3);
            this._parametersTable.Controls.Add(this._lineEndingDescription, 0, 6);
            this._parametersTable.Controls.Add(this._lineEnding, 0, 4);
            this._parametersTable.Controls.Add(this._detectLineEnding, 1, 4);
            this._parametersTable.Controls.Add(this._encodingCaption, 0, 0);
            this._parametersTable.Controls.Add(this._encodingDescription, 0, 2);
            this._parametersTable.Controls.Add(this._customLineEnding, 0, 5);
            this._parametersTable.Controls.Add(this._removeNonPrintableCharacters, 0, 7);
            this._parametersTable.LineColor = System.Drawing.Color.Empty;
            this._parametersTable.LineWidth = 0F;
            this._parametersTable.Name = "_parametersTable";
            // 
            // _removeNonPrintableCharactersLabel
            // 
            this._removeNonPrintableCharactersLabel.CausesValidation = false;
            this._parametersTable.SetColumnSpan(this._removeNonPrintableCharactersLabel, 2);
            this._removeNonPrintableCharactersLabel.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.TinyNote;
            this._removeNonPrintableCharactersLabel.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.TinyNote;
            resources.ApplyResources(this._removeNonPrintableCharactersLabel, "_removeNonPrintableCharactersLabel");
            this._removeNonPrintableCharactersLabel.Name = "_removeNonPrintableCharactersLabel";
            // 
            // _encoding
            // 
            this._encoding.CausesValidation = false;
            this._encoding.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.DefaultColorsInput;
            this._encoding.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.LookupEdit;
            resources.ApplyResources(this._encoding, "_encoding");
            this._encoding.Name = "_encoding";
            this._encoding.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("_encoding.Properties.Buttons"))});
            // 
            // _lineEndingCaption
            // 
            this._lineEndingCaption.CausesValidation = false;
            this._parametersTable.SetColumnSpan(this._lineEndingCaption, 2);
            this._lineEndingCaption.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.DefaultEditorsCaption;
            this._lineEndingCaption.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.PropertyGridCategoryCaption;
            resources.ApplyResources(this._lineEndingCaption, "_lineEndingCaption");
            this._lineEndingCaption.Name = "_lineEndingCaption";
            // 
            // _lineEndingDescription
            // 
            this._lineEndingDescription.CausesValidation = false;
            this._parametersTable.SetColumnSpan(this._lineEndingDescription, 2);
            this._lineEndingDescription.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.TinyNote;
            this._lineEndingDescription.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.TinyNote;
            resources.ApplyResources(this._lineEndingDescription, "_lineEndingDescription");
            this._lineEndingDescription.Name = "_lineEndingDescription";
            // 
            // _lineEnding
            // 
            this._lineEnding.CausesValidation = false;
            this._lineEnding.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.DefaultColorsInput;
            this._lineEnding.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.LookupEdit;
            resources.ApplyResources(this._lineEnding, "_lineEnding");
            this._lineEnding.Name = "_lineEnding";
            this._lineEnding.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("_lineEnding.Properties.Buttons"))});
            // 
            // _detectLineEnding
            // 
            resources.ApplyResources(this._detectLineEnding, "_detectLineEnding");
            this._detectLineEnding.CausesValidation = false;
            this._detectLineEnding.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.DefaultEditorsCaption;
            this._detectLineEnding.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.SimpleButton;
            this._detectLineEnding.Name = "_detectLineEnding";
            this._detectLineEnding.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
            // 
            // _encodingCaption
            // 
            this._encodingCaption.CausesValidation = false;
            this._parametersTable.SetColumnSpan(this._encodingCaption, 2);
            this._encodingCaption.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.DefaultEditorsCaption;
            this._encodingCaption.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.PropertyGridCategoryCaption;
            resources.ApplyResources(this._encodingCaption, "_encodingCaption");
            this._encodingCaption.Name = "_encodingCaption";
            // 
            // _encodingDescription
            // 
            this._encodingDescription.CausesValidation = false;
            this._parametersTable.SetColumnSpan(this._encodingDescription, 2);
            this._encodingDescription.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.TinyNote;
            this._encodingDescription.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.TinyNote;
            resources.ApplyResources(this._encodingDescription, "_encodingDescription");
            this._encodingDescription.Name = "_encodingDescription";
            // 
            // _customLineEnding
            // 
            this._customLineEnding.CausesValidation = false;
            this._customLineEnding.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.DefaultEditorsCaption;
            this._customLineEnding.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.LookupEdit;
            resources.ApplyResources(this._customLineEnding, "_customLineEnding");
            this._customLineEnding.Name = "_customLineEnding";
            this._customLineEnding.Properties.PreferredHeightLinesCount = 1;
            // 
            // _removeNonPrintableCharacters
            // 
            this._parametersTable.SetColumnSpan(this._removeNonPrintableCharacters, 2);
            this._removeNonPrintableCharacters.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.DefaultColorsInput;
            this._removeNonPrintableCharacters.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.LookupEdit;
            resources.ApplyResources(this._removeNonPrintableCharacters, "_removeNonPrintableCharacters");
            this._removeNonPrintableCharacters.Name = "_removeNonPrintableCharacters";
            this._removeNonPrintableCharacters.Properties.AutoWidth = true;
            this._removeNonPrintableCharacters.Properties.Caption = resources.GetString("_removeNonPrintableCharacters.Properties.Caption");
            // 
            // cscTableLayoutPanel1
            // 
            resources.ApplyResources(this.cscTableLayoutPanel1, "cscTableLayoutPanel1");
            this.cscTableLayoutPanel1.Controls.Add(this._richEdit, 0, 0);
            this.cscTableLayoutPanel1.Controls.Add(this.cscLine1, 1, 0);
            this.cscTableLayoutPanel1.Controls.Add(this._cscXtraScrollableControl1, 2, 0);
            this.cscTableLayoutPanel1.LineColor = System.Drawing.Color.Empty;
            this.cscTableLayoutPanel1.LineWidth = 0F;
            this.cscTableLayoutPanel1.Name = "cscTableLayoutPanel1";
            // 
            // _richEdit
            // 
            this._richEdit.ActiveViewType = DevExpress.XtraRichEdit.RichEditViewType.Simple;
            this._richEdit.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this._richEdit.CausesValidation = false;
            resources.ApplyResources(this._richEdit, "_richEdit");
            this._richEdit.EnableToolTips = true;
            this._richEdit.Name = "_richEdit";
            this._richEdit.Options.FormattingMarkVisibility.HiddenText = DevExpress.XtraRichEdit.RichEditFormattingMarkVisibility.Visible;
            this._richEdit.Options.FormattingMarkVisibility.ParagraphMark = DevExpress.XtraRichEdit.RichEditFormattingMarkVisibility.Visible;
            this._richEdit.Options.FormattingMarkVisibility.Separator = DevExpress.XtraRichEdit.RichEditFormattingMarkVisibility.Visible;
            this._richEdit.Options.FormattingMarkVisibility.TabCharacter = DevExpress.XtraRichEdit.RichEditFormattingMarkVisibility.Visible;
            this._richEdit.ReadOnly = true;
            this._richEdit.Views.SimpleView.BackColor = System.Drawing.Color.WhiteSmoke;
            this._richEdit.Views.SimpleView.Padding = new System.Windows.Forms.Padding(5);
            // 
            // cscLine1
            // 
            resources.ApplyResources(this.cscLine1, "cscLine1");
            this.cscLine1.LineWidth = 1;
            this.cscLine1.Name = "cscLine1";
            this.cscLine1.Orientation = Garvanex.Controls.Editors.Orientation.Vertical;
            // 
            // _splitContainer
            // 
            resources.ApplyResources(this._splitContainer, "_splitContainer");
            this._splitContainer.FixedPanel = DevExpress.XtraEditors.SplitFixedPanel.None;
            this._splitContainer.Horizontal = false;
            this._splitContainer.Name = "_splitContainer";
            // 
            // _splitContainer.Panel1
            // 
            this._splitContainer.Panel1.Controls.Add(this._topContainer);
            // 
            // _splitContainer.Panel2
            // 
            this._splitContainer.Panel2.Controls.Add(this._mappingsView);
            this._splitContainer.SplitterPosition = 239;
            // 
            // _cscXtraScrollableControl1
            // 
            this._cscXtraScrollableControl1.Controls.Add(this._loadButtonsTable);
            resources.ApplyResources(this._cscXtraScrollableControl1, "_cscXtraScrollableControl1");
            this._cscXtraScrollableControl1.Name = "_cscXtraScrollableControl1";
            // 
            // _loadButtonsTable
            // 
            resources.ApplyResources(this._loadButtonsTable, "_loadButtonsTable");
            this._loadButtonsTable.CausesValidation = false;
            this._loadButtonsTable.Controls.Add(this._saveToFile, 0, 2);
            this._loadButtonsTable.Controls.Add(this._test, 0, 5);
            this._loadButtonsTable.Controls.Add(this._clear, 0, 3);
            this._loadButtonsTable.Controls.Add(this._stop, 0, 4);
            this._loadButtonsTable.Controls.Add(this._loadFromFile, 0, 1);
            this._loadButtonsTable.Controls.Add(this._loadFromDataSource, 0, 0);
            this._loadButtonsTable.LineColor = System.Drawing.Color.Empty;
            this._loadButtonsTable.LineWidth = 0F;
            this._loadButtonsTable.Name = "_loadButtonsTable";
            // 
            // _saveToFile
            // 
            resources.ApplyResources(this._saveToFile, "_saveToFile");
            this._saveToFile.CausesValidation = false;
            this._saveToFile.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.GetLogColors;
            this._saveToFile.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.SimpleButton;
            this._saveToFile.Name = "_saveToFile";
            this._saveToFile.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            // 
            // _test
            // 
            resources.ApplyResources(this._test, "_test");
            this._test.CausesValidation = false;
            this._test.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.GetLogColors;
            this._test.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.SimpleButton;
            this._test.Name = "_test";
            this._test.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            // 
            // _clear
            // 
            resources.ApplyResources(this._clear, "_clear");
            this._clear.CausesValidation = false;
            this._clear.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.GetLogColors;
            this._clear.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.SimpleButton;
            this._clear.Name = "_clear";
            this._clear.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            // 
            // _stop
            // 
            resources.ApplyResources(this._stop, "_stop");
            this._stop.CausesValidation = false;
            this._stop.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.GetLogColors;
            this._stop.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.SimpleButton;
            this._stop.Name = "_stop";
            this._stop.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            // 
            // _loadFromFile
            // 
            resources.ApplyResources(this._loadFromFile, "_loadFromFile");
            this._loadFromFile.CausesValidation = false;
            this._loadFromFile.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.GetLogColors;
            this._loadFromFile.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.SimpleButton;
            this._loadFromFile.Name = "_loadFromFile";
            this._loadFromFile.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            // 
            // _loadFromDataSource
            // 
            resources.ApplyResources(this._loadFromDataSource, "_loadFromDataSource");
            this._loadFromDataSource.CausesValidation = false;
            this._loadFromDataSource.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.GetLogColors;
            this._loadFromDataSource.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.SimpleButton;
            this._loadFromDataSource.Name = "_loadFromDataSource";
            this._loadFromDataSource.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            // 
            // _mappingsView
            // 
            resources.ApplyResources(this._mappingsView, "_mappingsView");
            this._mappingsView.EditorWidth = 342;
            this._mappingsView.Name = "_mappingsView";
            // 
            // DataSourceProfileConfigurationPageView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._splitContainer);
            this.Name = "DataSourceProfileConfigurationPageView";
            ((System.ComponentModel.ISupportInitialize)(this._topContainer)).EndInit();
            this._topContainer.ResumeLayout(false);
            this._parametersTable.ResumeLayout(false);
            this._parametersTable.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._encoding.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._lineEnding.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._customLineEnding.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._removeNonPrintableCharacters.Properties)).EndInit();
            this.cscTableLayoutPanel1.ResumeLayout(false);
            this.cscTableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._splitContainer)).EndInit();
            this._splitContainer.ResumeLayout(false);
            this._cscXtraScrollableControl1.ResumeLayout(false);
            this._cscXtraScrollableControl1.PerformLayout();
            this._loadButtonsTable.ResumeLayout(false);
            this._loadButtonsTable.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
