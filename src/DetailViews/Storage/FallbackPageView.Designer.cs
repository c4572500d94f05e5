namespace Garvanex.Shell.Views.DetailViews.Storage
{
    partial class FallbackPageView
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private Controls.UserControls.CscViewHeaderControl garvanexViewHeaderControl1;
        private Controls.Layouts.CscTableLayoutPanel _table;
        private Controls.Controls.CscLabel _intro;
        private Controls.Controls.CscScrollableControl _scrollable;
        private Controls.Controls.CscPanel _panel;
        private Garvanex.Controls.Controls.CscLabel _fallbackActivationTimeoutNote;
        private Garvanex.Controls.Controls.CscTextEdit _fallbackActivationTimeout;
        private Garvanex.Controls.Controls.CscLabel _fallbackActivationTimeoutLabel;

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
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FallbackPageView));
            garvanexViewHeaderControl1 = new Controls.UserControls.CscViewHeaderControl();
            _scrollable = new Garvanex.Controls.Controls.CscScrollableControl();
            _panel = new Garvanex.Controls.Controls.CscPanel();
            _table = new Garvanex.Controls.Layouts.CscTableLayoutPanel();
            _fallbackActivationTimeoutLabel = new Garvanex.Controls.Controls.CscLabel();
            _intro = new Garvanex.Controls.Controls.CscLabel();
            _fallbackActivationTimeoutNote = new Garvanex.Controls.Controls.CscLabel();
            _fallbackActivationTimeout = new Garvanex.Controls.Controls.CscTextEdit();
            _scrollable.SuspendLayout();
            _panel.BeginInit();
            _panel.SuspendLayout();
            _table.SuspendLayout();
            _fallbackActivationTimeout.Properties.BeginInit();
            SuspendLayout();
            // 
            // garvanexViewHeaderControl1
            // 
            resources.ApplyResources(garvanexViewHeaderControl1, "garvanexViewHeaderControl1");
            // 
            // garvanexViewHeaderControl1.ControlPanel
            // 
            resources.ApplyResources(garvanexViewHeaderControl1.ControlPanel, "garvanexViewHeaderControl1.Panel");
            garvanexViewHeaderControl1.ControlPanel.Name = "Panel";
            garvanexViewHeaderControl1.HeaderMode = Garvanex.Controls.UserControls.CscViewHeaderControl.ViewHeaderControlMode.ImageAndCaption;
            garvanexViewHeaderControl1.IsFormHeader = true;
            garvanexViewHeaderControl1.Name = "garvanexViewHeaderControl1";
            // 
            // _scrollable
            // 
            _scrollable.Panel.Controls.Add(_panel);
            resources.ApplyResources(_scrollable, "_scrollable");
            _scrollable.Name = "_scrollable";
            _scrollable.TabStop = false;
            // 
            // _panel
            // 
            resources.ApplyResources(_panel, "_panel");
            _panel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            _panel.ContentImageOffset = new System.Drawing.Point(0, 0);
            _panel.Controls.Add(_table);
            _panel.Name = "_panel";
            _panel.OverrideGetPreferredSize = true;
            // 
            // _table
            // 
            resources.ApplyResources(_table, "_table");
            _table.Controls.Add(_fallbackActivationTimeoutLabel, 0, 1);
            _table.Controls.Add(_intro, 0, 0);
            _table.Controls.Add(_fallbackActivationTimeoutNote, 0, 2);
            _table.Controls.Add(_fallbackActivationTimeout, 1, 1);
            _table.Name = "_table";
            // 
            // _fallbackActivationTimeoutLabel
            // 
            _fallbackActivationTimeoutLabel.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.MainControl;
            _fallbackActivationTimeoutLabel.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Label;
            resources.ApplyResources(_fallbackActivationTimeoutLabel, "_fallbackActivationTimeoutLabel");
            _fallbackActivationTimeoutLabel.Name = "_fallbackActivationTimeoutLabel";
            // 
            // _intro
            // 
            resources.ApplyResources(_intro, "_intro");
            _table.SetColumnSpan(_intro, 5);
            _intro.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Hint;
            _intro.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Label;
            _intro.Name = "_intro";
            // 
            // _fallbackActivationTimeoutNote
            // 
            _fallbackActivationTimeoutNote.Appearance.Image = Images.icon_16_yellow_alert;
            _fallbackActivationTimeoutNote.Appearance.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            resources.ApplyResources(_fallbackActivationTimeoutNote, "_fallbackActivationTimeoutNote");
            _table.SetColumnSpan(_fallbackActivationTimeoutNote, 5);
            _fallbackActivationTimeoutNote.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.TextColor;
            _fallbackActivationTimeoutNote.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Alert;
            _fallbackActivationTimeoutNote.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            _fallbackActivationTimeoutNote.Name = "_fallbackActivationTimeoutNote";
            // 
            // _fallbackActivationTimeout
            // 
            _fallbackActivationTimeout.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.MainControl;
            _fallbackActivationTimeout.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.TextEditInteger;
            resources.ApplyResources(_fallbackActivationTimeout, "_fallbackActivationTimeout");
            _fallbackActivationTimeout.Name = "_fallbackActivationTimeout";
            _fallbackActivationTimeout.Properties.Mask.AutoComplete = (DevExpress.XtraEditors.Mask.AutoCompleteType)resources.GetObject("_fallbackActivationTimeout.Properties.Mask.AutoComplete");
            _fallbackActivationTimeout.Properties.Mask.EditMask = resources.GetString("_fallbackActivationTimeout.Properties.Mask.EditMask");
            _fallbackActivationTimeout.Properties.Mask.MaskType = (DevExpress.XtraEditors.Mask.MaskType)resources.GetObject("_fallbackActivationTimeout.Properties.Mask.MaskType");
            _fallbackActivationTimeout.Properties.Mask.ShowPlaceHolders = (bool)resources.GetObject("_fallbackActivationTimeout.Properties.Mask.ShowPlaceHolders");
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(_scrollable);
            Controls.Add(garvanexViewHeaderControl1);
            Name = "FallbackPageView";
            _scrollable.ResumeLayout(false);
            _scrollable.PerformLayout();
            _panel.EndInit();
            _panel.ResumeLayout(false);
            _panel.PerformLayout();
            _table.ResumeLayout(false);
            _table.PerformLayout();
            _fallbackActivationTimeout.Properties.EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
