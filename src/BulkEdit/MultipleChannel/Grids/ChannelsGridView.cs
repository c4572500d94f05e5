/*
 * Shows a read-only, multi-select grid of channel items for bulk editing several channels at once,
 * with columns for the channel's image type, name, related objects, storage, motion detection
 * settings and mainstream and substream encoding settings. The constructor first runs the designer
 * layout, then sets the view-model type and declares each column through GridViewBinder as a
 * ChannelsGridItem property plus a formatter. While rows are painted, a cell-style handler tints
 * every cell whose property the item reports as changed. Binding a view model subscribes to its
 * GridError event and selects all of its items, and unbinding removes that subscription. Key
 * presses from an outside caller can be forwarded to the inner grid through the two key methods.
 */
namespace Garvanex.Shell.Views.BulkEdit.MultipleChannel.Grids
{
	using System;
	using System.ComponentModel;
	using System.Windows.Forms;

	using DevExpress.XtraEditors.DXErrorProvider;
	using DevExpress.XtraGrid.Views.Grid;

	using Garvanex.Controls;
	using Garvanex.Controls.Grids.Helpers;
	using Garvanex.Controls.Grids.CustomGrid;
	using static Garvanex.Controls.UserControls.CscViewHeaderControl;
	using Csc.Infrastructure.Bindings;
	using Csc.Infrastructure.Utililities;
	using Csc.Data;
	using Csc.Views.Grids;
	using Garvanex.Shell.Views.TableViews;

	using DevExpress.XtraGrid.Views.Base;

	public class ChannelsGridView : TableView, IInputEventPerformer
	{
		/// <summary>
		/// Container for designer components; Dispose releases it only when it is not null.
		/// </summary>
		private IContainer components = null;
		public ChannelsGridView()
		{
			// Must run before the lines below, which configure _grid and _gridView after the
			// designer has set their appearance and options.
			this.InitializeComponent();

			// The ChannelsGridViewModel property casts ViewModel to this type, so the two must
			// stay in agreement.
			this.ViewModelType = typeof(ChannelsGridViewModel);

			// Auto width is turned off so the widths passed to each column (30, 100 or 200) are
			// kept as given instead of being squeezed to fit the control.
			this._gridView.ColumnAutoWidth(false);

			// The third argument of each NewColumn or NewTextColumn call is the column width, and
			// the lambda names the bound property. Id columns for device, server, organization and
			// recording configurations are rendered as HTML resources and sorted by display text,
			// so they order by the shown name rather than by the numeric id. The storage columns
			// format their id as a Storage object, both on screen and in text export. The
			// mainstream and substream blocks use the same formatter for each setting, so the two
			// halves line up column for column.
			this.GridViewBinder
				.AddColumn(c => c.NewFillerColumn(0, "_dummy"))
				.AddColumn(c => c.NewColumn<ChannelsGridItem, ImageType>(GridColumnType.ImageType, null, 30, x => x.ImageType, null)
					.FormatWith(Globals.Formatters.ImageTypeToHtmlStringFormatter)
					.AllowHtmlDraw(UiGlobals.ImageStore16.ImageCollection)
					.SetFixedWidth()
					.Search(false)
					.Sort(false))
				.AddColumn(c => c.NewColumn<ChannelsGridItem, string>(Properties.Resources.ChannelsGridView_ChannelNameColumn_Caption, 200, x => x.Title)
						.CompareWith(UiGlobals.Comparers.DefaultStringComparer, DevExpress.XtraGrid.ColumnSortMode.DisplayText))
				.AddColumn(c => c.NewTextColumn<ChannelsGridItem, int?>("Device", 200, x => x.DeviceId, null)
						.FormatAsHtmlResource()
						.CompareWith(UiGlobals.Comparers.DefaultStringComparer, DevExpress.XtraGrid.ColumnSortMode.DisplayText))
				.AddColumn(c => c.NewTextColumn<ChannelsGridItem, int?>("Server", 200, x => x.ServerId, null)
						.FormatAsHtmlResource()
						.CompareWith(UiGlobals.Comparers.DefaultStringComparer, DevExpress.XtraGrid.ColumnSortMode.DisplayText))
				.AddColumn(c => c.NewTextColumn<ChannelsGridItem, int?>("Organization", 200, x => x.FolderId, null)
						.FormatAsHtmlResource()
						.CompareWith(UiGlobals.Comparers.DefaultStringComparer, DevExpress.XtraGrid.ColumnSortMode.DisplayText))
				.AddColumn(c => c.NewTextColumn<ChannelsGridItem, int?>("Recording configuration", 200, x => x.RecordingGroupId, null)
						.FormatAsHtmlResource()
						.CompareWith(UiGlobals.Comparers.DefaultStringComparer, DevExpress.XtraGrid.ColumnSortMode.DisplayText))
				.AddColumn(c => c.NewTextColumn<ChannelsGridItem, int>("Storage", 200, x => x.MainStorageId, null)
						.FormatAsHtml()
						.FormatWith(Globals.Formatters.CsObjectHtmlFormatter, CentralServer.CSObjectTypes.Storage.ToString())
						.TextExportWith(Globals.Formatters.CsObjectFormatter, CentralServer.CSObjectTypes.Storage.ToString()))
				.AddColumn(c => c.NewTextColumn<ChannelsGridItem, int?>("Substream recording configuration", 200, x => x.SubstreamRecordingGroupId, null)
						.FormatAsHtmlResource()
						.CompareWith(UiGlobals.Comparers.DefaultStringComparer, DevExpress.XtraGrid.ColumnSortMode.DisplayText))
				.AddColumn(c => c.NewTextColumn<ChannelsGridItem, int>("Substream storage", 200, x => x.SubStreamStorageId, null)
						.FormatAsHtml()
						.FormatWith(Globals.Formatters.CsObjectHtmlFormatter, CentralServer.CSObjectTypes.Storage.ToString())
						.TextExportWith(Globals.Formatters.CsObjectFormatter, CentralServer.CSObjectTypes.Storage.ToString()))
				.AddColumn(c => c.NewTextColumn<ChannelsGridItem, int?>("Edge recording configuration", 200, x => x.EdgeStreamRecordingGroupId, null)
						.FormatAsHtmlResource()
						.CompareWith(UiGlobals.Comparers.DefaultStringComparer, DevExpress.XtraGrid.ColumnSortMode.DisplayText))
				.AddColumn(c => c.NewTextColumn<ChannelsGridItem, int>("Edge storage", 200, x => x.EdgeStreamStorageId, null)
						.FormatAsHtml()
						.FormatWith(Globals.Formatters.CsObjectHtmlFormatter, CentralServer.CSObjectTypes.Storage.ToString())
						.TextExportWith(Globals.Formatters.CsObjectFormatter, CentralServer.CSObjectTypes.Storage.ToString()))
				.AddColumn(c => c.NewTextColumn<ChannelsGridItem, int?>("Video lost time", 100, x => x.VideoLostTime, null)
						.FormatAsNumeric())
				.AddColumn(c => c.NewTextColumn<ChannelsGridItem, Enum>("MD Mode", 100, x => x.MdMode, null)
						.FormatWith(Globals.Formatters.EnumDisplayNameFormatter))
				.AddColumn(c => c.NewTextColumn<ChannelsGridItem, Int32>("MD Minimal Frame Interval", 100, x => x.MdMinimalFrameInterval, null)
						.FormatAsNumeric())
				.AddColumn(c => c.NewTextColumn<ChannelsGridItem, Int32>("MD Sensitivity", 100, x => x.MdSensitivity, null)
						.FormatAsNumeric())
				.AddColumn(c => c.NewTextColumn<ChannelsGridItem, Boolean>("MD Use LR stream", 100, x => x.MdUseLowResolutionStream, null)
						.FormatWith(Globals.Formatters.YesNoFormatter))
				.AddColumn(c => c.NewColumn<ChannelsGridItem, String>(GridColumnType.Text, "Profile", 200, x => x.MainstreamProfile, null)
						.FormatAsText())
				.AddColumn(c => c.NewColumn<ChannelsGridItem, VMSManagedDevices.Serialization.Data.VideoEncoding?>(GridColumnType.Text, "Encoding", 100, x => x.MainstreamVideoEncoding, null)
						.AlignText(DevExpress.Utils.HorzAlignment.Near, true)
						.FormatWith(OnvifFormatters.EncodingFormatter))
				.AddColumn(c => c.NewColumn<ChannelsGridItem, VMSManagedDevices.Serialization.Data.Resolution?>(GridColumnType.Text, "Resolution", 100, x => x.MainstreamResolution, null)
						.AlignText(DevExpress.Utils.HorzAlignment.Near, true)
						.FormatWith(OnvifFormatters.ResolutionFormatter))
				.AddColumn(c => c.NewColumn<ChannelsGridItem, Single?>(GridColumnType.Text, "Quality", 100, x => x.MainstreamNormalizedQuality, null)
						.AlignText(DevExpress.Utils.HorzAlignment.Near, true)
						.FormatWith(OnvifFormatters.QualityFormatter))
				.AddColumn(c => c.NewColumn<ChannelsGridItem, Single?>(GridColumnType.Text, "GOV", 100, x => x.MainstreamGovLength, null)
						.AlignText(DevExpress.Utils.HorzAlignment.Near, true)
						.FormatWith(OnvifFormatters.GovLengthFormatter))
				.AddColumn(c => c.NewColumn<ChannelsGridItem, Single?>(GridColumnType.Text, "FrameRate", 100, x => x.MainstreamFrameRateLimit, null)
						.AlignText(DevExpress.Utils.HorzAlignment.Near, true)
						.FormatWith(OnvifFormatters.FramerateFormatter))
				.AddColumn(c => c.NewColumn<ChannelsGridItem, VMSManagedDevices.Serialization.Data.BitrateMode?>(GridColumnType.Text, "BitrateMode", 100, x => x.MainstreamBitrateMode, null)
						.AlignText(DevExpress.Utils.HorzAlignment.Near, true)
						.FormatWith(OnvifFormatters.BitrateModeFormatter))
				.AddColumn(c => c.NewColumn<ChannelsGridItem, Single?>(GridColumnType.Text, "Bitrate", 100, x => x.MainstreamBitrateLimit, null)
						.AlignText(DevExpress.Utils.HorzAlignment.Near, true)
						.FormatWith(OnvifFormatters.BitrateFormatter))
				.AddColumn(c => c.NewColumn<ChannelsGridItem, String>(GridColumnType.Text, "Substream profile", 100, x => x.SubstreamProfile, null)
						.FormatAsText())
				.AddColumn(c => c.NewColumn<ChannelsGridItem, VMSManagedDevices.Serialization.Data.VideoEncoding?>(GridColumnType.Text, "Substream encoding", 100, x => x.SubstreamVideoEncoding, null)
						.AlignText(DevExpress.Utils.HorzAlignment.Near, true)
						.FormatWith(OnvifFormatters.EncodingFormatter))
				.AddColumn(c => c.NewColumn<ChannelsGridItem, VMSManagedDevices.Serialization.Data.Resolution?>(GridColumnType.Text, "Substream resolution", 100, x => x.SubstreamResolution, null)
						.AlignText(DevExpress.Utils.HorzAlignment.Near, true)
						.FormatWith(OnvifFormatters.ResolutionFormatter))
				.AddColumn(c => c.NewColumn<ChannelsGridItem, Single?>(GridColumnType.Text, "Substream Quality", 100, x => x.SubstreamNormalizedQuality, null)
						.AlignText(DevExpress.Utils.HorzAlignment.Near, true)
						.FormatWith(OnvifFormatters.QualityFormatter))
				.AddColumn(c => c.NewColumn<ChannelsGridItem, Single?>(GridColumnType.Text, "Substream GOV", 100, x => x.SubstreamGovLength, null)
						.AlignText(DevExpress.Utils.HorzAlignment.Near, true)
						.FormatWith(OnvifFormatters.GovLengthFormatter))
				.AddColumn(c => c.NewColumn<ChannelsGridItem, Single?>(GridColumnType.Text, "Substream FrameRate", 100, x => x.SubstreamFrameRateLimit, null)
						.AlignText(DevExpress.Utils.HorzAlignment.Near, true)
						.FormatWith(OnvifFormatters.FramerateFormatter))
				.AddColumn(c => c.NewColumn<ChannelsGridItem, VMSManagedDevices.Serialization.Data.BitrateMode?>(GridColumnType.Text, "Substream BitrateMode", 100, x => x.SubstreamBitrateMode, null)
						.AlignText(DevExpress.Utils.HorzAlignment.Near, true)
						.FormatWith(OnvifFormatters.BitrateModeFormatter))
				.AddColumn(c => c.NewColumn<ChannelsGridItem, Single?>(GridColumnType.Text, "Substream Bitrate", 100, x => x.SubstreamBitrateLimit, null)
						.AlignText(DevExpress.Utils.HorzAlignment.Near, true)
						.FormatWith(OnvifFormatters.BitrateFormatter));

			// Repeats in code the read-only state that InitializeComponent already set through
			// OptionsBehavior, and also enables selecting several rows at once.
			this._gridView
				.MultiSelect()
				.Readonly()
				.CapitalizeColumnCaptions();

			// Hooked up after the columns exist, because the handler matches cells by each
			// column's FieldName.
			this._gridView.RowCellStyle += _gridView_RowCellStyle;
		}

		/// <summary>
		/// Runs for every painted cell. Rows that are not ChannelsGridItem keep their default
		/// appearance. For a changed property, the cell's current back color is blended with
		/// UpdatedFieldColor, and RemoveAlpha is applied so the painted color is opaque.
		/// </summary>
		private void _gridView_RowCellStyle(object sender, RowCellStyleEventArgs e)
		{
			var GridView = (CscGridView)sender;
			var Item = GridView.GetRow(e.RowHandle) as ChannelsGridItem;

			if (Item != null)
			{
				if (Item.IsPropertyChanged(e.Column.FieldName))
				{
					e.Appearance.BackColor = GridView.BlendBackColor(e.Appearance.BackColor, UiGlobals.UpdatedFieldColor).RemoveAlpha();
				}
			}
		}
		/// <summary>
		/// Typed view of the base ViewModel; the cast fails if a view model of another type was
		/// assigned.
		/// </summary>
		public ChannelsGridViewModel ChannelsGridViewModel
		{
			get
			{
				return (ChannelsGridViewModel)this.ViewModel;
			}
		}

		/// <summary>
		/// Forwards the key to the inner grid and marks it handled even if the grid did nothing
		/// with it; CanPerformOnKeyDown is the way to ask beforehand whether the grid accepts the
		/// key.
		/// </summary>
		public void PerformOnKeyDown(KeyEventArgs e)
		{
			_grid.PerformKeyDown(e);
			e.Handled = true;
		}

		public bool CanPerformOnKeyDown(KeyEventArgs e)
		{
			return _grid.CanPerformKeyDown(e);
		}

		/// <summary>
		/// The base binding runs first so that ViewModel is set before the typed property is read
		/// below.
		/// </summary>
		protected override void BindViewModel()
		{
			base.BindViewModel();

			this.ChannelsGridViewModel.GridError += this.ViewModel_GridError;
			// Passing the full Items collection means every channel starts out selected whenever a
			// view model is bound.
			this.ChannelsGridViewModel.SetSelectedItems(this.ChannelsGridViewModel.Items);

		}

		/// <summary>
		/// The handler is removed before the base unbinds, while ChannelsGridViewModel still
		/// returns the bound instance, mirroring the order used in BindViewModel.
		/// </summary>
		protected override void UnbindViewModel()
		{
			this.ChannelsGridViewModel.GridError -= this.ViewModel_GridError;

			base.UnbindViewModel();
		}

		/// <summary>
		/// When the view model reports a grid error, focus moves to the first cell that carries a
		/// critical error.
		/// </summary>
		private void ViewModel_GridError(Object sender, EventArgs e)
		{
			this._gridView.FocusOnFirstError(ErrorType.Critical);
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Designer components are released only on an explicit dispose, not when called from a
			// finalizer.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		/// <summary>
		/// Designer layout: BeginInit and EndInit bracket the grid and view settings so they are
		/// applied together. The settings set row and header fonts and colors, turn off column
		/// moving, filtering, grouping, the find panel, grid lines and the row indicator, and set
		/// the header text to "Channels".
		/// </summary>
		private void InitializeComponent()
		{
			((System.ComponentModel.ISupportInitialize)(this._grid)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._gridView)).BeginInit();
			this.SuspendLayout();
			// 
			// grid
			// 
			this._grid.Size = new System.Drawing.Size(568, 240);
			// 
			// _gridView
			// 
			this._gridView.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(253)))), ((int)(((byte)(251)))));
			this._gridView.Appearance.FocusedRow.Options.UseBackColor = true;
			this._gridView.Appearance.HeaderPanel.Font = new System.Drawing.Font("Segoe UI", 9F);
			this._gridView.Appearance.HeaderPanel.ForeColor = System.Drawing.Color.Gray;
			this._gridView.Appearance.HeaderPanel.Options.UseFont = true;
			this._gridView.Appearance.HeaderPanel.Options.UseForeColor = true;
			this._gridView.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(253)))), ((int)(((byte)(251)))));
			this._gridView.Appearance.HideSelectionRow.Options.UseBackColor = true;
			this._gridView.Appearance.Row.Font = new System.Drawing.Font("Segoe UI", 10.5F);
			this._gridView.Appearance.Row.Options.UseFont = true;
			this._gridView.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(236)))), ((int)(((byte)(215)))));
			this._gridView.Appearance.SelectedRow.Options.UseBackColor = true;
			this._gridView.OptionsBehavior.Editable = false;
			this._gridView.OptionsBehavior.ReadOnly = true;
			this._gridView.OptionsCustomization.AllowColumnMoving = false;
			this._gridView.OptionsCustomization.AllowFilter = false;
			this._gridView.OptionsCustomization.AllowGroup = false;
			this._gridView.OptionsCustomization.AllowQuickHideColumns = false;
			this._gridView.OptionsDetail.EnableMasterViewMode = false;
			this._gridView.OptionsFilter.AllowFilterEditor = false;
			this._gridView.OptionsFind.AllowFindPanel = false;
			this._gridView.OptionsMenu.EnableFooterMenu = false;
			this._gridView.OptionsMenu.EnableGroupPanelMenu = false;
			this._gridView.OptionsMenu.ShowSplitItem = false;
			this._gridView.OptionsNavigation.UseTabKey = false;
			this._gridView.OptionsSelection.EnableAppearanceFocusedCell = false;
			this._gridView.OptionsSelection.EnableAppearanceHideSelection = false;
			this._gridView.OptionsView.ShowGroupExpandCollapseButtons = false;
			this._gridView.OptionsView.ShowGroupPanel = false;
			this._gridView.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.False;
			this._gridView.OptionsView.ShowIndicator = false;
			this._gridView.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.False;
			// 
			// _header
			// 
			this._header.HeaderOptions.HeaderMode = Garvanex.Controls.UserControls.CscViewHeaderControl.ViewHeaderControlMode.HeadersVisibleWithAlternativeColors;
			this._header.HeaderOptions.IsFormHeader = false;
			this._header.HeaderOptions.Text = "Channels";
			this._header.IsButtonPanelVisible = false;
			this._header.Size = new System.Drawing.Size(568, 51);
			this._header.Text = "Channels";
			// 
			// ChannelsGridView
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Name = "ChannelsGridView";
			this.Size = new System.Drawing.Size(568, 291);
			((System.ComponentModel.ISupportInitialize)(this._grid)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._gridView)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
