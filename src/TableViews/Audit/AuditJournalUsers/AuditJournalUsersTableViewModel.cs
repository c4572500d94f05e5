/*
 * Supplies the rows and actions for the user connection audit table. The constructor builds one
 * AuditQuery against the central database for the current server, limited to 10000 records and
 * ordered newest first, then adds define-filter, view-details and CSV-export actions. GetDataAsync
 * runs the query off the calling thread, turns a failed fetch into an empty list, refreshes server
 * and permitted video source data, and returns rows sorted newest first. Accepting an edit in the
 * define-filter dialog triggers a refresh.
 */
using Csc.Data.AuditRecords;
using CentralServer;
using Csc.Data;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Extensions;
using Garvanex.Shell.Views.Common;
using Garvanex.Shell.Views.TableViews.Audit.Filter;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Resources = Garvanex.Shell.Properties.Resources;

namespace Garvanex.Shell.Views.TableViews.Audit.AuditJournalUsers;

public class AuditJournalUsersTableViewModel : TableViewModel<AuditJournalTableItem>
{
  #region Fields

  /// <summary>
  /// True while the filter dialog is open, which disables the define-filter action so it cannot be
  /// opened twice.
  /// </summary>
  private bool _isDefineFilterExecuting;

  #endregion Fields

  #region Constructors

  public AuditJournalUsersTableViewModel()
  {
    // The property has no setter, so a filter edit can only change this object's contents, and
    // later fetches read those contents.
    AuditQuery = new AuditQuery
    {
      Database = SourceDatabase.Central,
      ServerId = Globals.CurrentSession.Server.Id,
      Filter = new AuditRecordsFilter
      {
        Classes = new List<int> { 3 },
        RecordLimit = 10000,
        OrderBy = AuditRecordsOrder.DateDescending,
        Events = new List<int>(),
        Resources = new List<int>(),
        Servers = new List<int>(),
        Subclasses = new List<int>(),
        Users = new List<int>(),
      },
    };
    Actions.Add(new UserAction(ExecuteDefineFilterCommand, CanExecuteDefineFilterCommand) { Text = Resources.AuditJournalTableViewModel_Action_DefineFilter, ActionType = UserActionType.Other });
    // The "View" tag is the key the table view uses to run this action on a row double-click.
    Actions.Add(new UserAction(ExecuteShowDetailsCommand, CanExecuteShowDetailsCommand) { Text = Resources.AuditJournalTableViewModel_Action_View, ActionType = UserActionType.Other, Tag = "View" });
    Actions.Add(CreateExportToCsvAction());
  }

  #endregion Constructors

  #region Properties

  public AuditQuery AuditQuery { get; }

  #endregion Properties

  #region Methods

  protected override async Task<GetDataResponse> GetDataAsync(GetDataOptions options, CancellationToken cancellationToken)
  {
    var filter = AuditQuery;
    // The rest of the fetch and the item building run on a thread-pool thread.
    await ContextSwitcher.SwitchToThreadPool();
    var tableItems = new List<AuditJournalTableItem>();
    AuditRecordsResult result;
    try
    {
      result = await filter.GetAuditRecordsResultAsync(cancellationToken);
    }
    catch
    {
      // Any exception, cancellation included, is swallowed here; the null result becomes an empty
      // record list on the next line.
      result = null;
    }
    var auditRecords = result?.Records ?? new List<AuditRecord>();
    var allowedObjectTypes = Globals.AllowedObjectTypes;
    // Server data is always refreshed; the two video source types are added only when they appear
    // in Globals.AllowedObjectTypes.
    List<CSObjectTypes> objects = new() { CSObjectTypes.Server };
    if (allowedObjectTypes.Contains(CSObjectTypes.VideoSource))
    {
      objects.Add(CSObjectTypes.VideoSource);
    }
    if (allowedObjectTypes.Contains(CSObjectTypes.TestVideoSource))
    {
      objects.Add(CSObjectTypes.TestVideoSource);
    }

    await Globals.CurrentSession.DataReader.RefreshAsync(objects, cancellationToken);

    // Rows are ordered newest first whatever the query's OrderBy is; IsSorted tells the base class
    // the list is already sorted, and the view then sets the Time column's direction from OrderBy.
    tableItems.AddRange(auditRecords.Select(x => new AuditJournalTableItem(x)).OrderByDescending(x => x.DateTime));
    var response = new GetDataResponse(tableItems) { IsSorted = true };
    return response;
  }

  private bool CanExecuteDefineFilterCommand()
  {
    return !_isDefineFilterExecuting;
  }

  private bool CanExecuteShowDetailsCommand()
  {
    return Current != null;
  }

  private async void ExecuteDefineFilterCommand()
  {
    // Setting the flag and calling Update re-evaluates CanExecute so the action is disabled during
    // the dialog; finally restores it even if the edit or the refresh throws.
    _isDefineFilterExecuting = true;
    Update();
    try
    {
      if (Utils.EditAuditQuery(AuditQuery))
      {
        await RefreshAsync();
      }
    }
    finally
    {
      _isDefineFilterExecuting = false;
      Update();
    }
  }

  private void ExecuteShowDetailsCommand()
  {
    // Shows details for Current, which CanExecuteShowDetailsCommand requires to be non-null.
    var dialog = new AuditEntryDetailDialogViewModel(new AuditEntryDetailViewModel { AuditJournalTableItem = Current });
    DialogUtils.ShowDialogView(new AuditEntryDetailView { ViewModel = dialog });
  }

  #endregion Methods
}
