namespace Garvanex.Shell.Views.DetailViews.AccessControlConfig.Definitions.Editors
{
	using System.ComponentModel;
	using Garvanex.Controls.Controls;
	using Garvanex.Controls.Helpers;
	using Garvanex.Controls.Layouts;
	using Garvanex.Controls.UserControls;

	public partial class StatusEditorView: CscXtraView
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if(disposing && (this.components != null))
			{
				this.components.Dispose();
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
			global::System.ComponentModel.ComponentResourceManager resources = new global::System.ComponentModel.ComponentResourceManager(typeof(StatusEditorView));
			this._scrollable = new global::Garvanex.Controls.Controls.CscScrollableControl();
			this._table = new Garvanex.Controls.Layouts.CscTableLayoutPanel();
			this._title = new global::Garvanex.Controls.Controls.CscTextEdit();
			this._severity = new global::Garvanex.Controls.UserControls.CscGridLookupEditBox2();
			this._showInMonitor = new global::Garvanex.Controls.Controls.CscCheckEdit();
			this.cscLabel2 = new global::Garvanex.Controls.Controls.CscLabel();
			this._titleCaption = new global::Garvanex.Controls.Controls.CscLabel();
			this._type = new global::Garvanex.Controls.Controls.CscLabel();
			this.cscLabel5 = new global::Garvanex.Controls.Controls.CscLabel();
			this.cscLabel4 = new global::Garvanex.Controls.Controls.CscLabel();
			this._bottom = new Garvanex.Controls.Controls.CscPanel();
			this._botomLine = new Garvanex.Controls.UserControls.CscLine();
			this._commandFlowLayout = new Garvanex.Controls.Layouts.CscFlowLayoutPanel();
			this._apply = new global::Garvanex.Controls.Controls.CscSimpleButton();
			this._cancel = new global::Garvanex.Controls.Controls.CscSimpleButton();
			this.cscLine1 = new Garvanex.Controls.UserControls.CscLine();
			this._leftActionLayout = new Garvanex.Controls.Layouts.CscFlowLayoutPanel();
			this._caption = new Garvanex.Controls.Controls.CscLabel();
			this._scrollable.Panel.SuspendLayout();
			this._scrollable.SuspendLayout();
			this._table.SuspendLayout();
			((global::System.ComponentModel.ISupportInitialize)(this._title.Properties)).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)(this._severity.GridLookupEditProperties)).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)(this._showInMonitor.Properties)).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)(this._bottom)).BeginInit();
			this._bottom.SuspendLayout();
			this._commandFlowLayout.SuspendLayout();
			this._leftActionLayout.SuspendLayout();
			this.SuspendLayout();
			//
			// _scrollable
			//
			this._scrollable.BackColor = global::System.Drawing.Color.Transparent;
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
			this._table.Controls.Add(this._title, 1, 1);
			this._table.Controls.Add(this._severity, 1, 3);
			this._table.Controls.Add(this._showInMonitor, 1, 2);
			this._table.Controls.Add(this.cscLabel2, 0, 3);
			this._table.Controls.Add(this._titleCaption, 0, 1);
			this._table.Controls.Add(this._type, 1, 0);
			this._table.Controls.Add(this.cscLabel5, 0, 0);
			this._table.Controls.Add(this.cscLabel4, 0, 2);
			this._table.LineColor = global::System.Drawing.Color.Empty;
			this._table.LineWidth = 0F;
			this._table.Name = "_table";
			//
			// _title
			//
			this._title.CscControlProperties.ControlStyle = ControlStyleKind.Display;
			this._title.CscControlProperties.UiStyleConrtollerStyle = global::Garvanex.Controls.Helpers.StyleControllers.Style.EditDisplay;
			resources.ApplyResources(this._title, "_title");
			this._title.Name = "_title";
			this._title.Properties.BorderStyle = global::DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this._title.Properties.ReadOnly = true;
			this._title.Properties.UseReadOnlyAppearance = false;
			//
			// _severity
			//
			resources.ApplyResources(this._severity, "_severity");
			this._severity.EditMaximumSize = new global::System.Drawing.Size(380, 0);
			//
			// _severity.GridLookupEditProperties
			//
			this._severity.GridLookupEditProperties.BorderStyle = global::DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this._severity.GridLookupEditProperties.Buttons.AddRange(new global::DevExpress.XtraEditors.Controls.EditorButton[] {
            new global::DevExpress.XtraEditors.Controls.EditorButton(((global::DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("_severity.GridLookupEditProperties.Buttons"))))});
			this._severity.GridLookupEditProperties.IsInstantUpdate = false;
			this._severity.GridLookupEditProperties.MaxRows = 10;
			this._severity.IsCaptionVisible = false;
			this._severity.IsDescriptionVisible = false;
			this._severity.Name = "_severity";
			//
			// _showInMonitor
			//
			this._showInMonitor.CscControlProperties.ControlStyle = ControlStyleKind.DisplayError;
			this._showInMonitor.CscControlProperties.UiStyleConrtollerStyle = global::Garvanex.Controls.Helpers.StyleControllers.Style.EditDisplay;
			resources.ApplyResources(this._showInMonitor, "_showInMonitor");
			this._showInMonitor.Name = "_showInMonitor";
			//
			// _showInMonitor.Properties
			//
			this._showInMonitor.Properties.Caption = resources.GetString("_showInMonitor.Properties.Caption");
			this._showInMonitor.Properties.GlyphAlignment = ((global::DevExpress.Utils.HorzAlignment)(resources.GetObject("_showInMonitor.Properties.GlyphAlignment")));
			//
			// cscLabel2
			//
			this.cscLabel2.CscControlProperties.ControlStyle = ControlStyleKind.DisplayError;
			this.cscLabel2.CscControlProperties.UiStyleConrtollerStyle = global::Garvanex.Controls.Helpers.StyleControllers.Style.EditDisplayError;
			resources.ApplyResources(this.cscLabel2, "cscLabel2");
			this.cscLabel2.Name = "cscLabel2";
			//
			// _titleCaption
			//
			this._titleCaption.CscControlProperties.ControlStyle = ControlStyleKind.DisplayError;
			this._titleCaption.CscControlProperties.UiStyleConrtollerStyle = global::Garvanex.Controls.Helpers.StyleControllers.Style.EditDisplayError;
			resources.ApplyResources(this._titleCaption, "_titleCaption");
			this._titleCaption.Name = "_titleCaption";
			//
			// _type
			//
			this._type.AllowGlyphSkinning = global::DevExpress.Utils.DefaultBoolean.True;
			this._type.AllowHtmlString = true;
			this._type.CscControlProperties.ControlStyle = ControlStyleKind.DisplayError;
			this._type.CscControlProperties.UiStyleConrtollerStyle = global::Garvanex.Controls.Helpers.StyleControllers.Style.Label;
			resources.ApplyResources(this._type, "_type");
			this._type.Name = "_type";
			//
			// cscLabel5
			//
			this.cscLabel5.CscControlProperties.ControlStyle = ControlStyleKind.DisplayError;
			this.cscLabel5.CscControlProperties.UiStyleConrtollerStyle = global::Garvanex.Controls.Helpers.StyleControllers.Style.EditDisplayError;
			resources.ApplyResources(this.cscLabel5, "cscLabel5");
			this.cscLabel5.Name = "cscLabel5";
			//
			// cscLabel4
			//
			this.cscLabel4.CscControlProperties.ControlStyle = ControlStyleKind.DisplayError;
			this.cscLabel4.CscControlProperties.UiStyleConrtollerStyle = global::Garvanex.Controls.Helpers.StyleControllers.Style.EditDisplayError;
			resources.ApplyResources(this.cscLabel4, "cscLabel4");
			this.cscLabel4.Name = "cscLabel4";
			//
			// _bottom
			//
			resources.ApplyResources(this._bottom, "_bottom");
			this._bottom.BorderStyle = global::DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this._bottom.ContentImageOffset = new global::System.Drawing.Point(0, 0);
			this._bottom.Controls.Add(this._botomLine);
			this._bottom.Controls.Add(this._commandFlowLayout);
			this._bottom.Name = "_bottom";
			//
			// _botomLine
			//
			resources.ApplyResources(this._botomLine, "_botomLine");
			this._botomLine.LineWidth = 1;
			this._botomLine.Name = "_botomLine";
			this._botomLine.Orientation = global::Garvanex.Controls.Editors.Orientation.Horizontal;
			//
			// _commandFlowLayout
			//
			resources.ApplyResources(this._commandFlowLayout, "_commandFlowLayout");
			this._commandFlowLayout.Controls.Add(this._apply);
			this._commandFlowLayout.Controls.Add(this._cancel);
			this._commandFlowLayout.CscControlProperties.ControlStyle = ControlStyleKind.Flow;
			this._commandFlowLayout.Name = "_commandFlowLayout";
			//
			// _apply
			//
			resources.ApplyResources(this._apply, "_apply");
			this._apply.CscControlProperties.ControlStyle = ControlStyleKind.ButtonPrimary;
			this._apply.CscControlProperties.UiStyleConrtollerStyle = global::Garvanex.Controls.Helpers.StyleControllers.Style.SimpleButtonPrimary;
			this._apply.Name = "_apply";
			this._apply.ShowFocusRectangle = global::DevExpress.Utils.DefaultBoolean.True;
			//
			// _cancel
			//
			resources.ApplyResources(this._cancel, "_cancel");
			this._cancel.CscControlProperties.ControlStyle = ControlStyleKind.ButtonPrimary;
			this._cancel.CscControlProperties.UiStyleConrtollerStyle = global::Garvanex.Controls.Helpers.StyleControllers.Style.SimpleButtonPrimary;
			this._cancel.Name = "_cancel";
			this._cancel.ShowFocusRectangle = global::DevExpress.Utils.DefaultBoolean.True;
			//
			// cscLine1
			//
			resources.ApplyResources(this.cscLine1, "cscLine1");
			this.cscLine1.LineWidth = 1;
			this.cscLine1.Name = "cscLine1";
			this.cscLine1.Orientation = global::Garvanex.Controls.Editors.Orientation.Horizontal;
			//
			// _leftActionLayout
			//
			resources.ApplyResources(this._leftActionLayout, "_leftActionLayout");
			this._leftActionLayout.Controls.Add(this._caption);
			this._leftActionLayout.CscControlProperties.ControlStyle = ControlStyleKind.Flow;
			this._leftActionLayout.Name = "_leftActionLayout";
			//
			// _caption
			//
			this._caption.AutoEllipsis = true;
			this._caption.CscControlProperties.ControlStyle = ControlStyleKind.Caption;
			this._caption.CscControlProperties.UiStyleConrtollerStyle = global::Garvanex.Controls.Helpers.StyleControllers.Style.EditCaption;
			resources.ApplyResources(this._caption, "_caption");
			this._caption.Name = "_caption";
			//
			// StatusEditorView
			//
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this._scrollable);
			this.Controls.Add(this.cscLine1);
			this.Controls.Add(this._leftActionLayout);
			this.Name = "StatusEditorView";
			this._scrollable.Panel.ResumeLayout(false);
			this._scrollable.Panel.PerformLayout();
			this._scrollable.ResumeLayout(false);
			this._scrollable.PerformLayout();
			this._table.ResumeLayout(false);
			this._table.PerformLayout();
			((global::System.ComponentModel.ISupportInitialize)(this._title.Properties)).EndInit();
			((global::System.ComponentModel.ISupportInitialize)(this._severity.GridLookupEditProperties)).EndInit();
			((global::System.ComponentModel.ISupportInitialize)(this._showInMonitor.Properties)).EndInit();
			((global::System.ComponentModel.ISupportInitialize)(this._bottom)).EndInit();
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

		private CscFlowLayoutPanel _leftActionLayout;
		private CscLabel _caption;
		private CscLine cscLine1;
		private CscScrollableControl _scrollable;
		private CscPanel _bottom;
		private CscLine _botomLine;
		private CscFlowLayoutPanel _commandFlowLayout;
		private CscSimpleButton _apply;
		private CscSimpleButton _cancel;
		private CscTableLayoutPanel _table;
		private CscCheckEdit _showInMonitor;
		private CscLabel cscLabel2;
		private CscLabel _titleCaption;
		private CscLabel _type;
		private CscLabel cscLabel5;
		private CscLabel cscLabel4;
		private CscGridLookupEditBox2 _severity;
		private CscTextEdit _title;
	}
}
