namespace Garvanex.Shell.Views.DetailViews.Channel.Editors
{
    partial class PolylinePropertiesView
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PolylinePropertiesView));
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            this._header = new Garvanex.Controls.UserControls.CscViewHeaderControl();
            this._colorWrapper = new Garvanex.Controls.UserControls.CscWrapper();
            this._color = new Garvanex.Controls.Controls.CscSolidColorEdit();
            this._scrollable = new Garvanex.Controls.Controls.CscScrollableControl();
            this._table = new Garvanex.Controls.Layouts.CscTableLayoutPanel();
            this.cscLabel2 = new Garvanex.Controls.Controls.CscLabel();
            this.cscLabel1 = new Garvanex.Controls.Controls.CscLabel();
            this._type = new Garvanex.Controls.Controls.CscLabel();
            this.cscLabel5 = new Garvanex.Controls.Controls.CscLabel();
            this._title = new Garvanex.Controls.UserControls.CscTextBox();
            this.cscLine1 = new Garvanex.Controls.UserControls.CscLine();
            this._bottom = new Garvanex.Controls.Layouts.CscFlowLayoutPanel();
            this._delete = new Garvanex.Controls.Controls.CscSimpleButton();
            this._colorWrapper.Panel.SuspendLayout();
            this._colorWrapper.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._color.Properties)).BeginInit();
            this._scrollable.Panel.SuspendLayout();
            this._scrollable.SuspendLayout();
            this._table.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._title.TextEditProperties)).BeginInit();
            this._bottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // _header
            // 
            this._header.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this._header.AllowHtmlString = true;
            resources.ApplyResources(this._header, "_header");
            // 
            // _header.Panel
            // 
            resources.ApplyResources(this._header.ControlPanel, "_header.Panel");
            this._header.ControlPanel.Name = "Panel";
            this._header.DrawLine = true;
            this._header.HeaderMode = Garvanex.Controls.UserControls.CscViewHeaderControl.ViewHeaderControlMode.Editor;
            this._header.IsFormHeader = false;
            this._header.Name = "_header";
            // 
            // _colorWrapper
            // 
            resources.ApplyResources(this._colorWrapper, "_colorWrapper");
            this._colorWrapper.IsCaptionVisible = false;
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
            this._color.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.DetailView;
            this._color.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.ColorEdit;
            resources.ApplyResources(this._color, "_color");
            this._color.Name = "_color";
            this._color.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this._color.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("_color.Properties.Buttons"))), resources.GetString("_color.Properties.Buttons1"), ((int)(resources.GetObject("_color.Properties.Buttons2"))), ((bool)(resources.GetObject("_color.Properties.Buttons3"))), ((bool)(resources.GetObject("_color.Properties.Buttons4"))), ((bool)(resources.GetObject("_color.Properties.Buttons5"))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject("_color.Properties.Buttons6"))), ((System.Drawing.Image)(resources.GetObject("_color.Properties.Buttons7"))), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, resources.GetString("_color.Properties.Buttons8"), resources.GetObject("_color.Properties.Buttons9"), ((DevExpress.Utils.SuperToolTip)(resources.GetObject("_color.Properties.Buttons10"))), ((bool)(resources.GetObject("_color.Properties.Buttons11"))))});
            this._color.Properties.IsInstantUpdate = false;
            this._color.Properties.UseChangedBackColor = true;
            // 
            // _scrollable
            // 
            this._scrollable.BackColor = System.Drawing.Color.Transparent;
            this._scrollable.ControlDockStyle = System.Windows.Forms.DockStyle.Top;
            resources.ApplyResources(this._scrollable, "_scrollable");
            this._scrollable.Name = "_scrollable";
            // 
            // _scrollable.Panel
            // 
            this._scrollable.Panel.Controls.Add(this._table);
            // 
            // _table
            // 
            resources.ApplyResources(this._table, "_table");
            this._table.Controls.Add(this.cscLabel2, 0, 2);
            this._table.Controls.Add(this.cscLabel1, 0, 1);
            this._table.Controls.Add(this._type, 1, 0);
            this._table.Controls.Add(this.cscLabel5, 0, 0);
            this._table.Controls.Add(this._title, 1, 1);
            this._table.Controls.Add(this._colorWrapper, 1, 2);
            this._table.Name = "_table";
            // 
            // cscLabel2
            // 
            this.cscLabel2.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.DetailView;
            this.cscLabel2.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Label;
            resources.ApplyResources(this.cscLabel2, "cscLabel2");
            this.cscLabel2.Name = "cscLabel2";
            // 
            // cscLabel1
            // 
            this.cscLabel1.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.DetailView;
            this.cscLabel1.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Label;
            resources.ApplyResources(this.cscLabel1, "cscLabel1");
            this.cscLabel1.Name = "cscLabel1";
            // 
            // _type
            // 
            this._type.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this._type.AllowHtmlString = true;
            this._type.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.DetailView;
            this._type.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Label;
            resources.ApplyResources(this._type, "_type");
            this._type.Name = "_type";
            // 
            // cscLabel5
            // 
            this.cscLabel5.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.DetailView;
            this.cscLabel5.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Label;
            resources.ApplyResources(this.cscLabel5, "cscLabel5");
            this.cscLabel5.Name = "cscLabel5";
            // 
            // _title
            // 
            resources.ApplyResources(this._title, "_title");
            this._title.EditMaximumSize = new System.Drawing.Size(0, 0);
            this._title.IsCaptionVisible = false;
            this._title.IsDescriptionVisible = false;
            this._title.Name = "_title";
            this._title.TextEditProperties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this._title.TextEditProperties.UseChangedBackColor = true;
            // 
            // cscLine1
            // 
            resources.ApplyResources(this.cscLine1, "cscLine1");
            this.cscLine1.LineWidth = 1;
            this.cscLine1.Name = "cscLine1";
            this.cscLine1.Orientation = Garvanex.Controls.Editors.Orientation.Horizontal;
            // 
            // _bottom
            // 
            resources.ApplyResources(this._bottom, "_bottom");
            this._bottom.Controls.Add(this._delete);
            this._bottom.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.BottomPanel;
            this._bottom.Name = "_bottom";
            // 
            // _delete
            // 
            resources.ApplyResources(this._delete, "_delete");
            this._delete.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.DeleteButton;
            this._delete.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.DeleteButton;
            this._delete.Name = "_delete";
            this._delete.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            // 
            // PolylinePropertiesView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._scrollable);
            this.Controls.Add(this.cscLine1);
            this.Controls.Add(this._bottom);
            this.Controls.Add(this._header);
            this.Name = "PolylinePropertiesView";
            this._colorWrapper.Panel.ResumeLayout(false);
            this._colorWrapper.ResumeLayout(false);
            this._colorWrapper.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._color.Properties)).EndInit();
            this._scrollable.Panel.ResumeLayout(false);
            this._scrollable.Panel.PerformLayout();
            this._scrollable.ResumeLayout(false);
            this._scrollable.PerformLayout();
            this._table.ResumeLayout(false);
            this._table.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._title.TextEditProperties)).EndInit();
            this._bottom.ResumeLayout(false);
            this._bottom.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private Garvanex.Controls.Controls.CscScrollableControl _scrollable;
        private Garvanex.Controls.Layouts.CscTableLayoutPanel _table;
        private Garvanex.Controls.UserControls.CscViewHeaderControl _header;
        private Garvanex.Controls.UserControls.CscTextBox _title;
        private Garvanex.Controls.UserControls.CscWrapper _colorWrapper;
        private Garvanex.Controls.Controls.CscSolidColorEdit _color;
        protected Garvanex.Controls.UserControls.CscLine cscLine1;
        protected Garvanex.Controls.Layouts.CscFlowLayoutPanel _bottom;
        private Garvanex.Controls.Controls.CscSimpleButton _delete;
        private Garvanex.Controls.Controls.CscLabel cscLabel5;
        private Garvanex.Controls.Controls.CscLabel cscLabel2;
        private Garvanex.Controls.Controls.CscLabel cscLabel1;
        private Garvanex.Controls.Controls.CscLabel _type;
    }
}
