namespace Garvanex.Shell.Views.DetailViews.Shared.Editors
{
	public partial class BitmapInfoEditor
	{
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BitmapInfoEditor));
			this._cscSimpleButton = new Garvanex.Controls.Controls.CscSimpleButton();
			this._table = new Garvanex.Controls.Layouts.CscTableLayoutPanel();
			this._label = new Garvanex.Controls.Controls.CscGlyphSkinnedLabel();
			this._table.SuspendLayout();
			this.SuspendLayout();
			// 
			// _cscSimpleButton
			// 
			resources.ApplyResources(this._cscSimpleButton, "_cscSimpleButton");
			this._cscSimpleButton.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Transparent;
			this._cscSimpleButton.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Button;
			this._cscSimpleButton.Name = "_cscSimpleButton";
			this._cscSimpleButton.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
			// 
			// _table
			// 
			resources.ApplyResources(this._table, "_table");
			this._table.Controls.Add(this._label, 0, 0);
			this._table.Controls.Add(this._cscSimpleButton, 1, 0);
			this._table.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Transparent;
			this._table.Name = "_table";
			// 
			// _label
			// 
			this._label.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
			this._label.AllowHtmlString = true;
			this._label.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
			this._label.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
			this._label.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
			resources.ApplyResources(this._label, "_label");
			this._label.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Label;
			this._label.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Label;
			this._label.Name = "_label";
			// 
			// BitmapInfoEditor
			// 
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this._table);
			this.Name = "BitmapInfoEditor";
			this._table.ResumeLayout(false);
			this._table.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.ComponentModel.IContainer components;
		private Garvanex.Controls.Controls.CscSimpleButton _cscSimpleButton;
		private Garvanex.Controls.Controls.CscGlyphSkinnedLabel _label;
		private Garvanex.Controls.Layouts.CscTableLayoutPanel _table;
	}
}
