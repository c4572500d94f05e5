/*
 * Shows the devices found by auto-discovery in a DevExpress grid driven by a
 * FoundDevicesGridViewModel. The constructor that takes a view model builds the columns and grid
 * behaviour, while the parameterless one runs only the designer setup and leaves ViewModel null.
 * Binding to the view model's items and events waits until OnLoad outside design mode. Row
 * visibility comes from the view model, rows with ModelId 0 get a disabled check box, and
 * suspicious rows are tinted.
 */
using System;
using System.ComponentModel;
using ActiveGuard;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Grids.CustomGrid;
using Garvanex.Controls.Grids.Helpers;
using static Garvanex.Controls.UiGlobals;
using Csc.Infrastructure.Annotations;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Utililities;
using Csc.Infrastructure.Utililities.Controls;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.TableViews;
using Csc.Views.Grids;
using DevExpress.Utils;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using Csc.Data;

namespace Garvanex.Shell.Views.Wizards.DeviceAutoDiscovery.Grids
{
	public class FoundDevicesGridView : CscXtraUserControl, IView, ISearchable, IInputEventPerformer
	{
		#region Constructors

		public FoundDevicesGridView()
		{
			InitializeComponent();
			_gridView.DefaultUi();
		}

		public FoundDevicesGridView(FoundDevicesGridViewModel viewModel)
			: this()
		{
			ViewModel = viewModel;
			_gridViewBinder = new GridViewBinder(_gridView);
			_gridViewHandler = new GridViewHandler(_gridView);
			_gridViewShortKeyHandler = new GridViewShortKeyHandler(_gridView);

			// Each row is shown or hidden by the view model's GetIsItemVisible, so the filtering
			// rules live in the view model and not in the grid.
			_gridViewBinder
				.SetRowVisibilityByDataSourceRowIndex(x => ViewModel.GetIsItemVisible(x))
				.AddColumn(c => c.NewFillerColumn(0, "_dummy"))
				.AddColumn(c => c.NewColumn<DeviceGridItem, ImageType>(GridColumnType.Image, null, width: 30, 
					bindCol: x => x.ImageType, columnEdit: null).FormatWith(Globals.Formatters.ImageTypeToHtmlStringFormatter).AllowHtmlDraw()
					.SetFixedWidth().Search(false).Sort(false))
				.AddColumn(c => c.NewColumn<DeviceGridItem, string>(Resources.FoundDevicesGridView_DeviceNameColumn_Caption,
					width: 300, bindCol: x => x.DeviceTitle).CompareWith(Comparers.DefaultStringComparer))
				.AddColumn(
					c =>
						c.NewColumn<DeviceGridItem, string>(GridColumnType.Text, Resources.FoundDevicesGridView_ModelDisplayTitleColumn_Caption,
						width: 200, bindCol: x => x.ModelDisplayTitle, columnEdit: null).AlignText(HorzAlignment.Near, true).CompareWith(Comparers.DefaultStringComparer))
				.AddColumn(
					c => c.NewColumn<DeviceGridItem, string>(Resources.FoundDevicesGridView_HostColumn_Caption, width: 100,
						bindCol: x => x.Host).CompareWith(Comparers.NaturalStringComparer))
				.AddColumn(
					c => c.NewColumn<DeviceGridItem, int>(Resources.FoundDevicesGridView_PortColumn_Caption, width: 50,
						bindCol: x => x.Port).FormatWith(Globals.Formatters.PortFormatter))
				.AddColumn(
					c => c.NewColumn<DeviceGridItem, string>(Resources.FoundDevicesGridView_UsernameColumn_Caption, width: 100,
						bindCol: x => x.Username).CompareWith(Comparers.DefaultStringComparer))
				.AddColumn(
					c => c.NewColumn<DeviceGridItem, string>(Resources.FoundDevicesGridView_PasswordColumn_Caption, width: 100,
						bindCol: x => x.Password).CompareWith(Comparers.DefaultStringComparer))
				.AddColumn(
					c => c.NewColumn<DeviceGridItem, int>(Resources.FoundDevicesGridView_ChannelCountColumn_Caption, width: 100,
						bindCol: x => x.ChannelCount).Search(false))
				.AddColumn(
					c => c.NewColumn<DeviceGridItem, string>(Resources.FoundDevicesGridView_HardwareIdColumn_Caption, width: 300,
						bindCol: x => x.HardwareId).Readonly().CompareWith(Comparers.DefaultStringComparer))
				.AddColumn(
					c => c.NewColumn<DeviceGridItem, int>(GridColumnType.Text, Resources.FoundDevicesGridView_ServerIdColumn_Caption,
						width: 200, bindCol: x => x.ServerId, columnEdit: null).AlignText(HorzAlignment.Near, true).FormatWith(
							Globals.Formatters.ResourceDisplayNameFormatter).CompareWith(Comparers.DefaultStringComparer))
				.AddColumn(c => _checkMarkColumnBinder = c.NewCheckedColumn<DeviceGridItem, bool>(x => x.IsSelected));

			_gridView
				.MultiSelect()
				.Readonly()
				.CapitalizeColumnCaptions()
				.ExcelLikeEnterKey()
				;

			_gridView.RowCellStyle += _gridView_RowCellStyle;

			// Pins the check-mark column to the left edge, and the fixed line width of 0 draws no
			// separator after it.
			_gridViewBinder.GetColumn((DeviceGridItem x) => x.IsSelected).Fixed = FixedStyle.Left;
			_gridView.FixedLineWidth = 0;
			_gridView.GroupRowHeight = 60;

			// _checkMarkColumnBinder is assigned inside the last AddColumn lambda of the chain
			// above, so these lines must stay after that chain; disabled check boxes are drawn as
			// a cross.
			_checkMarkColumnBinder.DisabledItemDrawMode = DisabledItemDrawMode.Cross;
			_checkMarkColumnBinder.RowStateRequested += CheckMarkColumnBinderRowStateRequested;
		}

		#endregion

		#region Properties

		public FoundDevicesGridViewModel ViewModel { get; set; }

		#endregion

		#region Private Methods

		private void CheckMarkColumnBinderRowStateRequested(object sender, GridCheckMarkColumnBinder.RowStateEventArgs e)
		{
			// A null row counts as ModelId 0: for example an item with ModelId 0 cannot be checked
			// and shows the cross, while one with ModelId 5 keeps its default enabled state.
			if ((((DeviceGridItem)e.Row)?.ModelId ?? 0) == 0)
				e.IsEnabled = false;
		}

		private GridCheckMarkColumnBinder _checkMarkColumnBinder;
		private readonly GridViewBinder _gridViewBinder;
		private readonly GridViewHandler _gridViewHandler;

		[UsedImplicitly]
		private readonly GridViewShortKeyHandler _gridViewShortKeyHandler;

		/// <summary>
		/// Forwards the key to the grid and always marks it handled, even when the grid does
		/// nothing with it; CanPerformOnKeyDown lets callers ask first.
		/// </summary>
		public void PerformOnKeyDown(System.Windows.Forms.KeyEventArgs e)
		{
			_grid.PerformKeyDown(e);
			e.Handled = true;
		}

		public bool CanPerformOnKeyDown(System.Windows.Forms.KeyEventArgs e)
		{
			return _grid.CanPerformKeyDown(e);
		}

		public void Search(string criteria)
		{
			ViewModel.Search(criteria);
		}

		#endregion

		#region IView Members

		/// <summary>
		/// Reads return the typed ViewModel, but writes through the interface are ignored, so the
		/// view model can be set only through the typed property or the constructor.
		/// </summary>
		object IView.ViewModel
		{
			get => ViewModel;
			set { }
		}

		#endregion

		#region Private Methods

		/// <summary>
		/// Colours every cell of a row whose IsSuspicious is true; the == true test also skips rows
		/// that are not a DeviceGridItem, since those come back as null.
		/// </summary>
		private void _gridView_RowCellStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowCellStyleEventArgs e)
		{
			var row = _gridView.GetRow(e.RowHandle) as DeviceGridItem;

			if (row?.IsSuspicious == true)
				e.Appearance.BackColor = System.Drawing.Color.Linen;
		}

		/// <summary>
		/// In design mode this returns before base.OnLoad and before binding, so the designer never
		/// touches the null ViewModel left by the parameterless constructor; at run time a view
		/// model must be set by now.
		/// </summary>
		protected override void OnLoad(EventArgs e)
		{
			if (DesignMode)
				return;

			base.OnLoad(e);

			BindViewModel();
		}

		/// <summary>
		/// Subscribes to the refresh, error and search events, then gives the view model's Items to
		/// the grid as its data source and the view model itself to the grid handler.
		/// </summary>
		private void BindViewModel()
		{
			ViewModel.Refreshed += ViewModel_Refreshed;
			ViewModel.GridError += ViewModel_GridError;
			ViewModel.Searching += ViewModel_Searching;

			_grid.DataSource = ViewModel.Items;
			_gridViewHandler.DataSource = ViewModel;
		}

		private void ViewModel_Searching(object sender, SearchableEventArgs e)
		{
			_gridView.FillSearchableEventArgs(e);
		}

		private void ViewModel_Refreshed(object sender, EventArgs e)
		{
			_grid.SafeInvoke(() => _grid.RefreshDataSource());
		}

		/// <summary>
		/// Moves focus to the first cell that carries a Critical error.
		/// </summary>
		private void ViewModel_GridError(object sender, EventArgs e)
		{
			_gridView.FocusOnFirstError(ErrorType.Critical);
		}

		#endregion

		#region Dispose

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null)) {
				components.Dispose();
			}

			base.Dispose(disposing);
		}

		#endregion

		#region Designer

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private IContainer components = null;

		/// <summary>
		/// Both are created in InitializeComponent; _gridView is the grid's main view and the
		/// target of every binder and handler built in the constructor.
		/// </summary>
		private Garvanex.Controls.Grids.CustomGrid.CscGridControl _grid;
		private Garvanex.Controls.Grids.CustomGrid.CscGridView _gridView;

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this._grid = new Garvanex.Controls.Grids.CustomGrid.CscGridControl();
			this._gridView = new Garvanex.Controls.Grids.CustomGrid.CscGridView();
			((System.ComponentModel.ISupportInitialize)(this._grid)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._gridView)).BeginInit();
			this.SuspendLayout();
			// 
			// _grid
			// 
			this._grid.Cursor = System.Windows.Forms.Cursors.Default;
			this._grid.Dock = System.Windows.Forms.DockStyle.Fill;
			this._grid.Location = new System.Drawing.Point(0, 0);
			this._grid.MainView = this._gridView;
			this._grid.Name = "_grid";
			this._grid.Size = new System.Drawing.Size(721, 364);
			this._grid.TabIndex = 0;
			this._grid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this._gridView});
			// 
			// _gridView
			// 
			this._gridView.AllowGroupSelectionWhenNoChildrenSelected = false;
			this._gridView.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this._gridView.GridControl = this._grid;
			this._gridView.HotTrackBackColor = System.Drawing.Color.Empty;
			this._gridView.IsAllGroupSelectedOnGroupClick = false;
			this._gridView.IsGroupHotTrackEnabled = true;
			this._gridView.IsHotTrackEnabled = true;
			this._gridView.MinRowHeight = 0;
			this._gridView.Name = "_gridView";
			// 
			// DevicesGridView
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this._grid);
			this.Name = "DevicesGridView";
			this.Size = new System.Drawing.Size(721, 364);
			((System.ComponentModel.ISupportInitialize)(this._grid)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._gridView)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
