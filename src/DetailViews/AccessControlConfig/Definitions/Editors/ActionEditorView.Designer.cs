#pragma warning disable 1591

namespace Garvanex.Shell.Views.DetailViews.AccessControlConfig.Definitions.Editors
{
    partial class ActionEditorView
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Garvanex.Shell.Views.DetailViews.AccessControlConfig.Definitions.Editors.ActionEditorView));
            this._scrollable = new Garvanex.Controls.Controls.CscScrollableControl();
            this._table = new Garvanex.Controls.Layouts.CscTableLayoutPanel();
            this._parameters = new Garvanex.Controls.Controls.CscListBox();
            this._title = new Garvanex.Controls.Controls.CscTextEdit();
            this._showInMonitor = new Garvanex.Controls.Controls.CscCheckEdit();
            this._titleCaption = new Garvanex.Controls.Controls.CscLabel();
            this._type = new Garvanex.Controls.Controls.CscLabel();
            this.cscLabel5 = new Garvanex.Controls.Controls.CscLabel();
            this.cscLabel4 = new Garvanex.Controls.Controls.CscLabel();
            this._parametersCaption = new Garvanex.Controls.Controls.CscLabel();
            this._bottom = new Garvanex.Controls.Controls.CscPanel();
            this._botomLine = new Garvanex.Controls.UserControls.CscLine();
            this._commandFlowLayout = new Garvanex.Controls.Layouts.CscFlowLayoutPanel();
            this._apply = new Garvanex.Controls.Controls.CscSimpleButton();
            this._cancel = new Garvanex.Controls.Controls.CscSimpleButton();
            this.cscLine1 = new Garvanex.Controls.UserControls.CscLine();
            this._leftActionLayout = new Garvanex.Controls.Layouts.CscFlowLayoutPanel();
            this._caption = new Garvanex.Controls.Controls.CscLabel();
            this.Panel = new System.Windows.Forms.Panel();
            this._scrollable.Panel.SuspendLayout();
            this._scrollable.SuspendLayout();
            this._table.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._parameters)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._title.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._showInMonitor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._bottom)).BeginInit();
            this._bottom.SuspendLayout();
            this._commandFlowLayout.SuspendLayout();
            this._leftActionLayout.SuspendLayout();
            this.SuspendLayout();
            // 
            // _scrollable
            // 
            this._scrollable.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this._scrollable, "_scrollable");
            this._scrollable.Name = "_scrollable";
            // 
            // _scrollable.Panel
            // 
            this._scrollable.Panel.Controls.Add(this._table);
            this._scrollable.Panel.Controls.Add(this._bottom);
            // 
            // _table
            // 
            resources.ApplyResources(this._table, "_table");
            this._table.Controls.Add(this._parameters, 1, 3);
            this._table.Controls.Add(this._title, 1, 1);
            this._table.Controls.Add(this._showInMonitor, 1, 2);
            this._table.Controls.Add(this._titleCaption, 0, 1);
            this._table.Controls.Add(this._type, 1, 0);
            this._table.Controls.Add(this.cscLabel5, 0, 0);
            this._table.Controls.Add(this.cscLabel4, 0, 2);
            this._table.Controls.Add(this._parametersCaption, 0, 3);
            this._table.LineColor = System.Drawing.Color.Empty;
            this._table.LineWidth = 0F;
            this._table.Name = "_table";
            // 
            // _parameters
            // 
            this._parameters.AllowHtmlDraw = DevExpress.Utils.DefaultBoolean.True;
            this._parameters.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.BackColor2;
            this._parameters.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.DumpedColors;
            resources.ApplyResources(this._parameters, "_parameters");
            this._parameters.ItemHeight = 30;
            this._parameters.Items.AddRange(new object[] {
            resources.GetString("_parameters.Items"),
            resources.GetString("_parameters.Items1")});
            this._parameters.Name = "_parameters";
            this._parameters.ShowFocusRect = false;
            // 
            // _title
            // 
            this._title.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.BackColor2;
            this._title.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.SelectedLightColors;
            resources.ApplyResources(this._title, "_title");
            this._title.Name = "_title";
            this._title.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this._title.Properties.ReadOnly = true;
            this._title.Properties.UseReadOnlyAppearance = false;
            // 
            // _showInMonitor
            // 
            this._showInMonitor.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Enabled;
            this._showInMonitor.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.SelectedLightColors;
            resources.ApplyResources(this._showInMonitor, "_showInMonitor");
            this._showInMonitor.Name = "_showInMonitor";
            this._showInMonitor.Properties.Caption = resources.GetString("_showInMonitor.Properties.Caption");
            this._showInMonitor.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("_showInMonitor.Properties.GlyphAlignment")));
            // 
            // _titleCaption
            // 
            this._titleCaption.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Enabled;
            this._titleCaption.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Regular;
            resources.ApplyResources(this._titleCaption, "_titleCaption");
            this._titleCaption.Name = "_titleCaption";
            // 
            // _type
            // 
            this._type.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this._type.AllowHtmlString = true;
            this._type.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Enabled;
            this._type.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Regular;
            resources.ApplyResources(this._type, "_type");
            this._type.Name = "_type";
            // 
            // cscLabel5
            // 
            this.cscLabel5.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Enabled;
            this.cscLabel5.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Regular;
            resources.ApplyResources(this.cscLabel5, "cscLabel5");
            this.cscLabel5.Name = "cscLabel5";
            // 
            // cscLabel4
            // 
            this.cscLabel4.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Enabled;
            this.cscLabel4.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Regular;
            resources.ApplyResources(this.cscLabel4, "cscLabel4");
            this.cscLabel4.Name = "cscLabel4";
            // 
            // _parametersCaption
            // 
            this._parametersCaption.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Enabled;
            this._parametersCaption.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Regular;
            resources.ApplyResources(this._parametersCaption, "_parametersCaption");
            this._parametersCaption.Name = "_parametersCaption";
            // 
            // _bottom
            // 
            resources.ApplyResources(this._bottom, "_bottom");
            this._bottom.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this._bottom.ContentImageOffset = new System.Drawing.Point(0, 0);
            this._bottom.Controls.Add(this._botomLine);
            this._bottom.Controls.Add(this._commandFlowLayout);
            this._bottom.Name = "_bottom";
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
            this._commandFlowLayout.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.BackColor1;
            this._commandFlowLayout.Name = "_commandFlowLayout";
            // 
            // _apply
            // 
            resources.ApplyResources(this._apply, "_apply");
            this._apply.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Default;
            this._apply.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Button;
            this._apply.Name = "_apply";
            this._apply.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
            // 
            // _cancel
            // 
            resources.ApplyResources(this._cancel, "_cancel");
            this._cancel.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Default;
            this._cancel.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Button;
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
            this._leftActionLayout.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.BackColor1;
            this._leftActionLayout.Name = "_leftActionLayout";
            // 
            // _caption
            // 
            this._caption.AutoEllipsis = true;
            this._caption.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Selected;
            this._caption.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.StatusBarControl;
            resources.ApplyResources(this._caption, "_caption");
            this._caption.Name = "_caption";
            // 
            // Panel
            // 
            resources.ApplyResources(this.Panel, "Panel");
            this.Panel.Name = "Panel";
            // 
            // ActionEditorView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._scrollable);
            this.Controls.Add(this.cscLine1);
            this.Controls.Add(this._leftActionLayout);
            this.Name = "ActionEditorView";
            this._scrollable.Panel.ResumeLayout(false);
            this._scrollable.Panel.PerformLayout();
            this._scrollable.ResumeLayout(false);
            this._scrollable.PerformLayout();
            this._table.ResumeLayout(false);
            this._table.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._parameters)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._title.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._showInMonitor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._bottom)).EndInit();
            this._bottom.ResumeLayout(false);
            this._bottom.PerformLayout();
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
        private Garvanex.Controls.Controls.CscPanel _bottom;
        private Garvanex.Controls.UserControls.CscLine _botomLine;
        private Garvanex.Controls.Layouts.CscFlowLayoutPanel _commandFlowLayout;
        private Garvanex.Controls.Controls.CscSimpleButton _apply;
        private Garvanex.Controls.Controls.CscSimpleButton _cancel;
        private Garvanex.Controls.Layouts.CscTableLayoutPanel _table;
        private Garvanex.Controls.Controls.CscLabel _titleCaption;
        private Garvanex.Controls.Controls.CscLabel _type;
        private Garvanex.Controls.Controls.CscLabel cscLabel5;
        private Garvanex.Controls.Controls.CscLabel cscLabel4;
        private Garvanex.Controls.Controls.CscCheckEdit _showInMonitor;
        private System.Windows.Forms.Panel Panel;
        private Garvanex.Controls.Controls.CscTextEdit _title;
        private Garvanex.Controls.Controls.CscLabel _parametersCaption;
        private Garvanex.Controls.Controls.CscListBox _parameters;
    }
}
#pragma warning restore 1591
