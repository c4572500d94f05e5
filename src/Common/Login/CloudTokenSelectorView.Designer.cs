using Csc.Resources;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.Common.Login
{
    using System.Windows.Forms;

    using Garvanex.Controls.UserControls;
    using Garvanex.Controls.Layouts;
    using Garvanex.Controls.Controls;

    public partial class CloudTokenSelectorView : CscXtraView, Csc.Infrastructure.Bindings.IDialogView
    {

        #region Designer generated code

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private Garvanex.Controls.Layouts.CscTableLayoutPanel tableLayoutPanel1;
        private Garvanex.Controls.UserControls.CscViewFooterControl _footer;
        protected Garvanex.Controls.Layouts.CscFlowLayoutPanel RightCommandPanel;
        protected Garvanex.Controls.Controls.CscSimpleButton _cancelButton;
        private Garvanex.Controls.UserControls.CscViewHeaderControl _header;
        private Garvanex.Controls.UserControls.CscWrapper _tokenTextWrapper;
        private Garvanex.Controls.Controls.CscMemoEdit _tokenText;
        private Garvanex.Controls.Layouts.CscTableLayoutPanel _tokenTable;
        private Garvanex.Controls.Controls.CscLabel _existingTokenLabel;
        private Garvanex.Controls.Controls.CscLookupEdit _existingToken;
        private Garvanex.Controls.Controls.CscLabel _description;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CloudTokenSelectorView));
            this._footer = new Garvanex.Controls.UserControls.CscViewFooterControl();
            this.RightCommandPanel = new Garvanex.Controls.Layouts.CscFlowLayoutPanel();
            this._cancelButton = new Garvanex.Controls.Controls.CscSimpleButton();
            this._header = new Garvanex.Controls.UserControls.CscViewHeaderControl();
            this._tokenTextWrapper = new Garvanex.Controls.UserControls.CscWrapper();
            this._tokenText = new Garvanex.Controls.Controls.CscMemoEdit();
            this.tableLayoutPanel1 = new Garvanex.Controls.Layouts.CscTableLayoutPanel();
            this._tokenTable = new Garvanex.Controls.Layouts.CscTableLayoutPanel();
            this._existingTokenLabel = new Garvanex.Controls.Controls.CscLabel();
            this._existingToken = new Garvanex.Controls.Controls.CscLookupEdit();
            this._description = new Garvanex.Controls.Controls.CscLabel();
            this._footer.Panel.SuspendLayout();
            this._footer.SuspendLayout();
            this.RightCommandPanel.SuspendLayout();
            this._tokenTextWrapper.Panel.SuspendLayout();
            this._tokenTextWrapper.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._tokenText.Properties)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this._tokenTable.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._existingToken.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // _footer
            // 
            resources.ApplyResources(this._footer, "_footer");
            this._footer.Name = "_footer";
            // 
            // _footer.Panel
            // 
            resources.ApplyResources(this._footer.Panel, "_footer.Panel");
            this._footer.Panel.BackColor = System.Drawing.Color.WhiteSmoke;
            this._footer.Panel.Controls.Add(this.RightCommandPanel);
            this._footer.Panel.Name = "Panel";
            // 
            // RightCommandPanel
            // 
            resources.ApplyResources(this.RightCommandPanel, "RightCommandPanel");
            this.RightCommandPanel.Controls.Add(this._cancelButton);
            this.RightCommandPanel.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.FormBackgroundFont;
            this.RightCommandPanel.Name = "RightCommandPanel";
            // 
            // _cancelButton
            // 
            resources.ApplyResources(this._cancelButton, "_cancelButton");
            this._cancelButton.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.FormBackgroundFontFadeStrong;
            this._cancelButton.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.FormBackgroundSimpleButton;
            this._cancelButton.Name = "_cancelButton";
            this._cancelButton.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
            // 
            // _header
            // 
            resources.ApplyResources(this._header, "_header");
            // 
            // _header.Panel
            // 
            resources.ApplyResources(this._header.ControlPanel, "_header.Panel");
            this._header.ControlPanel.Name = "Panel";
            this._header.DrawLine = true;
            this._header.HeaderMode = Garvanex.Controls.UserControls.CscViewHeaderControl.ViewHeaderControlMode.TitleOnly;
            this._header.IsFormHeader = true;
            this._header.Name = "_header";
            // 
            // _tokenTextWrapper
            // 
            resources.ApplyResources(this._tokenTextWrapper, "_tokenTextWrapper");
            this._tokenTextWrapper.IsDescriptionVisible = false;
            this._tokenTextWrapper.Name = "_tokenTextWrapper";
            // 
            // _tokenTextWrapper.Panel
            // 
            resources.ApplyResources(this._tokenTextWrapper.Panel, "_tokenTextWrapper.Panel");
            this._tokenTextWrapper.Panel.Controls.Add(this._tokenText);
            this._tokenTextWrapper.Panel.Name = "Panel";
            this._tokenTextWrapper.PanelDockStyle = null;
            // 
            // _tokenText
            // 
            this._tokenText.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.FormBackgroundFoundationFont;
            this._tokenText.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.FormBackgroundDarkLightBackgroundSimpleMemo;
            resources.ApplyResources(this._tokenText, "_tokenText");
            this._tokenText.Name = "_tokenText";
            this._tokenText.Properties.NullValuePrompt = resources.GetString("_tokenText.Properties.NullValuePrompt");
            this._tokenText.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("_tokenText.Properties.NullValuePromptShowForEmptyValue")));
            this._tokenText.Properties.PreferredHeightLinesCount = 3;
            this._tokenText.Properties.ShowNullValuePromptWhenFocused = true;
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this._tokenTextWrapper, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this._tokenTable, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this._description, 0, 2);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // _tokenTable
            // 
            resources.ApplyResources(this._tokenTable, "_tokenTable");
            this._tokenTable.Controls.Add(this._existingTokenLabel, 0, 0);
            this._tokenTable.Controls.Add(this._existingToken, 1, 0);
            this._tokenTable.Name = "_tokenTable";
            // 
            // _existingTokenLabel
            // 
            this._existingTokenLabel.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.FormBackgroundFoundationFont;
            this._existingTokenLabel.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.FormBackgroundMainLabel;
            resources.ApplyResources(this._existingTokenLabel, "_existingTokenLabel");
            this._existingTokenLabel.Name = "_existingTokenLabel";
            // 
            // _existingToken
            // 
            this._existingToken.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.FormBackgroundFoundationFont;
            this._existingToken.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.FormBackgroundDarkLightBackgroundSimpleMemo;
            resources.ApplyResources(this._existingToken, "_existingToken");
            this._existingToken.Name = "_existingToken";
            this._existingToken.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("_existingToken.Properties.Buttons"))))}
            );
           
            this._existingToken.Properties.NullText = resources.GetString("_existingToken.Properties.NullText");
            this._existingToken.Properties.NullValuePrompt = resources.GetString("_existingToken.Properties.NullValuePrompt");
            this._existingToken.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("_existingToken.Properties.NullValuePromptShowForEmptyValue")));
            this._existingToken.Properties.ShowNullValuePromptWhenFocused = true;
            // 
            // _description
            // 
            resources.ApplyResources(this._description, "_description");
            this._description.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.FormBackgroundFracture;
            this._description.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.FormBackgroundFractureLabel;
            this._description.Name = "_description";
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this._footer);
            this.Controls.Add(this._header);
            this.Name = "CloudTokenSelectorView";
            this._footer.Panel.ResumeLayout(false);
            this._footer.Panel.PerformLayout();
            this._footer.ResumeLayout(false);
            this._footer.PerformLayout();
            this.RightCommandPanel.ResumeLayout(false);
            this.RightCommandPanel.PerformLayout();
            this._tokenTextWrapper.Panel.ResumeLayout(false);
            this._tokenTextWrapper.ResumeLayout(false);
            this._tokenTextWrapper.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._tokenText.Properties)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this._tokenTable.ResumeLayout(false);
            this._tokenTable.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._existingToken.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        

        #endregion
     }
}
