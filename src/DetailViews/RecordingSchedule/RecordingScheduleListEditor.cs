/*
 * Shows schedule items in a read-only, multi-select grid with day, time and profile columns plus a
 * zero-width filler, sorted by day and then by time. The constructor builds the columns and
 * sorting once. Binding points the grid at the view model's ItemsSource and attaches the add, edit
 * and remove buttons to its commands, and unbinding clears those bindings. Double-clicking a row
 * runs the same edit command as the edit button.
 */
using System;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Grids.Helpers;
using Garvanex.Controls.Helpers;
using Csc.Infrastructure.Bindings.Commands;
using Garvanex.Shell.Helpers;

namespace Garvanex.Shell.Views.DetailViews.RecordingSchedule
{
    public partial class RecordingScheduleListEditor : CscXtraView
    {
        private readonly GridViewBinder _gridViewBinder;
        private readonly GridViewHandler _gridViewHandler;

        public RecordingScheduleListEditor()
        {
            InitializeComponent();
            _gridView.DefaultUi();

            _gridViewBinder = new GridViewBinder(_gridView);
            // The profile column holds an int id but sorts by its formatted display text using the
            // string comparer, so rows are ordered by profile name rather than by id number.
            _gridViewBinder.AddColumn(c =>
                                          c.NewTextColumn<RecordingScheduleGridItem, int>(Properties.Resources.RecordingScheduleDetailView_DayColumn_Caption, 100, x => x.DayId).FormatWith(Globals.Formatters.DayFormatter)
                                              .Do(x => x.GridColumn.SortOrder = DevExpress.Data.ColumnSortOrder.Ascending))
                .AddColumn(c => c.NewTextColumn<RecordingScheduleGridItem, DateTime>(Properties.Resources.RecordingScheduleDetailView_TimeColumn_Caption, 100, x => x.Time).FormatWith(Globals.Formatters.ShortTimeFormatter))
                .AddColumn(c => c.NewTextColumn<RecordingScheduleGridItem, int>(Properties.Resources.RecordingScheduleDetailView_ProfileIdColumn_Caption, 200, x => x.ProfileId).FormatWith(Globals.Formatters.ResourceDisplayNameFormatter).CompareWith(Garvanex.Controls.UiGlobals.Comparers.DefaultStringComparer, DevExpress.XtraGrid.ColumnSortMode.DisplayText))
                .AddColumn(c => c.NewFillerColumn(0, "_dummy"))
                .SetDefaultRowVisibility();

            _gridView.Readonly().MultiSelect().CapitalizeColumnCaptions();
            _gridView.BestFitColumns();
            _gridView.RowDoubleClicked += GridViewManagerRowDoubleClicked;

            // The lock batches the sort changes. Clearing first drops the day sort set while the
            // columns were added. Day then becomes the primary key and time the secondary, so two
            // entries on the same day appear in time order.
            using (_gridView.WithDataUpdateLock())
            {
                _gridViewBinder.GridView.ClearSorting();
                _gridViewBinder.GetColumn<RecordingScheduleGridItem, int>(x => x.DayId).SortOrder = DevExpress.Data.ColumnSortOrder.Ascending;
                _gridViewBinder.GetColumn<RecordingScheduleGridItem, DateTime>(x => x.Time).SortOrder = DevExpress.Data.ColumnSortOrder.Ascending;
            }
            
            // Left-aligns the day column, whose int values are displayed as formatted day text.
            _gridViewBinder.GetColumn<RecordingScheduleGridItem, int>(x => x.DayId).AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;


            _gridViewHandler = new GridViewHandler(_gridView);

            ViewModelBinding += RecordingScheduleListEditor_ViewModelBinding;
            ViewModelUnbinding += RecordingScheduleListEditor_ViewModelUnbinding;
        }

        void GridViewManagerRowDoubleClicked(object sender, RowDoubleClickedEventArgs e)
        {
            ((RecordingScheduleItemGridViewModel)ViewModel).EditItemCommand.Execute(null);
        }

        void RecordingScheduleListEditor_ViewModelBinding(object sender, EventArgs e)
        {
            var viewModel = (RecordingScheduleItemGridViewModel)ViewModel;
            
            // The handler receives the whole view model, while the grid's rows come from its
            // ItemsSource.
            _gridViewHandler.DataSource = viewModel;
            _grid.DataSource = viewModel.ItemsSource;

            ControlBindings.AddCommandBinding(_removeProfileButton, viewModel.RemoveItemCommand);
            ControlBindings.AddCommandBinding(_editProfileButton, viewModel.EditItemCommand);
            ControlBindings.AddCommandBinding(_add, viewModel.AddItemCommand);

            ControlBindings.Register(new DxPropertyErrorManager(this) { DataSource = viewModel });
        }

        void RecordingScheduleListEditor_ViewModelUnbinding(object sender, EventArgs e)
        {
            ControlBindings.Clear();
        }
    }
}
