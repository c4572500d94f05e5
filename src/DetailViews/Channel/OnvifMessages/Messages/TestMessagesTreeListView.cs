/*
 * Shows messages in a read-only, single-select tree list with four columns: time, source, message
 * HTML and the HTML of matches. InitializeComponent creates the columns and editors, so it runs
 * before the constructor styles them and the inherited tree. When a view model binds, its items
 * source becomes the tree's data, and the view model goes to a TreeListHandler built over the same
 * tree. Unbinding clears both. Each node's state image comes from the ImageType of its
 * MessageListItem record, looked up in the shared 16-pixel image store.
 */
using Garvanex.Controls;
using Garvanex.Controls.Grids;
using Garvanex.Controls.Grids.CustomTreeList;
using Garvanex.Controls.Grids.Helpers;
using Garvanex.Controls.Helpers;
using Csc.Infrastructure.Bindings;
using Csc.Views.Grids;
using DevExpress.XtraTreeList;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Garvanex.Shell.Views.DetailViews.Channel.OnvifMessages.Messages
{
	public class TestMessagesTreeListView : TreeListViewBase
	{
		/// <summary>
		/// Created once over the tree; it receives the view model on binding and null on unbinding.
		/// </summary>
		private readonly TreeListHandler _treeHandler;

		public TestMessagesTreeListView()
		{
			this.InitializeComponent();
			this._treeHandler = new TreeListHandler(this._tree);

			Ui.ApplyUiStyle(this._tree, Ui.ControlStyles.CompactTreeGridStyle);
			this._tree.SetDefaultRowHeight();
			this._tree.OptionsBehavior.AllowRecursiveNodeChecking = true;
			this._tree.OptionsBehavior.AllowExpandOnDblClick = true;
			this._tree.OptionsView.ShowButtons = true;

			this._tree.GetNodeDisplayValue += this._tree_GetNodeDisplayValue;

			this._tree
				.SingleSelect()
				.Readonly()
				.CapitalizeColumnCaptions()
				.AutoFit();

			this._tree.IsHotTrackEnabled = true;
			this._tree.StateImageList = UiGlobals.ImageStore16.ImageCollection;
			this._tree.GetStateImage += this._tree_GetStateImage;

			base.ViewModelBinding += new EventHandler(this.TracksListView_ViewModelBinding);
			base.ViewModelUnbinding += new EventHandler(this.TracksListView_ViewModelUnbinding);

			// Sorting on this column compares the rendered text rather than the raw field values.
			this._text.SortMode =
				DevExpress.XtraGrid.ColumnSortMode.DisplayText;

			// HTML in message cells draws its images from the same collection that supplies the
			// state images.
			this._htmlTextEdit.HtmlImages = UiGlobals.ImageStore16.ImageCollection;

			// The designer sorts the time column ascending; only its displayed format is set here.
			this._time.Format.FormatType =
				DevExpress.Utils.FormatType.Custom;
			this._time.Format.Format =
				Globals.Formatters.GeneralDateTimeFormatter;

			this._source.Format.FormatType =
				DevExpress.Utils.FormatType.Custom;
			this._source.Format.Format =
				Globals.Formatters.EnumDisplayNameFormatter;

			this.AutoExpand = false;

			this._tree.TopVisibleNodeIndexChanged += new EventHandler(this._tree_TopVisibleNodeIndexChanged);
			this._tree.KeepTopVisibleNode = true;
			this._tree.KeepFocusedNode = true;
		}

		private void _tree_GetNodeDisplayValue(object sender, GetNodeDisplayValueEventArgs e)
		{
		}

		private void _tree_GetStateImage(object sender, GetStateImageEventArgs e)
		{
			// Records that are not a MessageListItem keep the tree's default image.
			if (!(this._tree.GetDataRecordByNode(e.Node) is MessageListItem mli)) return;
			e.NodeImageIndex = UiGlobals.ImageStore16.IndexOf(mli.ImageType);
		}

		private void _tree_TopVisibleNodeIndexChanged(object sender, EventArgs e)
		{
		}

		private void TracksListView_ViewModelBinding(object sender, EventArgs e)
		{
			// Throws InvalidCastException if the bound view model does not implement
			// IBaseGridViewModel, and again below if it does not implement IBindingSourceService.
			IBaseGridViewModel viewModel = (IBaseGridViewModel)base.ViewModel;

			this._tree.DataSource =
				((IBindingSourceService)viewModel).ItemsSource;

			// The tree has its rows before the handler gets the view model, so PushCurrent runs
			// with data already bound.
			this._treeHandler.DataSource = viewModel;
			this._treeHandler.PushCurrent();
		}

		private void TracksListView_ViewModelUnbinding(object sender, EventArgs e)
		{
			IBaseGridViewModel viewModel = (IBaseGridViewModel)base.ViewModel;

			// Undoes binding in reverse order: the handler lets go of the view model first, then
			// the tree drops its rows.
			this._treeHandler.DataSource = null;
			this._tree.DataSource = null;
		}

		protected override void Dispose(bool disposing)
		{
			// components stays null unless the designer adds a component that needs it.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private IContainer components = null;
		private Controls.Grids.CustomTreeList.CscTreeListColumn _text;
		private Controls.Grids.CustomTreeList.CscTreeListColumn _time;
		private Controls.Grids.CustomTreeList.CscTreeListColumn _source;
		/// <summary>
		/// Time and Source cells use _textEdit; HtmlText and HtmlTestText cells use _htmlTextEdit.
		/// </summary>
		private Garvanex.Controls.Editors.GlyphSkinnedTextEdit.RepositoryItemGlyphSkinnedTextEdit _textEdit;
		private Garvanex.Controls.Editors.HtmlTextEdit.RepositoryItemHtmlTextEdit _htmlTextEdit;
		private Controls.Grids.CustomTreeList.CscTreeListColumn _test;

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this._text = new Garvanex.Controls.Grids.CustomTreeList.CscTreeListColumn();
			this._htmlTextEdit = new Garvanex.Controls.Editors.HtmlTextEdit.RepositoryItemHtmlTextEdit();
			this._time = new Garvanex.Controls.Grids.CustomTreeList.CscTreeListColumn();
			this._textEdit = new Garvanex.Controls.Editors.GlyphSkinnedTextEdit.RepositoryItemGlyphSkinnedTextEdit();
			this._source = new Garvanex.Controls.Grids.CustomTreeList.CscTreeListColumn();
			this._test = new Garvanex.Controls.Grids.CustomTreeList.CscTreeListColumn();
			((System.ComponentModel.ISupportInitialize)(this._tree)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._htmlTextEdit)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._textEdit)).BeginInit();
			this.SuspendLayout();
			// 
			// _tree
			// 
			this._tree.Appearance.Empty.BackColor = System.Drawing.Color.Transparent;
			this._tree.Appearance.Empty.Options.UseBackColor = true;
			this._tree.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(253)))), ((int)(((byte)(251)))));
			this._tree.Appearance.FocusedRow.Options.UseBackColor = true;
			this._tree.Appearance.HeaderPanel.Font = new System.Drawing.Font("Segoe UI", 9F);
			this._tree.Appearance.HeaderPanel.ForeColor = System.Drawing.Color.Gray;
			this._tree.Appearance.HeaderPanel.Options.UseFont = true;
			this._tree.Appearance.HeaderPanel.Options.UseForeColor = true;
			this._tree.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(253)))), ((int)(((byte)(251)))));
			this._tree.Appearance.HideSelectionRow.Options.UseBackColor = true;
			this._tree.Appearance.Row.BackColor = System.Drawing.Color.Transparent;
			this._tree.Appearance.Row.Font = new System.Drawing.Font("Segoe UI", 10.5F);
			this._tree.Appearance.Row.Options.UseBackColor = true;
			this._tree.Appearance.Row.Options.UseFont = true;
			this._tree.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(236)))), ((int)(((byte)(215)))));
			this._tree.Appearance.SelectedRow.Options.UseBackColor = true;
			this._tree.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this._time,
            this._source,
            this._text,
            this._test});
			this._tree.CustomizationFormBounds = new System.Drawing.Rectangle(1100, 478, 216, 223);
			this._tree.OptionsBehavior.AllowCopyToClipboard = false;
			this._tree.OptionsBehavior.AutoPopulateColumns = false;
			this._tree.OptionsBehavior.CopyToClipboardWithColumnHeaders = false;
			this._tree.OptionsBehavior.Editable = false;
			this._tree.OptionsBehavior.EnableFiltering = true;
			this._tree.OptionsBehavior.PopulateServiceColumns = true;
			this._tree.OptionsBehavior.ReadOnly = true;
			this._tree.OptionsCustomization.AllowBandMoving = false;
			this._tree.OptionsCustomization.AllowBandResizing = false;
			this._tree.OptionsCustomization.AllowColumnMoving = false;
			this._tree.OptionsCustomization.AllowQuickHideColumns = false;
			this._tree.OptionsCustomization.ShowBandsInCustomizationForm = false;
			this._tree.OptionsFilter.AllowFilterEditor = false;
			this._tree.OptionsFilter.ShowAllValuesInCheckedFilterPopup = false;
			this._tree.OptionsLayout.AddNewColumns = false;
			this._tree.OptionsMenu.EnableColumnMenu = false;
			this._tree.OptionsMenu.EnableFooterMenu = false;
			this._tree.OptionsMenu.ShowAutoFilterRowItem = false;
			this._tree.OptionsNavigation.AutoMoveRowFocus = true;
			this._tree.OptionsNavigation.UseTabKey = true;
			this._tree.OptionsSelection.EnableAppearanceFocusedCell = false;
			this._tree.OptionsView.AllowGlyphSkinning = true;
			this._tree.OptionsView.AllowHtmlDrawHeaders = true;
			this._tree.OptionsView.FocusRectStyle = DevExpress.XtraTreeList.DrawFocusRectStyle.None;
			this._tree.OptionsView.ShowBandsMode = DevExpress.Utils.DefaultBoolean.False;
			this._tree.OptionsView.ShowFilterPanelMode = DevExpress.XtraTreeList.ShowFilterPanelMode.Never;
			this._tree.OptionsView.ShowHorzLines = false;
			this._tree.OptionsView.ShowIndicator = false;
			this._tree.OptionsView.ShowVertLines = false;
			this._tree.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this._textEdit,
            this._htmlTextEdit});
			this._tree.Size = new System.Drawing.Size(804, 461);
			// 
			// _text
			// 
			this._text.AppearanceCell.Options.UseTextOptions = true;
			this._text.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
			this._text.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
			this._text.AppearanceCell.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
			this._text.AppearanceHeader.Options.UseTextOptions = true;
			this._text.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this._text.Caption = "MESSAGE";
			this._text.ColumnEdit = this._htmlTextEdit;
			this._text.FieldName = "HtmlText";
			this._text.Name = "_text";
			this._text.OptionsFilter.AllowAutoFilter = false;
			this._text.OptionsFilter.AllowFilter = false;
			this._text.Visible = true;
			this._text.VisibleIndex = 2;
			this._text.Width = 310;
			// 
			// _htmlTextEdit
			// 
			this._htmlTextEdit.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
			this._htmlTextEdit.AutoHeight = false;
			this._htmlTextEdit.Name = "_htmlTextEdit";
			// 
			// _time
			// 
			this._time.AppearanceCell.Options.UseTextOptions = true;
			this._time.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
			this._time.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
			this._time.AppearanceHeader.Options.UseTextOptions = true;
			this._time.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this._time.Caption = "TIME";
			this._time.ColumnEdit = this._textEdit;
			this._time.FieldName = "Time";
			this._time.Name = "_time";
			this._time.OptionsColumn.FixedWidth = true;
			this._time.OptionsFilter.AllowAutoFilter = false;
			this._time.OptionsFilter.AllowFilter = false;
			this._time.SortOrder = System.Windows.Forms.SortOrder.Ascending;
			this._time.Visible = true;
			this._time.VisibleIndex = 0;
			this._time.Width = 200;
			// 
			// _textEdit
			// 
			this._textEdit.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
			this._textEdit.AllowHtmlDraw = DevExpress.Utils.DefaultBoolean.True;
			this._textEdit.AutoHeight = false;
			this._textEdit.IsInstantUpdate = false;
			this._textEdit.Name = "_textEdit";
			// 
			// _source
			// 
			this._source.AppearanceCell.Options.UseTextOptions = true;
			this._source.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
			this._source.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
			this._source.AppearanceHeader.Options.UseTextOptions = true;
			this._source.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this._source.Caption = "SOURCE";
			this._source.ColumnEdit = this._textEdit;
			this._source.FieldName = "Source";
			this._source.Name = "_source";
			this._source.OptionsColumn.FixedWidth = true;
			this._source.OptionsFilter.AllowAutoFilter = false;
			this._source.OptionsFilter.AllowFilter = false;
			this._source.Visible = true;
			this._source.VisibleIndex = 1;
			this._source.Width = 200;
			// 
			// _test
			// 
			this._test.AppearanceCell.Options.UseTextOptions = true;
			this._test.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
			this._test.AppearanceCell.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
			this._test.Caption = "MATCHES";
			this._test.ColumnEdit = this._htmlTextEdit;
			this._test.FieldName = "HtmlTestText";
			this._test.Name = "_test";
			this._test.OptionsFilter.AllowAutoFilter = false;
			this._test.OptionsFilter.AllowFilter = false;
			this._test.Visible = true;
			this._test.VisibleIndex = 3;
			this._test.Width = 94;
			// 
			// TestMessagesTreeListView
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Name = "TestMessagesTreeListView";
			this.Size = new System.Drawing.Size(804, 461);
			((System.ComponentModel.ISupportInitialize)(this._tree)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._htmlTextEdit)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._textEdit)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion
	}
}
