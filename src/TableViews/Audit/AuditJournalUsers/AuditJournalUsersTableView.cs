/*
 * Shows user connection audit entries in a read-only grid, opens an entry's details on row
 * double-click, and keeps the Time column's sort direction in step with the query's date ordering.
 * The constructor defines nine columns through GridViewBinder. Binding to a view model subscribes
 * to its DataRefreshed event, and unbinding clears control bindings and removes that subscription.
 * After each data refresh, the grid is re-sorted only when the query's date order differs from the
 * one last applied.
 */
using Garvanex.Controls.Grids.Helpers;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Extensions;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.Common;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using System;
using System.Linq;
using static Garvanex.Controls.UiGlobals;
using Resources = Garvanex.Shell.Properties.Resources;
using AuditData = Csc.Data.AuditRecords;
using Garvanex.Controls.Grids.CustomGrid;

namespace Garvanex.Shell.Views.TableViews.Audit.AuditJournalUsers;

public class AuditJournalUsersTableView : TableView<AuditJournalTableItem, AuditJournalUsersTableViewModel>
{
  #region Fields

  /// <summary>
  /// Whether the Time column was last sorted ascending. It starts false, which matches the view
  /// model's default DateDescending order, so the first refresh changes no sorting.
  /// </summary>
  private bool _orderAsc;

  #endregion Fields

  #region Constructors

  public AuditJournalUsersTableView()
  {
    // All columns but Information and Details have AllowMove off, so those seven keep their
    // positions. The Id column is shown only when Settings.Default.ShowIds is set. The address
    // column uses the natural string comparer rather than the default one. ExportMode.DisplayText
    // exports the formatted cell text instead of the raw value.
    GridViewBinder
      .AddColumn(c => c.NewTextColumn<AuditJournalTableItem, long>(Resources.AuditJournalTableView_IdColumn_Caption, 75, x => x.Id)
        .FormatWith(Globals.Formatters.IdFormatter)
        .SetAllowed(Settings.Default.ShowIds)
        .Do(x => x.GridColumn.OptionsColumn.AllowMove = false))
      .AddColumn(c => c.NewTextColumn<AuditJournalTableItem, DateTime>(Resources.AuditJournalTableView_TimeColumn_Caption, 200, x => x.DateTime)
        .FormatWith(Globals.Formatters.GeneralDateTimeFormatter)
        .Do(x => x.GridColumn.ColumnEdit.ExportMode = ExportMode.DisplayText)
        .Do(x => x.GridColumn.OptionsColumn.AllowMove = false))
      .AddColumn(c => c.NewTextColumn<AuditJournalTableItem, string>(Resources.AuditJournalUsersTableView_AuditJournalUsersTableView_User_login_name, 200, x => x.AuditRecord.UserName)
        .CompareWith(Comparers.DefaultStringComparer)
        .Do(x => x.GridColumn.OptionsColumn.AllowMove = false))
      .AddColumn(c => c.NewTextColumn<AuditJournalTableItem, string>(Resources.AuditJournalUsersTableView_AuditJournalUsersTableView_Connection_address, 200, x => x.AuditRecord.RemoteAddress)
        .CompareWith(Comparers.NaturalStringComparer)
        .Do(x => x.GridColumn.OptionsColumn.AllowMove = false))
      .AddColumn(c => c.NewTextColumn<AuditJournalTableItem, string>(Resources.AuditJournalUsersTableView_AuditJournalUsersTableView_Connection_type, 100, x => x.ConnectionType)
        .CompareWith(Comparers.DefaultStringComparer)
        .Do(x => x.GridColumn.ColumnEdit.ExportMode = ExportMode.DisplayText)
        .Do(x => x.GridColumn.OptionsColumn.AllowMove = false))
      .AddColumn(c => c.NewTextColumn<AuditJournalTableItem, string>(Resources.AuditJournalTableView_EventColumn_Caption, 200, x => x.Event)
        .CompareWith(Comparers.DefaultStringComparer)
        .Do(x => x.GridColumn.ColumnEdit.ExportMode = ExportMode.DisplayText)
        .Do(x => x.GridColumn.OptionsColumn.AllowMove = false))
      .AddColumn(c => c.NewTextColumn<AuditJournalTableItem, string>(Resources.AuditJournalTableView_ServerIdColumn_Caption, 100, x => x.Server)
        .CompareWith(Comparers.DefaultStringComparer)
        .Do(x => x.GridColumn.ColumnEdit.ExportMode = ExportMode.DisplayText)
        .Do(x => x.GridColumn.OptionsColumn.AllowMove = false))
      .AddColumn(c => c.NewTextColumn<AuditJournalTableItem, string>(Resources.AuditJournalUsersTableView_AuditJournalUsersTableView_Information, 200, x => x.Result)
        .CompareWith(Comparers.DefaultStringComparer)
        .Do(x => x.GridColumn.ColumnEdit.ExportMode = ExportMode.DisplayText))
      .AddColumn(c => c.NewTextColumn<AuditJournalTableItem, string>(Resources.AuditJournalTableView_AuditJournalTableView_AddInfo, 200, x => x.Details));
    // Makes the grid non-editable and capitalizes the column captions.
    _gridView.Readonly().CapitalizeColumnCaptions();
    _gridView.RowDoubleClicked += _gridView_RowDoubleClicked;
    ViewModelBinding += new EventHandler(AuditJournalUsersTableView_ViewModelBinding);
    ViewModelUnbinding += new EventHandler(AuditJournalUsersTableView_ViewModelUnbinding);
  }

  #endregion Constructors

  #region Methods

  /// <summary>
  /// No column is designated for quick search in this table.
  /// </summary>
  protected override GridColumn GetQuickSearchColumn()
  {
    return null;
  }

  private void _gridView_RowDoubleClicked(object sender, RowDoubleClickedEventArgs e)
  {
    // TableViewModel is touched only while a view model is bound.
    if (IsBound)
    {
      // Looks up the action whose Tag is "View", which the view model gives its show-details
      // action. FirstOrDefault yields null when no such action exists, and then nothing happens.
      UserAction action = TableViewModel.Actions.FirstOrDefault(x => object.Equals(x.Tag, "View"));
      if (action != null)
      {
        action.Execute(null);
      }
    }
  }

  private void AuditJournalUsersTableView_ViewModelBinding(object sender, EventArgs e)
  {
    TableViewModel.DataRefreshed += new EventHandler<AuditJournalUsersTableViewModel.DataRefreshEventArgs>(TableViewModel_DataRefreshed);
  }

  private void AuditJournalUsersTableView_ViewModelUnbinding(object sender, EventArgs e)
  {
    // Drops the control bindings made for the outgoing view model before the DataRefreshed
    // subscription is removed.
    ControlBindings.Clear();
    // Without this, a view model that outlives the view would keep calling this handler.
    TableViewModel.DataRefreshed -= TableViewModel_DataRefreshed;
  }

  private void TableViewModel_DataRefreshed(object sender, EventArgs e)
  {
    var viewModel = (AuditJournalUsersTableViewModel)ViewModel;
    // Compares the last applied direction with the query's OrderBy. Example: the filter switches
    // from DateDescending to DateAscending, so false != true and the grid is re-sorted; a second
    // refresh with the same order skips this block.
    if (_orderAsc != (viewModel.AuditQuery.Filter.OrderBy == AuditData.AuditRecordsOrder.DateAscending))
    {
      _orderAsc = (viewModel.AuditQuery.Filter.OrderBy == AuditData.AuditRecordsOrder.DateAscending);
      // Batches clearing the old sort and setting the new one into a single grid update; the
      // finally block makes EndDataUpdate run even if sorting throws.
      _gridView.BeginDataUpdate();
      try
      {
        _gridView.ClearSorting();
        // Sorts only by the Time column, in the direction just recorded.
        GridViewBinder.GetColumn<AuditJournalTableItem, DateTime>(x => x.DateTime).SortOrder = _orderAsc ? ColumnSortOrder.Ascending : ColumnSortOrder.Descending;
      }
      finally
      {
        _gridView.EndDataUpdate();
      }
    }
  }

  #endregion Methods
}
