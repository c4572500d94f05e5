/*
 * Shows audit journal records in a read-only grid and keeps the grid's time sort in step with the
 * view model's query. The constructor builds six columns through GridViewBinder and hooks the grid
 * and binding events. While a view model is bound, every DataRefreshed event compares the query's
 * OrderBy with the last order applied and re-sorts the time column only when the direction has
 * changed. A row double-click runs the view model's action tagged "View".
 */
using System;
using System.Linq;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using Garvanex.Controls.Grids;
using Garvanex.Controls.Grids.Helpers;
using Csc.Data;
using Csc.Infrastructure.Bindings;
using Garvanex.Shell.Views.Common;
using DevExpress.XtraEditors.Repository;
using Csc.Data.Properties;
using Garvanex.Shell.Properties;
using Garvanex.Controls;
using static Csc.Infrastructure.Extensions.ContextSwitcher;
using Csc.Data.AuditRecords;
using Resources = Garvanex.Shell.Properties.Resources;
using Garvanex.Controls.Grids.CustomGrid;

namespace Garvanex.Shell.Views.TableViews.Audit.AuditJournalServers {
    public partial class AuditJournalServersTableView : TableView<AuditJournalTableItem, AuditJournalServersTableViewModel> {
        /// <summary>
        /// Tracks whether the last order applied to the grid was ascending. It starts false, so
        /// refreshes under the default DateTimeDesc order leave the grid's sorting untouched until
        /// an ascending order is seen.
        /// </summary>
        private bool _orderAsc;

        public AuditJournalServersTableView() {
            // Columns are added in display order: Id, time, server, event, result, details. The Id
            // column's allowed state follows Settings.Default.ShowIds. The chained Do calls adjust
            // the underlying GridColumn after it is created.
            GridViewBinder
                .AddColumn(c => c.NewTextColumn<AuditJournalTableItem, long>(Resources.AuditJournalTableView_IdColumn_Caption, 75, x => x.Id).FormatWith(Globals.Formatters.IdFormatter).SetAllowed(Settings.Default.ShowIds).Do(x => {
                    x.GridColumn.OptionsColumn.AllowMove = false;
                }))
                .AddColumn(c => c.NewTextColumn<AuditJournalTableItem, DateTime>(Resources.AuditJournalTableView_TimeColumn_Caption, 200, x => x.DateTime).FormatWith(Globals.Formatters.GeneralDateTimeFormatter).Do(x => {
                    // Exports the formatted display text instead of the raw DateTime value.
                    x.GridColumn.ColumnEdit.ExportMode = ExportMode.DisplayText;
                }).Do(x => {
                    x.GridColumn.OptionsColumn.AllowMove = false;
                }))
                .AddColumn(c => c.NewTextColumn<AuditJournalTableItem, string>(Resources.AuditJournalTableView_ServerIdColumn_Caption, 100, x => x.Server).CompareWith(UiGlobals.Comparers.DefaultStringComparer).Do(x => {
                    x.GridColumn.ColumnEdit.ExportMode = ExportMode.DisplayText;
                }).Do(x => {
                    x.GridColumn.OptionsColumn.AllowMove = false;
                }))
                .AddColumn(c => c.NewTextColumn<AuditJournalTableItem, string>(Resources.AuditJournalTableView_EventColumn_Caption, 200, x => x.Event).CompareWith(UiGlobals.Comparers.DefaultStringComparer).Do(x => {
                    x.GridColumn.ColumnEdit.ExportMode = ExportMode.DisplayText;
                }).Do(x => {
                    x.GridColumn.OptionsColumn.AllowMove = false;
                }))
                .AddColumn(c => c.NewTextColumn<AuditJournalTableItem, string>(Resources.AuditJournalServersTableView_AuditJournalServersTableView_Information, 100, x => x.Result).CompareWith(UiGlobals.Comparers.DefaultStringComparer).Do(x => {
                    x.GridColumn.ColumnEdit.ExportMode = ExportMode.DisplayText;
                }))
                .AddColumn(c => c.NewTextColumn<AuditJournalTableItem, string>(Resources.AuditJournalTableView_AuditJournalTableView_AddInfo, 200, x => x.Details));

            this._gridView.Readonly().CapitalizeColumnCaptions();
            this._gridView.RowDoubleClicked += this._gridView_RowDoubleClicked;
            this.ViewModelBinding += this.AuditJournalServersTableView_ViewModelBinding;
            this.ViewModelUnbinding += this.AuditJournalServersTableView_ViewModelUnbinding;
        }

        /// <summary>
        /// Returns null, so the base class gets no quick-search column for this view.
        /// </summary>
        protected override GridColumn GetQuickSearchColumn() {
            return null;
        }

        /// <summary>
        /// Finds the action whose Tag is "View", which the view model adds for showing details.
        /// Nothing happens when the view is unbound or no action carries that tag.
        /// </summary>
        void _gridView_RowDoubleClicked(object sender, RowDoubleClickedEventArgs e) {
            if(this.IsBound) {
                var action = this.TableViewModel.Actions.FirstOrDefault(x => object.Equals(x.Tag, "View"));

                if(action != null)
                    action.Execute(null);
            }
        }

        void AuditJournalServersTableView_ViewModelBinding(object sender, EventArgs e) {
            // Subscribes on every binding; the unbinding handler removes it, so a replaced view
            // model no longer drives sorting here.
            this.TableViewModel.DataRefreshed += this.TableViewModel_DataRefreshed;
        }

        void AuditJournalServersTableView_ViewModelUnbinding(object sender, EventArgs e) {
            ControlBindings.Clear();
            this.TableViewModel.DataRefreshed -= this.TableViewModel_DataRefreshed;
        }

        /// <summary>
        /// Re-sorts only on a change of direction. For example, if the filter is switched to
        /// DateTimeAsc, then _orderAsc (false) differs from true, so it becomes true and the time
        /// column is sorted ascending. A later refresh with the same order leaves the grid's
        /// current sorting as it is.
        /// </summary>
        void TableViewModel_DataRefreshed(object sender, EventArgs e) {
            var model = (AuditJournalServersTableViewModel) this.ViewModel;

            if(_orderAsc != (model.AuditQuery.Filter.OrderBy == AuditRecordsOrder.DateTimeAsc)) {
                _orderAsc = model.AuditQuery.Filter.OrderBy == AuditRecordsOrder.DateTimeAsc;

                // The clear and the new sort are batched into one data update. The finally block
                // resumes updates even if setting the sort throws.
                _gridView.BeginDataUpdate();
                try {
                    // Removes any other sorted columns so the time column is the only sort key.
                    _gridView.ClearSorting();
                    GridViewBinder.GetColumn<AuditJournalTableItem, DateTime>(x => x.DateTime).SortOrder = _orderAsc ? DevExpress.Data.ColumnSortOrder.Ascending : DevExpress.Data.ColumnSortOrder.Descending;
                }
                finally {
                    _gridView.EndDataUpdate();
                }
            }
        }
    }
}
