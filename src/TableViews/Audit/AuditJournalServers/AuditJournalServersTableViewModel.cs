/*
 * Loads audit records for the current session's server from the temporary database and turns each
 * one into a table item. It offers three actions: define filter, view details and export to CSV.
 * The define-filter action edits the shared AuditQuery in place and then refreshes. The view then
 * reads that query's OrderBy to set its time sort.
 */
using System.Threading;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Csc.Data;
using Csc.Infrastructure.Bindings;
using static Csc.Infrastructure.Extensions.ContextSwitcher;
using Garvanex.Shell.Views.Common;
using Csc.Data.AuditRecords;
using System.Windows.Forms;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.TableViews.Audit.AuditJournalServers {
    public class AuditJournalServersTableViewModel : TableViewModel<AuditJournalTableItem> {
        /// <summary>
        /// True while the filter dialog and any refresh that follows are running, which disables
        /// the define-filter action.
        /// </summary>
        private bool _isDefineFilterExecuting;


        public AuditJournalServersTableViewModel() {
            // The default query covers three audit classes, returns at most 10000 records newest
            // first, and leaves the other criteria lists empty.
            this.AuditQuery = new AuditQuery {
                Database = SourceDatabase.Temporary,
                ServerId = Globals.CurrentSession.Server.Id,                
                Filter = new AuditRecordsFilter {
                    Classes = new List<int> { (int)AuditClass.Session, (int)AuditClass.GeAuditProperty, (int)AuditClass.Analytics },
                    RecordLimit = 10000,
                    OrderBy = AuditRecordsOrder.DateTimeDesc,
                    Events = new List<int>(),
                    Resources = new List<int>(),
                    Servers = new List<int>(),
                    Subclasses = new List<int>(),
                    Users = new List<int>()
                }
            };

            this.Actions.Add(new UserAction(ExecuteDefineFilterCommand, CanExecuteDefineFilterCommand) {
                Text = Resources.AuditJournalTableViewModel_Action_DefineFilter,
                ActionType = UserActionType.Other
            });
            this.Actions.Add(new UserAction(ExecuteShowDetailsCommand, CanExecuteShowDetailsCommand) {
                Text = Resources.AuditJournalTableViewModel_Action_View,
                ActionType = UserActionType.Other,
                Tag = "View"
            });
            this.Actions.Add(CreateExportToCsvAction());
        }

        public AuditQuery AuditQuery { get; }

        /// <summary>
        /// Awaits every record matching AuditQuery and wraps each in an AuditJournalTableItem. A
        /// null Records list returns a null response rather than an empty result.
        /// </summary>
        protected override async Task<GetDataResponse> GetDataAsync(GetDataOptions options, CancellationToken cancellationToken) {
            AuditRecordsResult auditRecordsResult = await Database.For(AuditQuery).GetAllAsync();
            List<Csc.Data.AuditRecords.AuditRecord> auditRecords = auditRecordsResult.Records;
            
            if(auditRecords != null) {
                var result = auditRecords.Select(x => new AuditJournalTableItem(x)).ToList();
                return new GetDataResponse(result, null);
            }
            return null;
        }

        private bool CanExecuteDefineFilterCommand() {
            return !_isDefineFilterExecuting;
        }

        private bool CanExecuteShowDetailsCommand() {
            return Current != null;
        }

        private async void ExecuteDefineFilterCommand() {
            // Update is called after the flag changes so the action's enabled state is
            // re-evaluated. The finally block clears the flag even if editing or refreshing
            // throws.
            _isDefineFilterExecuting = true;
            Update();

            try {
                // Refreshes only when EditAuditQuery returns true.
                if(Utils.EditAuditQuery(this.AuditQuery)) {                    
                    await RefreshAsync();
                }
            }
            finally {
                _isDefineFilterExecuting = false;
                Update();
            }
        }

        private void ExecuteShowDetailsCommand() {
            // Wraps the current row in a detail view model and shows it as a dialog.
            // CanExecuteShowDetailsCommand keeps this from running while Current is null.
            var model = new AuditEntryDetailDialogViewModel(new AuditEntryDetailViewModel() { AuditJournalTableItem = this.Current });
            DialogUtils.ShowDialogView(new AuditEntryDetailView { ViewModel = model });
        }
    }
}
