/*
 * Shows upgrade tasks in a read-only, multi-select grid with action buttons above it, and connects
 * both to an UpgradeTasksTableViewModel. The constructor builds the column set once. BindViewModel
 * labels the download and install buttons by UpgradeType, gives the grid the view model's items,
 * row visibility and search handling, and binds each button to a command. UnbindViewModel detaches
 * the same handlers and data sources. Column widths are best-fitted on bind and on each list
 * change until a fit runs while the list holds items.
 */
using System;
using Garvanex.Controls;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Grids;
using Garvanex.Controls.Grids.Helpers;
using Csc.Infrastructure.Bindings;
using DevExpress.XtraGrid.Columns;
using Csc.Data;

namespace Garvanex.Shell.Views.MainView.SystemUpgrade
{
	/// <summary>
	/// View of the system upgrade.
	/// </summary>
	public partial class UpgradeTasksTableView : CscXtraView, IInputEventPerformer
	{
		/// <summary>
		/// The grid view binder.
		/// </summary>
		protected readonly GridViewBinder GridViewBinder;

		/// <summary>
		/// Grid View Handler
		/// </summary>
		protected readonly GridViewHandler GridViewHandler;

		#region Fields

		/// <summary>
		/// Becomes true only when a best fit ran with at least one item; after that, list changes
		/// leave column widths as they are.
		/// </summary>
		private bool _fitApplied;

		#endregion

		#region Members

		/// <summary>
		/// Constructor.
		/// </summary>
		public UpgradeTasksTableView()
		{
			// Must run first, because _gridView and _grid are created there and every line below
			// uses them.
			InitializeComponent();
			_gridView.DefaultUi();
			GridViewBinder = new GridViewBinder(_gridView);

			// Columns appear in the order added, starting with a zero-width filler on field
			// "_dummy". The Id column's visibility follows the ShowIds setting as read at
			// construction, so changing the setting later does not affect this view.
			GridViewBinder.AddColumn(c => c.NewFillerColumn(width: 0, fieldName: "_dummy"))
				.AddColumn(c => c.NewColumn<UpgradeTaskGridItem, ImageType>(GridColumnType.Image, null, 30, x => x.ImageType, null)
					.FormatWith(Globals.Formatters.ImageTypeToHtmlStringFormatter)
					.AllowHtmlDraw(UiGlobals.ImageStore16.ImageCollection).SetFixedWidth().Search(false).Sort(false))
				.AddColumn(c => c.NewColumn<UpgradeTaskGridItem, string>(Properties.Resources.UpgradeTasksTableView_TitleColumn, 200, x => x.Title)
					.CompareWith(UiGlobals.Comparers.DefaultStringComparer, DevExpress.XtraGrid.ColumnSortMode.DisplayText))
				.AddColumn(c => c.NewColumn<UpgradeTaskGridItem, int>(Properties.Resources.UpgradeTasksTableView_IdColumn, 75, x => x.Id)
					.FormatWith(Globals.Formatters.IdFormatter)
					.Do(x => x.GridColumn.Visible = Properties.Settings.Default.ShowIds))
				.AddColumn(c => c.NewTextColumn<UpgradeTaskGridItem, string>(Properties.Resources.UpgradeTasksTableView_ConnectionColumn, 100, x => x.Connection))
				.AddColumn(c => c.NewTextColumn<UpgradeTaskGridItem, int?>(Properties.Resources.UpgradeTasksTableView_ProductArchitcureColumn, 100, x => x.ProductArchitecture))
				.AddColumn(c => c.NewTextColumn<UpgradeTaskGridItem, Version>(Properties.Resources.UpgradeTasksTableView_ProductVersionColumn, 100, x => x.ProductVersion))
				.AddColumn(c => c.NewTextColumn<UpgradeTaskGridItem, Version>(Properties.Resources.UpgradeTasksTableView_TargetVersionColumn, 100, x => x.TargetVersion))
				.AddColumn(c => c.NewTextColumn<UpgradeTaskGridItem, string>(Properties.Resources.UpgradeTasksTableView_UpgradeStatusColumn, 100, x => x.Status))
				.AddColumn(c => c.NewTextColumn<UpgradeTaskGridItem, string>(Properties.Resources.UpgradeTasksTableView_UpgradeStatusTextColumn, 100, x => x.Message))
				.AddColumn(c => c.NewTextColumn<UpgradeTaskGridItem, int?>(Properties.Resources.UpgradeTasksTableView_ProgressColumn, 100, x => x.Progress));

			// Sorting and grouping on the Status column use the StatusSort field instead of the
			// displayed status text.
			GridViewBinder.GetColumn("Status").FieldNameSortGroup = "StatusSort";
			_gridView.MultiSelect().Readonly().CapitalizeColumnCaptions();
			GridViewHandler = new GridViewHandler(_gridView);
		}

		#endregion

		#region Properties

		/// <summary>
		/// Gets the <see cref="UpgradeTasksTableViewModel"/> for this view.
		/// </summary>
		public UpgradeTasksTableViewModel UpgradeTasksTableViewModel { get { return (UpgradeTasksTableViewModel)ViewModel; } }

		/// <summary>
		/// Gets or sets the type of upgrade.
		/// </summary>
		public UpgradeType UpgradeType { get; set; }

		#endregion

		#region IInputEventPerformer

		/// <summary>
		/// Performs OnKeyDown.
		/// </summary>
		/// <param name="e">The event arguments.</param>
		public void PerformOnKeyDown(System.Windows.Forms.KeyEventArgs e)
		{
			// The event is marked handled even if the grid did nothing with the key, so the key
			// does not travel further.
			_grid.PerformKeyDown(e);
			e.Handled = true;
		}

		/// <summary>
		/// Can OnKeyDown be performed.
		/// </summary>
		/// <param name="e">The event arguments.</param>
		/// <returns>True if can be performed; false otherwise.</returns>
		public bool CanPerformOnKeyDown(System.Windows.Forms.KeyEventArgs e)
		{
			return _grid.CanPerformKeyDown(e);
		}

		#endregion

		#region Binding

		/// <summary>
		/// Binds the view model.
		/// </summary>
		protected override void BindViewModel()
		{
			// Only Upgrade and HotFix relabel the buttons; any other value keeps the texts from
			// the designer resources. UpgradeType has to be set before the view model is bound,
			// since it is read only here.
			switch (UpgradeType)
			{
				case UpgradeType.Upgrade:
					_download.Text = Properties.Resources.UpgradeTasksTableView_Upload_upgrade;
					_install.Text = Properties.Resources.UpgradeTasksTableView_Upload_and_install_upgrade;
					break;
					
				case UpgradeType.HotFix:
					_download.Text = Properties.Resources.UpgradeTasksTableView_Upload_hotfix;
					_install.Text = Properties.Resources.UpgradeTasksTableView_Upload_and_install_hotfix;
					break;
			}

			var vm = UpgradeTasksTableViewModel;
			// Rows for which the view model's predicate returns false are hidden, matched by their
			// row index in the data source.
			GridViewBinder.SetRowVisibilityByDataSourceRowIndex(vm.GetIsItemVisible);
			GridViewHandler.DataSource = UpgradeTasksTableViewModel;
			vm.Searching += UpgradeTasksTableViewModel_Searching;
			_grid.DataSource = vm.ItemsSource;

			// Download and install receive UpgradeType as the command parameter, while cancel and
			// reset receive null.
			ControlBindings.AddCommandBinding(_download, vm.DownloadCommand, Csc.Infrastructure.Bindings.Commands.BindingOptions.IsMulticast, UpgradeType);
			ControlBindings.AddCommandBinding(_install, vm.InstallCommand, Csc.Infrastructure.Bindings.Commands.BindingOptions.IsMulticast, UpgradeType);
			ControlBindings.AddCommandBinding(_cancel, vm.CancelCommand, Csc.Infrastructure.Bindings.Commands.BindingOptions.IsMulticast, null);
			ControlBindings.AddCommandBinding(_resetConfiguration, vm.ResetConfigurationCommand, Csc.Infrastructure.Bindings.Commands.BindingOptions.IsMulticast, null);

			vm.Items.ListChanged += Items_ListChanged;

			// Fits columns to items already present; later fits come from Items_ListChanged.
			BestFit();
		}

		/// <summary>
		/// Unbinds the view model.
		/// </summary>
		protected override void UnbindViewModel()
		{
			// Undoes each subscription and data source set in BindViewModel, so a rebind does not
			// leave duplicate handlers.
			UpgradeTasksTableViewModel.Items.ListChanged -= Items_ListChanged;
			GridViewBinder.ResetVisibility();
			GridViewHandler.DataSource = null;
			_grid.DataSource = null;
			UpgradeTasksTableViewModel.Searching -= UpgradeTasksTableViewModel_Searching;

			ControlBindings.Clear();
		}

		#endregion

		#region Private

		private void BestFit()
		{
			// Example: binding with an empty list fits and leaves the flag false; the first added
			// item triggers a fit and sets it true; later changes return here.
			if (_fitApplied)
				return;

			var vm = UpgradeTasksTableViewModel;
			_gridView.BestFitColumns();
			_fitApplied = vm.Items.Count > 0;
		}

		private void Items_ListChanged(object sender, System.ComponentModel.ListChangedEventArgs e)
		{
			BestFit();
		}

		private void UpgradeTasksTableViewModel_Searching(object sender, SearchableEventArgs e)
		{
			_gridView.FillSearchableEventArgs(e);
		}

		#endregion

		#region Dispose

		/// <summary>
		/// Releases the resources used by the specified component and optionally releases the memory managed resources. 
		/// </summary>
		/// <param name="disposing">True releases both managed and unmanaged resources; false releases only unmanaged resources.</param>
		protected override void Dispose( bool disposing )
		{
			// The container is disposed only when it was created; otherwise only the base class
			// cleanup runs.
			if (disposing && (components != null))
			{
				components.Dispose();
			}

			base.Dispose(disposing);
		}

		#endregion
	}
}
