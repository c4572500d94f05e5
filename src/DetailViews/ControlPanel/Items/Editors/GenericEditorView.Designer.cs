namespace Garvanex.Shell.Views.DetailViews.ControlPanel.Items.Editors
{
	partial class GenericEditorView
	{
		private System.ComponentModel.IContainer components;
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
		private System.Windows.Forms.Panel Panel;
		private Garvanex.Controls.Controls.CscTextEdit _title;
		private Garvanex.Controls.Controls.CscTextEdit _item;
		private Garvanex.Controls.Controls.CscLabel _iconCaption;
		private Garvanex.Shell.Views.DetailViews.Map.Editors.DynamicIconEditor _icon;

		#region Component Designer generated code

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GenericEditorView));
			this._scrollable = new Garvanex.Controls.Controls.CscScrollableControl();
			this._table = new Garvanex.Controls.Layouts.CscTableLayoutPanel();
			this._icon = new Garvanex.Shell.Views.DetailViews.Map.Editors.DynamicIconEditor();
			this._item = new Garvanex.Controls.Controls.CscTextEdit();
			this._title = new Garvanex.Controls.Controls.CscTextEdit();
			this._titleCaption = new Garvanex.Controls.Controls.CscLabel();
			this._type = new Garvanex.Controls.Controls.CscLabel();
			this.cscLabel5 = new Garvanex.Controls.Controls.CscLabel();
			this.cscLabel4 = new Garvanex.Controls.Controls.CscLabel();
			this._iconCaption = new Garvanex.Controls.Controls.CscLabel();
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
			((System.ComponentModel.ISupportInitialize)(this._item.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._title.Properties)).BeginInit();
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
			this._table.Controls.Add(this._icon, 1, 3);
			this._table.Controls.Add(this._item, 1, 1);
			this._table.Controls.Add(this._title, 1, 2);
			this._table.Controls.Add(this._titleCaption, 0, 2);
			this._table.Controls.Add(this._type, 1, 0);
			this._table.Controls.Add(this.cscLabel5, 0, 0);
			this._table.Controls.Add(this.cscLabel4, 0, 1);
			this._table.Controls.Add(this._iconCaption, 0, 3);
			this._table.LineColor = System.Drawing.Color.Empty;
			this._table.LineWidth = 0F;
			this._table.Name = "_table";
			// 
			// _icon
			// 
			resources.ApplyResources(this._icon, "_icon");
			this._icon.EditValue = null;
			this._icon.IsReadOnly = false;
			this._icon.Name = "_icon";
			this._icon.ShowButton = true;
			// 
			// _item
			// 
			this._item.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Editor;
			this._item.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Editor;
			resources.ApplyResources(this._item, "_item");
			this._item.Name = "_item";
			this._item.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this._item.Properties.ReadOnly = true;
			this._item.Properties.UseReadOnlyAppearance = false;
			// 
			// _title
			// 
			this._title.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Editor;
			this._title.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Editor;
			resources.ApplyResources(this._title, "_title");
			this._title.Name = "_title";
			this._title.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this._title.Properties.UseReadOnlyAppearance = false;
			// 
			// _titleCaption
			// 
			this._titleCaption.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Label;
			this._titleCaption.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Label;
			resources.ApplyResources(this._titleCaption, "_titleCaption");
			this._titleCaption.Name = "_titleCaption";
			// 
			// _type
			// 
			this._type.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
			this._type.AllowHtmlString = true;
			this._type.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Label;
			this._type.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Label;
			resources.ApplyResources(this._type, "_type");
			this._type.Name = "_type";
			// 
			// cscLabel5
			// 
			this.cscLabel5.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Label;
			this.cscLabel5.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Label;
			resources.ApplyResources(this.cscLabel5, "cscLabel5");
			this.cscLabel5.Name = "cscLabel5";
			// 
			// cscLabel4
			// 
			this.cscLabel4.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Label;
			this.cscLabel4.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Label;
			resources.ApplyResources(this.cscLabel4, "cscLabel4");
			this.cscLabel4.Name = "cscLabel4";
			// 
			// _iconCaption
			// 
			this._iconCaption.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Label;
			this._iconCaption.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Label;
			resources.ApplyResources(this._iconCaption, "_iconCaption");
			this._iconCaption.Name = "_iconCaption";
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
			this._commandFlowLayout.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.CommandPanel;
			this._commandFlowLayout.Name = "_commandFlowLayout";
			// 
			// _apply
			// 
			resources.ApplyResources(this._apply, "_apply");
			this._apply.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Button;
			this._apply.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Button;
			this._apply.Name = "_apply";
			this._apply.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
			// 
			// _cancel
			// 
			resources.ApplyResources(this._cancel, "_cancel");
			this._cancel.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Button;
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
			this._leftActionLayout.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.CommandPanel;
			this._leftActionLayout.Name = "_leftActionLayout";
			// 
			// _caption
			// 
			this._caption.AutoEllipsis = true;
			this._caption.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Caption;
			this._caption.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Caption;
			resources.ApplyResources(this._caption, "_caption");
			this._caption.Name = "_caption";
			// 
			// Panel
			// 
			resources.ApplyResources(this.Panel, "Panel");
			this.Panel.Name = "Panel";
			// 
			// GenericEditorView
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this._scrollable);
			this.Controls.Add(this.cscLine1);
			this.Controls.Add(this._leftActionLayout);
			this.Name = "GenericEditorView";
			this._scrollable.Panel.ResumeLayout(false);
			this._scrollable.Panel.PerformLayout();
			this._scrollable.ResumeLayout(false);
			this._scrollable.PerformLayout();
			this._table.ResumeLayout(false);
			this._table.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this._item.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._title.Properties)).EndInit();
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
	}
}
