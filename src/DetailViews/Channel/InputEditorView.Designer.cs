namespace Garvanex.Shell.Views.DetailViews.Channel
{
    partial class InputEditorView
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InputEditorView));
            this._scrollable = new Garvanex.Controls.Controls.CscScrollableControl();
            this._innerTableLayout = new Garvanex.Controls.Layouts.CscTableLayoutPanel();
            this._title = new Garvanex.Controls.UserControls.CscTextBox();
            this._isEnabled = new Garvanex.Controls.UserControls.CscCheckBox();
            this._botomLine = new Garvanex.Controls.UserControls.CscLine();
            this._commandFlowLayout = new Garvanex.Controls.Layouts.CscFlowLayoutPanel();
            this._apply = new Garvanex.Controls.Controls.CscSimpleButton();
            this._cancel = new Garvanex.Controls.Controls.CscSimpleButton();
            this.cscLine1 = new Garvanex.Controls.UserControls.CscLine();
            this._leftActionLayout = new Garvanex.Controls.Layouts.CscFlowLayoutPanel();
            this._caption = new Garvanex.Controls.Controls.CscLabel();
            this._scrollable.SuspendLayout();
            this._innerTableLayout.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._title.TextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._isEnabled.CheckEditProperties)).BeginInit();
            this._commandFlowLayout.SuspendLayout();
            this._leftActionLayout.SuspendLayout();
            this.SuspendLayout();
            // 
            // _scrollable
            // 
            this._scrollable.Control = this._innerTableLayout;
            this._scrollable.Panel.Controls.Add(this._innerTableLayout);
            resources.ApplyResources(this._scrollable, "_scrollable");
            this._scrollable.Name = "_scrollable";
            this._scrollable.TabStop = false;
            // 
            // _innerTableLayout
            // 
            resources.ApplyResources(this._innerTableLayout, "_innerTableLayout");
            this._innerTableLayout.Controls.Add(this._title, 0, 0);
            this._innerTableLayout.Controls.Add(this._isEnabled, 0, 1);
            this._innerTableLayout.Name = "_innerTableLayout";
            // 
            // _title
            // 
            resources.ApplyResources(this._title, "_title");
            this._title.EditMaximumSize = new System.Drawing.Size(0, 0);
            this._title.IsDescriptionVisible = false;
            this._title.Name = "_title";
            this._title.TextEditProperties.UseChangedBackColor = true;
            // 
            // _isEnabled
            // 
            this._isEnabled.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("_isEnabled.Appearance.BackColor")));
            this._isEnabled.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this._isEnabled, "_isEnabled");
            this._isEnabled.Checked = false;
            this._isEnabled.CheckEditProperties.AutoHeight = ((bool)(resources.GetObject("_isEnabled.CheckEditProperties.AutoHeight")));
            this._isEnabled.CheckEditProperties.AutoWidth = true;
            this._isEnabled.CheckEditProperties.Caption = resources.GetString("_isEnabled.CheckEditProperties.Caption");
            this._isEnabled.CheckEditProperties.FullFocusRect = true;
            this._isEnabled.CheckEditProperties.UseChangedBackColor = true;
            this._isEnabled.CheckStyle = ((DevExpress.XtraEditors.Controls.CheckStyles)(-2));
            this._isEnabled.IsDescriptionVisible = false;
            this._isEnabled.Name = "_isEnabled";
            // 
            // _botomLine
            // 
            resources.ApplyResources(this._botomLine, "_botomLine");
            this._botomLine.LineWidth = 1;
            this._botomLine.Name = "_botomLine";
            this._botomLine.Orientation = Garvanex.Controls.Editors.Orientation.Horizontal;
            // 
            // _commandFlowLayout
            // 
            resources.ApplyResources(this._commandFlowLayout, "_commandFlowLayout");
            this._commandFlowLayout.Controls.Add(this._apply);
            this._commandFlowLayout.Controls.Add(this._cancel);
            this._commandFlowLayout.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Panel;
            this._commandFlowLayout.Name = "_commandFlowLayout";
            // 
            // _apply
            // 
            resources.ApplyResources(this._apply, "_apply");
            this._apply.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.ActionButton;
            this._apply.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.ActionButton;
            this._apply.Name = "_apply";
            this._apply.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
            // 
            // _cancel
            // 
            resources.ApplyResources(this._cancel, "_cancel");
            this._cancel.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.ActionButton;
            this._cancel.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.ActionButton;
            this._cancel.Name = "_cancel";
            this._cancel.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
            // 
            // cscLine1
            // 
            resources.ApplyResources(this.cscLine1, "cscLine1");
            this.cscLine1.LineWidth = 1;
            this.cscLine1.Name = "cscLine1";
            this.cscLine1.Orientation = Garvanex.Controls.Editors.Orientation.Horizontal;
            // 
            // _leftActionLayout
            // 
            resources.ApplyResources(this._leftActionLayout, "_leftActionLayout");
            this._leftActionLayout.Controls.Add(this._caption);
            this._leftActionLayout.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Panel;
            this._leftActionLayout.Name = "_leftActionLayout";
            // 
            // _caption
            // 
            this._caption.AutoEllipsis = true;
            resources.ApplyResources(this._caption, "_caption");
            this._caption.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Caption;
            this._caption.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Caption;
            this._caption.Name = "_caption";
            // 
            // InputEditorView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._scrollable);
            this.Controls.Add(this._botomLine);
            this.Controls.Add(this._commandFlowLayout);
            this.Controls.Add(this.cscLine1);
            this.Controls.Add(this._leftActionLayout);
            this.Name = "InputEditorView";
            this._scrollable.ResumeLayout(false);
            this._scrollable.PerformLayout();
            this._innerTableLayout.ResumeLayout(false);
            this._innerTableLayout.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._title.TextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._isEnabled.CheckEditProperties)).EndInit();
            this._commandFlowLayout.ResumeLayout(false);
            this._commandFlowLayout.PerformLayout();
            this._leftActionLayout.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private Garvanex.Controls.Layouts.CscFlowLayoutPanel _leftActionLayout;
        private Garvanex.Controls.Controls.CscLabel _caption;
        private Garvanex.Controls.UserControls.CscLine cscLine1;
        private Garvanex.Controls.Controls.CscScrollableControl _scrollable;
        private Garvanex.Controls.Layouts.CscTableLayoutPanel _innerTableLayout;
        private Garvanex.Controls.Layouts.CscFlowLayoutPanel _commandFlowLayout;
        private Garvanex.Controls.Controls.CscSimpleButton _apply;
        private Garvanex.Controls.Controls.CscSimpleButton _cancel;
        private Garvanex.Controls.UserControls.CscLine _botomLine;
        private Garvanex.Controls.UserControls.CscTextBox _title;
        private Garvanex.Controls.UserControls.CscCheckBox _isEnabled;
    }
}
