using Garvanex.Controls.Editors;

namespace Garvanex.Shell.Views.DetailViews.Server.AccessControlConfiguration
{
    using System.ComponentModel;

    using Garvanex.Controls.Helpers.StyleControllers;
    using Garvanex.Shell.Properties;

    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;

    partial class SeverityEditorView
    {
        private IContainer components;

        private Garvanex.Controls.UserControls.CscLine _botomLine;
        private Garvanex.Controls.Layouts.CscFlowLayoutPanel _commandFlowLayout;
        private Garvanex.Controls.Layouts.CscFlowLayoutPanel _leftActionLayout;
        private Garvanex.Controls.Controls.CscLabel _caption;
        private Garvanex.Controls.UserControls.CscLine garvanexLine1;
        private Garvanex.Controls.Controls.CscScrollableControl _scrollable;
        private Garvanex.Controls.Layouts.CscTableLayoutPanel _innerTableLayout;
        private Garvanex.Controls.Controls.CscSimpleButton _apply;
        private Garvanex.Controls.Controls.CscSimpleButton _cancel;
        private Garvanex.Controls.UserControls.CscTextBox _title;
        private Garvanex.Controls.UserControls.CscWrapper _colorWrapper;
        private Garvanex.Controls.Controls.CscSolidColorEdit _color;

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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SeverityEditorView));
            this._colorWrapper = new Garvanex.Controls.UserControls.CscWrapper();
            this._color = new Garvanex.Controls.Controls.CscSolidColorEdit();
            this._scrollable = new Garvanex.Controls.Controls.CscScrollableControl();
            this._innerTableLayout = new Garvanex.Controls.Layouts.CscTableLayoutPanel();
            this._title = new Garvanex.Controls.UserControls.CscTextBox();
            this._botomLine = new Garvanex.Controls.UserControls.CscLine();
            this._commandFlowLayout = new Garvanex.Controls.Layouts.CscFlowLayoutPanel();
            this._apply = new Garvanex.Controls.Controls.CscSimpleButton();
            this._cancel = new Garvanex.Controls.Controls.CscSimpleButton();
            this.garvanexLine1 = new Garvanex.Controls.UserControls.CscLine();
            this._leftActionLayout = new Garvanex.Controls.Layouts.CscFlowLayoutPanel();
            this._caption = new Garvanex.Controls.Controls.CscLabel();
            this._colorWrapper.Panel.SuspendLayout();
            this._colorWrapper.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._color.Properties)).BeginInit();
            this._scrollable.Panel.SuspendLayout();
            this._scrollable.SuspendLayout();
            this._innerTableLayout.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._title.TextEditProperties)).BeginInit();
            this._commandFlowLayout.SuspendLayout();
            this._leftActionLayout.SuspendLayout();
            this.SuspendLayout();
            // 
            // _colorWrapper
            // 
            resources.ApplyResources(this._colorWrapper, "_colorWrapper");
            this._colorWrapper.IsDescriptionVisible = false;
            this._colorWrapper.Name = "_colorWrapper";
            // 
            // _colorWrapper.Panel
            // 
            resources.ApplyResources(this._colorWrapper.Panel, "_colorWrapper.Panel");
            this._colorWrapper.Panel.Controls.Add(this._color);
            this._colorWrapper.Panel.Name = "Panel";
            this._colorWrapper.PanelDockStyle = null;
            // 
            // _color
            // 
            this._color.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Editor;
            this._color.CscControlProperties.UiStyleConrtollerStyle = Style.WorkingAreaBackgroundLvl2;

            resources.ApplyResources(this._color, "_color");
            this._color.Name = "_color";
            this._color.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("_color.Properties.Buttons"))))});
            this._color.Properties.IsInstantUpdate = false;
            this._color.Properties.UseChangedBackColor = true;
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
            this._innerTableLayout.Controls.Add(this._title, 0, 0);
            this._innerTableLayout.Controls.Add(this._colorWrapper, 0, 1);
            this._innerTableLayout.LineColor = System.Drawing.Color.Empty;
            this._innerTableLayout.LineWidth = 0F;
            this._innerTableLayout.Name = "_innerTableLayout";
            // 
            // _title
            // 
            resources.ApplyResources(this._title, "_title");
            this._title.EditMaximumSize = new System.Drawing.Size(0, 0);
            this._title.IsDescriptionVisible = false;
            this._title.Name = "_title";
            // 
            // 
            // 
            this._title.TextEditProperties.ReadOnly = true;
            this._title.TextEditProperties.UseChangedBackColor = true;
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
            this._commandFlowLayout.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Frame;
            this._commandFlowLayout.Name = "_commandFlowLayout";
            // 
            // _apply
            // 
            this._apply.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.FramedControl;
            this._apply.CscControlProperties.UiStyleConrtollerStyle = Style.WorkingAreaBackgroundLvl4;
            resources.ApplyResources(this._apply, "_apply");
            this._apply.Name = "_apply";
            this._apply.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
            // 
            // _cancel
            // 
            this._cancel.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.FramedControl;
            this._cancel.CscControlProperties.UiStyleConrtollerStyle = Style.WorkingAreaBackgroundLvl4;
            resources.ApplyResources(this._cancel, "_cancel");
            this._cancel.Name = "_cancel";
            this._cancel.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
            // 
            // garvanexLine1
            // 
            resources.ApplyResources(this.garvanexLine1, "garvanexLine1");
            this.garvanexLine1.LineWidth = 1;
            this.garvanexLine1.Name = "garvanexLine1";
            this.garvanexLine1.Orientation = Garvanex.Controls.Editors.Orientation.Horizontal;
            // 
            // _leftActionLayout
            // 
            resources.ApplyResources(this._leftActionLayout, "_leftActionLayout");
            this._leftActionLayout.Controls.Add(this._caption);
            this._leftActionLayout.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Frame;
            this._leftActionLayout.Name = "_leftActionLayout";
            // 
            // _caption
            // 
            this._caption.AutoEllipsis = true;
            this._caption.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Labels;
            this._caption.CscControlProperties.UiStyleConrtollerStyle = Style.WorkingAreaBackgroundLvl3;
            resources.ApplyResources(this._caption, "_caption");
            this._caption.Name = "_caption";
            // 
            // SeverityEditorView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._scrollable);
            this.Controls.Add(this._botomLine);
            this.Controls.Add(this._commandFlowLayout);
            this.Controls.Add(this.garvanexLine1);
            this.Controls.Add(this._leftActionLayout);
            this.Name = "SeverityEditorView";
            this._colorWrapper.Panel.ResumeLayout(false);
            this._colorWrapper.ResumeLayout(false);
            this._colorWrapper.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._color.Properties)).EndInit();
            this._scrollable.Panel.ResumeLayout(false);
            this._scrollable.Panel.PerformLayout();
            this._scrollable.ResumeLayout(false);
            this._scrollable.PerformLayout();
            this._innerTableLayout.ResumeLayout(false);
            this._innerTableLayout.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._title.TextEditProperties)).EndInit();
            this._commandFlowLayout.ResumeLayout(false);
            this._commandFlowLayout.PerformLayout();
            this._leftActionLayout.ResumeLayout(false);
            this._leftActionLayout.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
