/*
 * Shows the problem audit records of an AuditJournalProblemsTableViewModel in a read-only grid of
 * id, time, server, event, result and details columns. A row double-click runs the view model
 * action tagged "View". While a view model is bound, each data refresh compares the filter's order
 * with the order last applied to the grid, and re-sorts the time column only when they differ.
 * Binding and unbinding add and remove that refresh handler in pairs.
 */
using System;
using System.Linq;
using Garvanex.Shell.Helpers;
using DevExpress.Data;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using Garvanex.Controls;
using Garvanex.Controls.Grids.Helpers;
using Csc.Infrastructure.Extensions;
using AuditData = Csc.Data.AuditRecords;
using Garvanex.Controls.Grids.CustomGrid;

namespace Garvanex.Shell.Views.TableViews.Audit.AuditJournalProblems
{
    public class AuditJournalProblemsTableView : TableView<AuditJournalTableItem, AuditJournalProblemsTableViewModel>
    {
        /// <summary>
        /// Last sort direction applied to the time column; it starts false, which matches the
        /// filter's initial Descending order, so no re-sort runs until the order turns Ascending.
        /// </summary>
        private bool _orderAsc;

        public AuditJournalProblemsTableView()
        {
            // The id column is shown only when the ShowIds setting is on; all columns but the last
            // two are pinned against moving, and four of them export their display text.
            GridViewBinder
                .AddColumn(c => c.NewTextColumn<AuditJournalTableItem, long>(Properties.Resources.AuditJournalTableView_IdColumn_Caption, 75, x => x.Id)
                    .FormatWith(Globals.Formatters.IdFormatter)
                    .SetAllowed(Properties.Settings.Default.ShowIds)
                    .Do(x => x.GridColumn.OptionsColumn.AllowMove = false))
                .AddColumn(c => c.NewTextColumn<AuditJournalTableItem, DateTime>(Properties.Resources.AuditJournalTableView_TimeColumn_Caption, width: 200, bindCol: x => x.DateTime)
                    .FormatWith(Globals.Formatters.GeneralDateTimeFormatter)
                    .Do(x => x.GridColumn.ColumnEdit.ExportMode = DevExpress.XtraEditors.Repository.ExportMode.DisplayText)
                    .Do(x => x.GridColumn.OptionsColumn.AllowMove = false))
                .AddColumn(c => c.NewTextColumn<AuditJournalTableItem, string>(Properties.Resources.AuditJournalTableView_ServerIdColumn_Caption, 100, x => x.Server)
                    .CompareWith(UiGlobals.Comparers.DefaultStringComparer)
                    .Do(x => x.GridColumn.ColumnEdit.ExportMode = DevExpress.XtraEditors.Repository.ExportMode.DisplayText)
                    .Do(x => x.GridColumn.OptionsColumn.AllowMove = false))
                .AddColumn(c => c.NewTextColumn<AuditJournalTableItem, string>(Properties.Resources.AuditJournalTableView_EventColumn_Caption, 200, x => x.Event)
                    .CompareWith(UiGlobals.Comparers.DefaultStringComparer)
                    .Do(x => x.GridColumn.ColumnEdit.ExportMode = DevExpress.XtraEditors.Repository.ExportMode.DisplayText).Do(x => x.GridColumn.OptionsColumn.AllowMove = false))
                .AddColumn(c => c.NewTextColumn<AuditJournalTableItem, string>(Properties.Resources.AuditJournalServersTableView_AuditJournalServersTableView_Information, 100, x => x.Result)
                    .CompareWith(UiGlobals.Comparers.DefaultStringComparer)
                    .Do(x => x.GridColumn.ColumnEdit.ExportMode = DevExpress.XtraEditors.Repository.ExportMode.DisplayText))
                .AddColumn(c => c.NewTextColumn<AuditJournalTableItem, string>(Properties.Resources.AuditJournalTableView_AuditJournalTableView_AddInfo, 200, x => x.Details))
                ;

            _gridView.Readonly().CapitalizeColumnCaptions();

            _gridView.RowDoubleClicked += _gridView_RowDoubleClicked;

            ViewModelBinding += OnViewModelBinding;
            ViewModelUnbinding += OnViewModelUnbinding;
        }

        /// <summary>
        /// Gives no grid column for quick search.
        /// </summary>
        protected override GridColumn GetQuickSearchColumn() => null;

        private void _gridView_RowDoubleClicked(object sender, RowDoubleClickedEventArgs e)
        {
            // Ignores clicks while no view model is bound, since TableViewModel is read next.
            if(!IsBound) return;

            // Finds the action by its "View" tag, which the view model sets on its show-details
            // action; if none matches, nothing runs.
            var viewAction = TableViewModel.Actions.FirstOrDefault(x => Equals(x.Tag, "View"));
            viewAction?.Execute(null);
        }

        private void OnViewModelBinding(object sender, EventArgs e)
        {
            TableViewModel.DataRefreshed += TableViewModel_DataRefreshed;
        }

        private void OnViewModelUnbinding(object sender, EventArgs e)
        {
            // Clears the control bindings, then removes the refresh handler so an unbound view
            // model no longer drives this grid.
            ControlBindings.Clear();
            TableViewModel.DataRefreshed -= TableViewModel_DataRefreshed;
        }

        private void TableViewModel_DataRefreshed(object sender, EventArgs e)
        {
            var viewModel = (AuditJournalProblemsTableViewModel)ViewModel;

            // Example: filter Ascending with _orderAsc false makes this test true, so the flag
            // becomes true and the time column sorts ascending; a later Ascending refresh leaves
            // the grid untouched.
            if(_orderAsc != (viewModel.AuditJournalFilter.OrderBy == AuditData.AuditRecordsOrder.Ascending))
            {
                _orderAsc = viewModel.AuditJournalFilter.OrderBy == AuditData.AuditRecordsOrder.Ascending;

                // BeginDataUpdate and EndDataUpdate wrap clearing and setting the sort so the grid
                // applies them together, and finally ends the update even if the column lookup
                // throws.
                _gridView.BeginDataUpdate();
                try
                {
                    _gridView.ClearSorting();

                    var timeColumn = GridViewBinder.GetColumn<AuditJournalTableItem, DateTime>(x => x.DateTime);
                    timeColumn.SortOrder = _orderAsc ? ColumnSortOrder.Ascending : ColumnSortOrder.Descending;
                }
                finally
                {
                    _gridView.EndDataUpdate();
                }
            }
        }
    }
}
