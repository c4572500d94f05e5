/*
 * Defines the day row model and the page view that shows it. DayPageView sets up a read-only,
 * multi-select grid with date and day columns. Once a DaysPageViewModel is bound, it wires the
 * add, edit and delete buttons to the grid view model's commands and feeds that model's rows to
 * the grid.
 */
using System;
using System.Windows.Forms;
using CentralServer;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Helpers;
using Csc.D2D;
using Csc.Infrastructure.Bindings;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using Globals = Garvanex.Shell.Globals;

namespace Garvanex.Shell.Views.DetailViews.UserCalendar
{
	public class DayItem
	{
		public DateTime Date { get; set; }

		public int Day { get; set; }

		public DayItem Clone()
		{
			// Both properties are value types, so the memberwise copy is fully independent of its
			// source.
			return (DayItem)MemberwiseClone();
		}
	}

	public partial class DayPageView : CscXtraView
	{
		protected readonly Garvanex.Controls.Grids.Helpers.GridViewBinder GridViewBinder;
		protected readonly Garvanex.Controls.Grids.Helpers.GridViewHandler GridViewHandler;

		public DayPageView()
		{
			InitializeComponent();
			_gridView.DefaultUi();
			ViewModelType = typeof(DaysPageViewModel);

			GridViewBinder = new Garvanex.Controls.Grids.Helpers.GridViewBinder(_gridView);
			// A zero-width filler column comes first, then a date column 100 wide and a numeric
			// day column 200 wide with left-aligned text.
			GridViewBinder
				.AddColumn(c => c.NewFillerColumn(0, "_dummy"))
				.AddColumn(c => c.NewColumn(Properties.Resources.Date_Caption, 100, (DayItem x) => x.Date).FormatWith(Globals.Formatters.ShortDateFormatter))
				.AddColumn(c => c.NewColumn(Garvanex.Controls.Grids.Helpers.GridColumnType.Number, Properties.Resources.RecordingScheduleDetailView_DayColumn_Caption, 200, (DayItem x) => x.Day).FormatWith(Globals.Formatters.DayFormatter).AlignCellText(HorzAlignment.Near));

			_gridView.Readonly().MultiSelect().AutoSelectFocused().CapitalizeColumnCaptions();
			_gridView.BestFitColumns();
			// Sorting is off, so rows appear in list order, which Load fills by date.
			_gridView.OptionsCustomization.AllowSort = false;

			GridViewHandler = new Garvanex.Controls.Grids.Helpers.GridViewHandler(_gridView);
		}

		private DaysPageViewModel RecordingScheduleDaysPageViewModel
		{
			get { return (DaysPageViewModel)ViewModel; }
		}

		/// <summary>
		/// Defines bindings between viewmodel and view
		/// </summary>
		protected override void BindViewModel()
		{
			var itemsVm = RecordingScheduleDaysPageViewModel.DayItems;

			ControlBindings.AddCommandBinding(_add, itemsVm, c => c.CreateCommand);
			ControlBindings.AddCommandBinding(_edit, itemsVm, c => c.EditCommand);
			ControlBindings.AddCommandBinding(_delete, itemsVm, c => c.RemoveCommand);

			// assign view model grid source 
			GridViewHandler.DataSource = itemsVm;
			// The handler gets the whole grid view model, but the grid only its items source.
			// UnbindViewModel clears both in the same way.
			_grid.DataSource = itemsVm.ItemsSource;
		}

		/// <summary>
		/// Cleans up ControlBindings.
		/// </summary>
		protected override void UnbindViewModel()
		{
			GridViewHandler.DataSource = null;
			_grid.DataSource = null;
			ControlBindings.Clear();
		}
	}
}
