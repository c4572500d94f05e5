namespace Garvanex.Shell.Views.DetailViews.Channel.Editors
{
    partial class PolygonPropertiesView
    {
        /// <summary>Обязательная переменная конструктора.</summary>
        private System.ComponentModel.IContainer components = null;

        private Garvanex.Controls.Controls.CscScrollableControl _scrollable;
        private Garvanex.Controls.Layouts.CscTableLayoutPanel _table;
        private Garvanex.Controls.UserControls.CscViewHeaderControl _header;
        private Garvanex.Controls.UserControls.CscTextBox _title;
        private Garvanex.Controls.UserControls.CscWrapper _colorWrapper;
        private Garvanex.Controls.Controls.CscSolidColorEdit _color;
        protected Garvanex.Controls.UserControls.CscLine garvanexLine1;
        protected Garvanex.Controls.Layouts.CscFlowLayoutPanel _bottom;
        private Garvanex.Controls.Controls.CscSimpleButton _delete;
        private Garvanex.Controls.Controls.CscLabel garvanexLabel5;
        private Garvanex.Controls.Controls.CscLabel garvanexLabel3;
        private Garvanex.Controls.Controls.CscLabel garvanexLabel2;
        private Garvanex.Controls.Controls.CscLabel garvanexLabel1;
        private Garvanex.Controls.Controls.CscLabel _type;
        private Garvanex.Controls.UserControls.CscWrapper _opacityWrapper;
        private Garvanex.Controls.Controls.CscTrackBarControl _opacity;
        private System.Windows.Forms.Panel Panel;
        private Garvanex.Controls.Controls.CscSpinEdit _objectPresenceTime;
        private Garvanex.Controls.Controls.CscTrackBarControl _objectIntersectionThreshold;
        private Garvanex.Controls.Controls.CscSpinEdit _objectAbsenseTime;
        private Garvanex.Controls.Controls.CscLabel garvanexLabel4;
        private Garvanex.Controls.Controls.CscLabel garvanexLabel6;
        private Garvanex.Controls.Controls.CscLabel garvanexLabel7;

        /// <summary> 
        /// Освободить все используемые ресурсы.
        /// </summary>
        /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Код, автоматически созданный конструктором компонентов

        /// <summary>
        /// Требуемый метод для поддержки конструктора — не изменяйте 
        /// содержимое этого метода с помощью редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PolygonPropertiesView));
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            this._header = new Garvanex.Controls.UserControls.CscViewHeaderControl();
            this._colorWrapper = new Garvanex.Controls.UserControls.CscWrapper();
            this._color = new Garvanex.Controls.Controls.CscSolidColorEdit();
            this._opacityWrapper = new Garvanex.Controls.UserControls.CscWrapper();
            this._opacity = new Garvanex.Controls.Controls.CscTrackBarControl();
            this._scrollable = new Garvanex.Controls.Controls.CscScrollableControl();
            this._table = new Garvanex.Controls.Layouts.CscTableLayoutPanel();
            this._objectIntersectionThreshold = new Garvanex.Controls.Controls.CscTrackBarControl();
            this._objectAbsenseTime = new Garvanex.Controls.Controls.CscSpinEdit();
            this.garvanexLabel3 = new Garvanex.Controls.Controls.CscLabel();
            this.garvanexLabel2 = new Garvanex.Controls.Controls.CscLabel();
            this.garvanexLabel1 = new Garvanex.Controls.Controls.CscLabel();
            this._type = new Garvanex.Controls.Controls.CscLabel();
            this.garvanexLabel5 = new Garvanex.Controls.Controls.CscLabel();
            this._title = new Garvanex.Controls.UserControls.CscTextBox();
            this._objectPresenceTime = new Garvanex.Controls.Controls.CscSpinEdit();
            this.garvanexLabel4 = new Garvanex.Controls.Controls.CscLabel();
            this.garvanexLabel6 = new Garvanex.Controls.Controls.CscLabel();
            this.garvanexLabel7 = new Garvanex.Controls.Controls.CscLabel();
            this.garvanexLine1 = new Garvanex.Controls.UserControls.CscLine();
            this._bottom = new Garvanex.Controls.Layouts.CscFlowLayoutPanel();
            this._delete = new Garvanex.Controls.Controls.CscSimpleButton();
            this.Panel = new System.Windows.Forms.Panel();
            this._colorWrapper.Panel.SuspendLayout();
            this._colorWrapper.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._color.Properties)).BeginInit();
            this._opacityWrapper.Panel.SuspendLayout();
            this._opacityWrapper.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._opacity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._opacity.Properties)).BeginInit();
            this._scrollable.Panel.SuspendLayout();
            this._scrollable.SuspendLayout();
            this._table.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._objectIntersectionThreshold)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._objectIntersectionThreshold.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._objectAbsenseTime.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._title.TextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._objectPresenceTime.Properties)).BeginInit();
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
            this._header.HeaderMode = Garvanex.Controls.UserControls.CscViewHeaderControl.ViewHeaderControlMode.StringValueImage;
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
            this._color.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.SingleLineText;
            this._color.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.ValueText;
            resources.ApplyResources(this._color, "_color");
            this._color.Name = "_color";
            this._color.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this._color.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("_color.Properties.Buttons"))), resources.GetString("_color.Properties.Buttons1"), ((int)(resources.GetObject("_color.Properties.Buttons2"))), ((bool)(resources.GetObject("_color.Properties.Buttons3"))), ((bool)(resources.GetObject("_color.Properties.Buttons4"))), ((bool)(resources.GetObject("_color.Properties.Buttons5"))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject("_color.Properties.Buttons6"))), ((System.Drawing.Image)(resources.GetObject("_color.Properties.Buttons7"))), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, resources.GetString("_color.Properties.Buttons8"), resources.GetObject("_color.Properties.Buttons9"), ((DevExpress.Utils.SuperToolTip)(resources.GetObject("_color.Properties.Buttons10"))), ((bool)(resources.GetObject("_color.Properties.Buttons11"))))});
            this._color.Properties.IsInstantUpdate = false;
            this._color.Properties.UseChangedBackColor = true;
            // 
            // _opacityWrapper
            // 
            resources.ApplyResources(this._opacityWrapper, "_opacityWrapper");
            this._opacityWrapper.IsCaptionVisible = false;
            this._opacityWrapper.IsDescriptionVisible = false;
            this._opacityWrapper.Name = "_opacityWrapper";
            // 
            // _opacityWrapper.Panel
            // 
            resources.ApplyResources(this._opacityWrapper.Panel, "_opacityWrapper.Panel");
            this._opacityWrapper.Panel.Controls.Add(this._opacity);
            this._opacityWrapper.Panel.Name = "Panel";
            this._opacityWrapper.PanelDockStyle = null;
            // 
            // _opacity
            // 
            resources.ApplyResources(this._opacity, "_opacity");
            this._opacity.Name = "_opacity";
            this._opacity.Properties.AutoSize = false;
            this._opacity.Properties.LabelAppearance.Options.UseTextOptions = true;
            this._opacity.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this._opacity.Properties.LargeChange = 51;
            this._opacity.Properties.LookAndFeel.SkinName = "GARVANEX Default";
            this._opacity.Properties.Maximum = 255;
            this._opacity.Properties.ShowValueToolTip = true;
            this._opacity.Properties.TickFrequency = 51;
            this._opacity.Value = 1;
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
            this._table.Controls.Add(this._objectIntersectionThreshold, 1, 7);
            this._table.Controls.Add(this._objectAbsenseTime, 1, 6);
            this._table.Controls.Add(this.garvanexLabel3, 0, 3);
            this._table.Controls.Add(this.garvanexLabel2, 0, 2);
            this._table.Controls.Add(this.garvanexLabel1, 0, 1);
            this._table.Controls.Add(this._type, 1, 0);
            this._table.Controls.Add(this.garvanexLabel5, 0, 0);
            this._table.Controls.Add(this._opacityWrapper, 1, 3);
            this._table.Controls.Add(this._title, 1, 1);
            this._table.Controls.Add(this._colorWrapper, 1, 2);
            this._table.Controls.Add(this._objectPresenceTime, 1, 5);
            this._table.Controls.Add(this.garvanexLabel4, 0, 5);
            this._table.Controls.Add(this.garvanexLabel6, 0, 6);
            this._table.Controls.Add(this.garvanexLabel7, 0, 7);
            this._table.LineColor = System.Drawing.Color.Empty;
            this._table.LineWidth = 0F;
            this._table.Name = "_table";
            // 
            // _objectIntersectionThreshold
            // 
            resources.ApplyResources(this._objectIntersectionThreshold, "_objectIntersectionThreshold");
            this._objectIntersectionThreshold.Name = "_objectIntersectionThreshold";
            this._objectIntersectionThreshold.Properties.AutoSize = false;
            this._objectIntersectionThreshold.Properties.LabelAppearance.Options.UseTextOptions = true;
            this._objectIntersectionThreshold.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this._objectIntersectionThreshold.Properties.LargeChange = 10;
            this._objectIntersectionThreshold.Properties.LookAndFeel.SkinName = "GARVANEX Default";
            this._objectIntersectionThreshold.Properties.Maximum = 100;
            this._objectIntersectionThreshold.Properties.Minimum = 1;
            this._objectIntersectionThreshold.Properties.ShowValueToolTip = true;
            this._objectIntersectionThreshold.Properties.TickFrequency = 25;
            this._objectIntersectionThreshold.Value = 1;
            // 
            // _objectAbsenseTime
            // 
            this._objectAbsenseTime.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.SpinEdit;
            this._objectAbsenseTime.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.ValueText;
            resources.ApplyResources(this._objectAbsenseTime, "_objectAbsenseTime");
            this._objectAbsenseTime.Name = "_objectAbsenseTime";
            this._objectAbsenseTime.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this._objectAbsenseTime.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("_objectAbsenseTime.Properties.Buttons"))))});
            this._objectAbsenseTime.Properties.DisplayFormat.FormatString = "##0.0";
            this._objectAbsenseTime.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this._objectAbsenseTime.Properties.Increment = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            this._objectAbsenseTime.Properties.Mask.EditMask = resources.GetString("_objectAbsenseTime.Properties.Mask.EditMask");
            this._objectAbsenseTime.Properties.MaxValue = new decimal(new int[] {
            60,
            0,
            0,
            0});
            // 
            // garvanexLabel3
            // 
            this.garvanexLabel3.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.SingleLineText;
            this.garvanexLabel3.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.ValueCaption;
            resources.ApplyResources(this.garvanexLabel3, "garvanexLabel3");
            this.garvanexLabel3.Name = "garvanexLabel3";
            // 
            // garvanexLabel2
            // 
            this.garvanexLabel2.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.SingleLineText;
            this.garvanexLabel2.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.ValueCaption;
            resources.ApplyResources(this.garvanexLabel2, "garvanexLabel2");
            this.garvanexLabel2.Name = "garvanexLabel2";
            // 
            // garvanexLabel1
            // 
            this.garvanexLabel1.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.SingleLineText;
            this.garvanexLabel1.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.ValueCaption;
            resources.ApplyResources(this.garvanexLabel1, "garvanexLabel1");
            this.garvanexLabel1.Name = "garvanexLabel1";
            // 
            // _type
            // 
            this._type.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this._type.AllowHtmlString = true;
            this._type.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.SingleLineText;
            this._type.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.ValueCaption;
            resources.ApplyResources(this._type, "_type");
            this._type.Name = "_type";
            // 
            // garvanexLabel5
            // 
            this.garvanexLabel5.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.SingleLineText;
            this.garvanexLabel5.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.ValueCaption;
            resources.ApplyResources(this.garvanexLabel5, "garvanexLabel5");
            this.garvanexLabel5.Name = "garvanexLabel5";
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
            // _objectPresenceTime
            // 
            this._objectPresenceTime.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.SpinEdit;
            this._objectPresenceTime.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.ValueText;
            resources.ApplyResources(this._objectPresenceTime, "_objectPresenceTime");
            this._objectPresenceTime.Name = "_objectPresenceTime";
            this._objectPresenceTime.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this._objectPresenceTime.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("_objectPresenceTime.Properties.Buttons"))))});
            this._objectPresenceTime.Properties.DisplayFormat.FormatString = "##0.0";
            this._objectPresenceTime.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this._objectPresenceTime.Properties.Increment = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            this._objectPresenceTime.Properties.Mask.EditMask = resources.GetString("_objectPresenceTime.Properties.Mask.EditMask");
            this._objectPresenceTime.Properties.MaxValue = new decimal(new int[] {
            60,
            0,
            0,
            0});
            // 
            // garvanexLabel4
            // 
            this.garvanexLabel4.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.SingleLineText;
            this.garvanexLabel4.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.ValueCaption;
            resources.ApplyResources(this.garvanexLabel4, "garvanexLabel4");
            this.garvanexLabel4.Name = "garvanexLabel4";
            // 
            // garvanexLabel6
            // 
            this.garvanexLabel6.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.SingleLineText;
            this.garvanexLabel6.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.ValueCaption;
            resources.ApplyResources(this.garvanexLabel6, "garvanexLabel6");
            this.garvanexLabel6.Name = "garvanexLabel6";
            // 
            // garvanexLabel7
            // 
            this.garvanexLabel7.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.SingleLineText;
            this.garvanexLabel7.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.ValueCaption;
            resources.ApplyResources(this.garvanexLabel7, "garvanexLabel7");
            this.garvanexLabel7.Name = "garvanexLabel7";
            // 
            // garvanexLine1
            // 
            resources.ApplyResources(this.garvanexLine1, "garvanexLine1");
            this.garvanexLine1.LineWidth = 1;
            this.garvanexLine1.Name = "garvanexLine1";
            this.garvanexLine1.Orientation = Garvanex.Controls.Editors.Orientation.Horizontal;
            // 
            // _bottom
            // 
            resources.ApplyResources(this._bottom, "_bottom");
            this._bottom.Controls.Add(this._delete);
            this._bottom.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.ControlGroupPanel;
            this._bottom.Name = "_bottom";
            // 
            // _delete
            // 
            resources.ApplyResources(this._delete, "_delete");
            this._delete.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.StandartButton;
            this._delete.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.ButtonsText;
            this._delete.Name = "_delete";
            this._delete.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            // 
            // Panel
            // 
            resources.ApplyResources(this.Panel, "Panel");
            this.Panel.Name = "Panel";
            // 
            // PolygonPropertiesView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._scrollable);
            this.Controls.Add(this.garvanexLine1);
            this.Controls.Add(this._bottom);
            this.Controls.Add(this._header);
            this.Name = "PolygonPropertiesView";
            this._colorWrapper.Panel.ResumeLayout(false);
            this._colorWrapper.ResumeLayout(false);
            this._colorWrapper.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._color.Properties)).EndInit();
            this._opacityWrapper.Panel.ResumeLayout(false);
            this._opacityWrapper.Panel.PerformLayout();
            this._opacityWrapper.ResumeLayout(false);
            this._opacityWrapper.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._opacity.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._opacity)).EndInit();
            this._scrollable.Panel.ResumeLayout(false);
            this._scrollable.Panel.PerformLayout();
            this._scrollable.ResumeLayout(false);
            this._scrollable.PerformLayout();
            this._table.ResumeLayout(false);
            this._table.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._objectIntersectionThreshold.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._objectIntersectionThreshold)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._objectAbsenseTime.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._title.TextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._objectPresenceTime.Properties)).EndInit();
            this._bottom.ResumeLayout(false);
            this._bottom.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
