namespace Garvanex.Shell.Views.DetailViews.Channel.OnvifMessages.MessageHandlerElements.Editors
{
    partial class AttributeEditorView
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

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

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AttributeEditorView));
            this._expressionWrapper = new Garvanex.Controls.UserControls.CscWrapper();
            this._expression = new Garvanex.Controls.Controls.CscMemoEdit();
            this._xPathWrapper = new Garvanex.Controls.UserControls.CscWrapper();
            this._selectNode = new Garvanex.Controls.Controls.CscSimpleButton();
            this._xPath = new Garvanex.Controls.Controls.CscMemoEdit();
            this._scrollable = new Garvanex.Controls.Controls.CscScrollableControl();
            this._innerTableLayout = new Garvanex.Controls.Layouts.CscTableLayoutPanel();
            this._isCaseSensitive = new Garvanex.Controls.UserControls.CscCheckBox();
            this._name = new Garvanex.Controls.UserControls.CscTextBox();
            this._isRegExp = new Garvanex.Controls.UserControls.CscCheckBox();
            this._botomLine = new Garvanex.Controls.UserControls.CscLine();
            this._commandFlowLayout = new Garvanex.Controls.Layouts.CscFlowLayoutPanel();
            this._apply = new Garvanex.Controls.Controls.CscSimpleButton();
            this._cancel = new Garvanex.Controls.Controls.CscSimpleButton();
            this.cscLine1 = new Garvanex.Controls.UserControls.CscLine();
            this._leftActionLayout = new Garvanex.Controls.Layouts.CscFlowLayoutPanel();
            this._caption = new Garvanex.Controls.Controls.CscLabel();
            this._expressionWrapper.Panel.SuspendLayout();
            this._expressionWrapper.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._expression.Properties)).BeginInit();
            this._xPathWrapper.Panel.SuspendLayout();
            this._xPathWrapper.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._xPath.Properties)).BeginInit();
            this._scrollable.Panel.SuspendLayout();
            this._scrollable.SuspendLayout();
            this._innerTableLayout.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._isCaseSensitive.CheckEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._name.TextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._isRegExp.CheckEditProperties)).BeginInit();
            this._commandFlowLayout.SuspendLayout();
            this._leftActionLayout.SuspendLayout();
            this.SuspendLayout();
            // 
            // _expressionWrapper
            // 
            resources.ApplyResources(this._expressionWrapper, "_expressionWrapper");
            this._expressionWrapper.Name = "_expressionWrapper";
            // 
            // _expressionWrapper.Panel
            // 
            resources.ApplyResources(this._expressionWrapper.Panel, "_expressionWrapper.Panel");
            this._expressionWrapper.Panel.Controls.Add(this._expression);
            this._expressionWrapper.Panel.Name = "Panel";
            this._expressionWrapper.PanelDockStyle = null;
            // 
            // _expression
            // 
            this._expression.CausesValidation = false;
            this._expression.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Edit;
            this._expression.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.SecuredSightEditStyle;
            resources.ApplyResources(this._expression, "_expression");
            this._expression.Name = "_expression";
            this._expression.Properties.PreferredHeightLinesCount = 2;
            this._expression.Properties.UseChangedBackColor = true;
            // 
            // _xPathWrapper
            // 
            resources.ApplyResources(this._xPathWrapper, "_xPathWrapper");
            this._xPathWrapper.Controls.Add(this._selectNode);
            this._xPathWrapper.Name = "_xPathWrapper";
            // 
            // _xPathWrapper.Panel
            // 
            resources.ApplyResources(this._xPathWrapper.Panel, "_xPathWrapper.Panel");
            this._xPathWrapper.Panel.Controls.Add(this._xPath);
            this._xPathWrapper.Panel.Name = "Panel";
            this._xPathWrapper.PanelDockStyle = null;
            // 
            // _selectNode
            // 
            resources.ApplyResources(this._selectNode, "_selectNode");
            this._selectNode.AutoWidthInLayoutControl = true;
            this._selectNode.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Button;
            this._selectNode.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.SecuredSightPanelButton;
            this._selectNode.Name = "_selectNode";
            this._selectNode.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            // 
            // _xPath
            // 
            this._xPath.CausesValidation = false;
            this._xPath.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Edit;
            this._xPath.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.SecuredSightEditStyle;
            resources.ApplyResources(this._xPath, "_xPath");
            this._xPath.Name = "_xPath";
            this._xPath.Properties.PreferredHeightLinesCount = 2;
            this._xPath.Properties.UseChangedBackColor = true;
            // 
            // _scrollable
            // 
            this._scrollable.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this._scrollable, "_scrollable");
            this._scrollable.Name = "_scrollable";
            // 
            // _scrollable.Panel
            // 
            this._scrollable.Panel.Controls.Add(this._innerTableLayout);
            // 
            // _innerTableLayout
            // 
            resources.ApplyResources(this._innerTableLayout, "_innerTableLayout");
            this._innerTableLayout.Controls.Add(this._xPathWrapper, 0, 1);
            this._innerTableLayout.Controls.Add(this._isCaseSensitive, 0, 4);
            this._innerTableLayout.Controls.Add(this._name, 0, 0);
            this._innerTableLayout.Controls.Add(this._expressionWrapper, 0, 2);
            this._innerTableLayout.Controls.Add(this._isRegExp, 0, 3);
            this._innerTableLayout.LineColor = System.Drawing.Color.Empty;
            this._innerTableLayout.LineWidth = 0F;
            this._innerTableLayout.Name = "_innerTableLayout";
            // 
            // _isCaseSensitive
            // 
            this._isCaseSensitive.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("_isCaseSensitive.Appearance.BackColor")));
            this._isCaseSensitive.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this._isCaseSensitive, "_isCaseSensitive");
            this._isCaseSensitive.Checked = false;
            this._isCaseSensitive.CheckEditProperties.AutoHeight = ((bool)(resources.GetObject("_isCaseSensitive.CheckEditProperties.AutoHeight")));
            this._isCaseSensitive.CheckEditProperties.AutoWidth = true;
            this._isCaseSensitive.CheckEditProperties.Caption = resources.GetString("_isCaseSensitive.CheckEditProperties.Caption");
            this._isCaseSensitive.CheckEditProperties.FullFocusRect = true;
            this._isCaseSensitive.CheckEditProperties.UseChangedBackColor = true;
            this._isCaseSensitive.CheckStyle = ~DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this._isCaseSensitive.IsDescriptionVisible = true;
            this._isCaseSensitive.Name = "_isCaseSensitive";
            // 
            // _name
            // 
            resources.ApplyResources(this._name, "_name");
            this._name.EditMaximumSize = new System.Drawing.Size(0, 0);
            this._name.Name = "_name";
            this._name.TextEditProperties.UseChangedBackColor = true;
            // 
            // _isRegExp
            // 
            this._isRegExp.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("_isRegExp.Appearance.BackColor")));
            this._isRegExp.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this._isRegExp, "_isRegExp");
            this._isRegExp.Checked = false;
            this._isRegExp.CheckEditProperties.AutoHeight = ((bool)(resources.GetObject("_isRegExp.CheckEditProperties.AutoHeight")));
            this._isRegExp.CheckEditProperties.AutoWidth = true;
            this._isRegExp.CheckEditProperties.Caption = resources.GetString("_isRegExp.CheckEditProperties.Caption");
            this._isRegExp.CheckEditProperties.FullFocusRect = true;
            this._isRegExp.CheckEditProperties.UseChangedBackColor = true;
            this._isRegExp.CheckStyle = ~DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this._isRegExp.IsDescriptionVisible = true;
            this._isRegExp.Name = "_isRegExp";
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
            this._apply.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.EntityPanel;
            this._apply.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.SecuredSightPanelButton;
            this._apply.Name = "_apply";
            this._apply.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
            // 
            // _cancel
            // 
            resources.ApplyResources(this._cancel, "_cancel");
            this._cancel.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.EntityPanel;
            this._cancel.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.SecuredSightPanelButton;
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
            this._caption.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Title;
            this._caption.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.SecuredSightPanelTitle;
            this._caption.Name = "_caption";
            // 
            // AttributeEditorView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._scrollable);
            this.Controls.Add(this._botomLine);
            this.Controls.Add(this._commandFlowLayout);
            this.Controls.Add(this.cscLine1);
            this.Controls.Add(this._leftActionLayout);
            this.Name = "AttributeEditorView";
            this._expressionWrapper.Panel.ResumeLayout(false);
            this._expressionWrapper.ResumeLayout(false);
            this._expressionWrapper.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._expression.Properties)).EndInit();
            this._xPathWrapper.Panel.ResumeLayout(false);
            this._xPathWrapper.ResumeLayout(false);
            this._xPathWrapper.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._xPath.Properties)).EndInit();
            this._scrollable.Panel.ResumeLayout(false);
            this._scrollable.Panel.PerformLayout();
            this._scrollable.ResumeLayout(false);
            this._scrollable.PerformLayout();
            this._innerTableLayout.ResumeLayout(false);
            this._innerTableLayout.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._isCaseSensitive.CheckEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._name.TextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._isRegExp.CheckEditProperties)).EndInit();
            this._commandFlowLayout.ResumeLayout(false);
            this._commandFlowLayout.PerformLayout();
            this._leftActionLayout.ResumeLayout(false);
            this._leftActionLayout.PerformLayout();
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
        private Garvanex.Controls.UserControls.CscTextBox _name;
        private Garvanex.Controls.UserControls.CscWrapper _expressionWrapper;
        private Garvanex.Controls.UserControls.CscCheckBox _isCaseSensitive;
        private Garvanex.Controls.Controls.CscMemoEdit _expression;
        private Garvanex.Controls.UserControls.CscCheckBox _isRegExp;
        private Garvanex.Controls.UserControls.CscWrapper _xPathWrapper;
        private Garvanex.Controls.Controls.CscMemoEdit _xPath;
        private Garvanex.Controls.Controls.CscSimpleButton _selectNode;
    }
}
