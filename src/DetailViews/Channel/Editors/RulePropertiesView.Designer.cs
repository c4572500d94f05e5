using System.ComponentModel;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Editors.CustomIconTextEdit;
using Garvanex.Controls.Layouts;
using Garvanex.Controls.Shapes;
using Garvanex.Controls.UserControls;
using Garvanex.Shell.Views.Common.TokenEdit;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace Garvanex.Shell.Views.DetailViews.Channel.Editors
{
    partial class RulePropertiesView
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        private CscScrollableControl _scrollable;
        private CscTableLayoutPanel _table;

        public CscLookupEditBox2 _eventId;

        private CscTextBox _title;
        private CscViewHeaderControl _header;
        private CscIconEditBox _source;
        protected CscLine garvanexLine1;
        protected CscFlowLayoutPanel _bottom;
        private CscSimpleButton _delete;
        private CscLabel garvanexLabel4;
        private CscLabel garvanexLabel3;
        private CscLabel garvanexLabel2;
        private CscLabel garvanexLabel1;
        private CscLabel garvanexLabel5;
        private CscLabel _type;
        private CscTableLayoutPanel garvanexTableLayoutPanel1;
        private CscSimpleButton garvanexSimpleButton1;
        private TokenEditButtonBox _classes;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RulePropertiesView));
            this._header = new Garvanex.Controls.UserControls.CscViewHeaderControl();
            this._scrollable = new Garvanex.Controls.Controls.CscScrollableControl();
            this._table = new Garvanex.Controls.Layouts.CscTableLayoutPanel();
            this.garvanexTableLayoutPanel1 = new Garvanex.Controls.Layouts.CscTableLayoutPanel();
            this.garvanexSimpleButton1 = new Garvanex.Controls.Controls.CscSimpleButton();
            this._classes = new Garvanex.Shell.Views.Common.TokenEdit.TokenEditButtonBox();
            this._type = new Garvanex.Controls.Controls.CscLabel();
            this.garvanexLabel5 = new Garvanex.Controls.Controls.CscLabel();
            this.garvanexLabel4 = new Garvanex.Controls.Controls.CscLabel();
            this.garvanexLabel3 = new Garvanex.Controls.Controls.CscLabel();
            this.garvanexLabel2 = new Garvanex.Controls.Controls.CscLabel();
            this._eventId = new Garvanex.Controls.UserControls.CscLookupEditBox2();
            this._title = new Garvanex.Controls.UserControls.CscTextBox();
            this._source = new Garvanex.Controls.UserControls.CscIconEditBox();
            this.garvanexLabel1 = new Garvanex.Controls.Controls.CscLabel();
            this.garvanexLine1 = new Garvanex.Controls.UserControls.CscLine();
            this._bottom = new Garvanex.Controls.Layouts.CscFlowLayoutPanel();
            this._delete = new Garvanex.Controls.Controls.CscSimpleButton();
            this._scrollable.Panel.SuspendLayout();
            this._scrollable.SuspendLayout();
            this._table.SuspendLayout();
            this.garvanexTableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._classes.TokenEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._eventId.LookUpEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._title.TextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._source.IconTextEditProperties)).BeginInit();
            this._bottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // _header
            // 
            this._header.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this._header.AllowHtmlString = true;
            resources.ApplyResources(this._header, "_header");
            resources.ApplyResources(this._header.ControlPanel, "_header.Panel");
            this._header.ControlPanel.Name = "Panel";
            this._header.DrawLine = true;
            this._header.HeaderMode = global::Garvanex.Controls.UserControls.CscViewHeaderControl.ViewHeaderControlMode.Deep;
            this._header.IsFormHeader = false;
            this._header.Name = "_header";
            // 
            // _scrollable
            // 
            this._scrollable.BackColor = System.Drawing.Color.Transparent;
            this._scrollable.ControlDockStyle = System.Windows.Forms.DockStyle.Top;
            resources.ApplyResources(this._scrollable, "_scrollable");
            this._scrollable.Name = "_scrollable";
            this._scrollable.Panel.Controls.Add(this._table);
            // 
            // _table
            // 
            resources.ApplyResources(this._table, "_table");
            this._table.Controls.Add(this.garvanexTableLayoutPanel1, 1, 4);
            this._table.Controls.Add(this._type, 1, 0);
            this._table.Controls.Add(this.garvanexLabel5, 0, 0);
            this._table.Controls.Add(this.garvanexLabel4, 0, 4);
            this._table.Controls.Add(this.garvanexLabel3, 0, 3);
            this._table.Controls.Add(this.garvanexLabel2, 0, 2);
            this._table.Controls.Add(this._eventId, 1, 3);
            this._table.Controls.Add(this._title, 1, 2);
            this._table.Controls.Add(this._source, 1, 1);
            this._table.Controls.Add(this.garvanexLabel1, 0, 1);
            this._table.LineColor = System.Drawing.Color.Empty;
            this._table.LineWidth = 0F;
            this._table.Name = "_table";
            // 
            // garvanexTableLayoutPanel1
            // 
            resources.ApplyResources(this.garvanexTableLayoutPanel1, "garvanexTableLayoutPanel1");
            this.garvanexTableLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
            this.garvanexTableLayoutPanel1.Controls.Add(this.garvanexSimpleButton1, 1, 0);
            this.garvanexTableLayoutPanel1.Controls.Add(this._classes, 0, 0);
            this.garvanexTableLayoutPanel1.LineColor = System.Drawing.Color.Empty;
            this.garvanexTableLayoutPanel1.LineWidth = 0F;
            this.garvanexTableLayoutPanel1.Name = "garvanexTableLayoutPanel1";
            // 
            // garvanexSimpleButton1
            // 
            resources.ApplyResources(this.garvanexSimpleButton1, "garvanexSimpleButton1");
            this.garvanexSimpleButton1.CscControlProperties.UiStyleConrtollerStyle = global::Garvanex.Controls.Helpers.StyleControllers.Style.Button;
            this.garvanexSimpleButton1.Name = "garvanexSimpleButton1";
            this.garvanexSimpleButton1.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.garvanexSimpleButton1.Click += new System.EventHandler(this.garvanexSimpleButton1_Click_1);
            // 
            // _classes
            // 
            resources.ApplyResources(this._classes, "_classes");
            this._classes.DataSource = null;
            this._classes.EditMaximumSize = new System.Drawing.Size(0, 0);
            this._classes.IsButtonVisible = false;
            this._classes.IsCaptionVisible = false;
            this._classes.IsDescriptionVisible = false;
            this._classes.Items = new Garvanex.Controls.UserControls.TokenItem[0];
            this._classes.Name = "_classes";
            this._classes.SelectedItems = null;
            this._classes.TokenEditProperties.ReadOnly = true;
            this._classes.TokenEditProperties.SeparatorArray = new string[] {
        ","};
            // 
            // _type
            // 
            this._type.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this._type.AllowHtmlString = true;
            this._type.CscControlProperties.ControlStyle = global::Garvanex.Controls.Helpers.ControlStyleKind.CaptionControl;
            this._type.CscControlProperties.UiStyleConrtollerStyle = global::Garvanex.Controls.Helpers.StyleControllers.Style.Label;
            resources.ApplyResources(this._type, "_type");
            this._type.Name = "_type";
            // 
            // garvanexLabel5
            // 
            this.garvanexLabel5.CscControlProperties.ControlStyle = global::Garvanex.Controls.Helpers.ControlStyleKind.CaptionControl;
            this.garvanexLabel5.CscControlProperties.UiStyleConrtollerStyle = global::Garvanex.Controls.Helpers.StyleControllers.Style.Label;
            resources.ApplyResources(this.garvanexLabel5, "garvanexLabel5");
            this.garvanexLabel5.Name = "garvanexLabel5";
            // 
            // garvanexLabel4
            // 
            this.garvanexLabel4.CscControlProperties.ControlStyle = global::Garvanex.Controls.Helpers.ControlStyleKind.CaptionControl;
            this.garvanexLabel4.CscControlProperties.UiStyleConrtollerStyle = global::Garvanex.Controls.Helpers.StyleControllers.Style.Label;
            resources.ApplyResources(this.garvanexLabel4, "garvanexLabel4");
            this.garvanexLabel4.Name = "garvanexLabel4";
            // 
            // garvanexLabel3
            // 
            this.garvanexLabel3.CscControlProperties.ControlStyle = global::Garvanex.Controls.Helpers.ControlStyleKind.CaptionControl;
            this.garvanexLabel3.CscControlProperties.UiStyleConrtollerStyle = global::Garvanex.Controls.Helpers.StyleControllers.Style.Label;
            resources.ApplyResources(this.garvanexLabel3, "garvanexLabel3");
            this.garvanexLabel3.Name = "garvanexLabel3";
            // 
            // garvanexLabel2
            // 
            this.garvanexLabel2.CscControlProperties.ControlStyle = global::Garvanex.Controls.Helpers.ControlStyleKind.CaptionControl;
            this.garvanexLabel2.CscControlProperties.UiStyleConrtollerStyle = global::Garvanex.Controls.Helpers.StyleControllers.Style.Label;
            resources.ApplyResources(this.garvanexLabel2, "garvanexLabel2");
            this.garvanexLabel2.Name = "garvanexLabel2";
            // 
            // _eventId
            // 
            resources.ApplyResources(this._eventId, "_eventId");
            this._eventId.EditMaximumSize = new System.Drawing.Size(0, 0);
            this._eventId.IsCaptionVisible = false;
            this._eventId.IsDescriptionVisible = false;
            this._eventId.LookUpEditProperties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this._eventId.LookUpEditProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("_eventId.LookUpEditProperties.Buttons"))))});
            this._eventId.Name = "_eventId";
            // 
            // _title
            // 
            resources.ApplyResources(this._title, "_title");
            this._title.EditMaximumSize = new System.Drawing.Size(0, 0);
            this._title.IsCaptionVisible = false;
            this._title.IsDescriptionVisible = false;
            this._title.Name = "_title";
            this._title.TextEditProperties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this._title.TextEditProperties.ValidateOnEnterKey = true;
            // 
            // _source
            // 
            resources.ApplyResources(this._source, "_source");
            this._source.EditMaximumSize = new System.Drawing.Size(0, 0);
            this._source.IconTextEditButtonMaximumSize = new System.Drawing.Size(0, 0);
            this._source.IconTextEditProperties.AllowHtmlDraw = DevExpress.Utils.DefaultBoolean.True;
            this._source.IconTextEditProperties.AutoHeight = ((bool)(resources.GetObject("_source.IconTextEditProperties.AutoHeight")));
            this._source.IconTextEditProperties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this._source.IconTextEditProperties.Image = null;
            this._source.IconTextEditProperties.ImageHorizontalAlignment = global::Garvanex.Controls.Editors.CustomIconTextEdit.ImageHorizontalAlignment.Left;
            this._source.IconTextEditProperties.ReadOnly = true;
            this._source.IconTextEditProperties.UseReadOnlyAppearance = false;
            this._source.IsButtonVisible = false;
            this._source.IsCaptionVisible = false;
            this._source.IsDescriptionVisible = false;
            this._source.Name = "_source";
            // 
            // garvanexLabel1
            // 
            this.garvanexLabel1.CscControlProperties.ControlStyle = global::Garvanex.Controls.Helpers.ControlStyleKind.CaptionControl;
            this.garvanexLabel1.CscControlProperties.UiStyleConrtollerStyle = global::Garvanex.Controls.Helpers.StyleControllers.Style.Label;
            resources.ApplyResources(this.garvanexLabel1, "garvanexLabel1");
            this.garvanexLabel1.Name = "garvanexLabel1";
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
            this._bottom.CscControlProperties.ControlStyle = global::Garvanex.Controls.Helpers.ControlStyleKind.DialogButtonControl;
            this._bottom.Name = "_bottom";
            // 
            // _delete
            // 
            resources.ApplyResources(this._delete, "_delete");
            this._delete.CscControlProperties.ControlStyle = global::Garvanex.Controls.Helpers.ControlStyleKind.StrongButton;
            this._delete.CscControlProperties.UiStyleConrtollerStyle = global::Garvanex.Controls.Helpers.StyleControllers.Style.Button;
            this._delete.Name = "_delete";
            this._delete.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            // 
            // RulePropertiesView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._scrollable);
            this.Controls.Add(this.garvanexLine1);
            this.Controls.Add(this._bottom);
            this.Controls.Add(this._header);
            this.Name = "RulePropertiesView";
            this._scrollable.Panel.ResumeLayout(false);
            this._scrollable.Panel.PerformLayout();
            this._scrollable.ResumeLayout(false);
            this._scrollable.PerformLayout();
            this._table.ResumeLayout(false);
            this._table.PerformLayout();
            this.garvanexTableLayoutPanel1.ResumeLayout(false);
            this.garvanexTableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._classes.TokenEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._eventId.LookUpEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._title.TextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._source.IconTextEditProperties)).EndInit();
            this._bottom.ResumeLayout(false);
            this._bottom.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
