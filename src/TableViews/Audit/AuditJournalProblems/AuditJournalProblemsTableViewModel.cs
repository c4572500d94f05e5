/*
 * Loads error-class problem audit records for the current server and lets the user hide them by
 * remembering the highest id seen. GetDataAsync builds its query through GetFilter, which reuses
 * the single AuditJournalFilter instance, refills its classes, events and limit through
 * InitializeFilter, and, when a server key exists, asks for ascending records above the stored
 * LastId. Clear stores the largest shown id as that server's LastId and refreshes; Reset removes
 * the stored entry and refreshes. Results split into server and client problems, and client ones
 * the cache already holds are left out.
 */
using Csc.Data;
using Csc.Data.AuditRecords;
using Csc.Infrastructure.Bindings;
using static Csc.Infrastructure.Extensions.ContextSwitcher;
using Csc.Infrastructure.Utililities;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Views.Common.DataWebServiceError;
using Garvanex.Controls.NavBar;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using CentralServer.Audit;
using Garvanex.Shell.ViewModels;

namespace Garvanex.Shell.Views.TableViews.Audit.AuditJournalProblems
{
    public class AuditJournalProblemsTableViewModel : TableViewModel<AuditJournalTableItem>
    {
        /// <summary>
        /// Shared, mutable query object: GetFilter changes it in place and returns it, so values
        /// set during a request, such as IgnoreId, stay on it for later requests.
        /// </summary>
        public AuditRecordsFilter AuditJournalFilter { get; } = new AuditRecordsFilter
        {
            Classes = new List<int> { (int)EventClass.Info, (int)EventClass.Warning, (int)EventClass.Error },
            RecordLimit = 10000,
            OrderBy = AuditRecordsOrder.Descending,
            Events = new List<int>(),
            Resources = new List<int>(),
            Servers = new List<int>(),
            Subclasses = new List<int>(),
            Users = new List<int>()
        };

        /// <summary>
        /// Set by GetDataAsync when the server returned more records than RecordLimit;
        /// CreateNotification then marks the critical text with a trailing plus.
        /// </summary>
        private bool _isLimitExceeded;

        public AuditJournalProblemsTableViewModel()
        {
            Actions.Add(new UserAction(ExecuteClearProblemsCommand, CanExecuteClearProblemsCommand)
            {
                Text = Properties.Resources.AuditJournalProblemsTableViewModel_Clear,
                ActionType = UserActionType.Other
            });
            // The "View" tag is what the table view's row double-click looks up to run this
            // action.
            Actions.Add(new UserAction(ExecuteShowDetailsCommand, CanExecuteShowDetailsCommand)
            {
                Text = Properties.Resources.AuditJournalTableViewModel_Action_View,
                ActionType = UserActionType.Other,
                Tag = "View"
            });
            Actions.Add(new UserAction(ExecuteResetProblemsCommand, CanExecuteResetProblemsCommand)
            {
                Text = Properties.Resources.AuditJournalProblemsTableViewModel_Reset,
                ActionType = UserActionType.Other
            });

            Actions.Add(CreateExportToCsvAction());

            InitializeFilter(AuditJournalFilter);

            SupportsNotification = true;
        }

        protected override Notification CreateNotification()
        {
            var notification = base.CreateNotification();

            // Only appends when critical text exists, so a null critical text stays null rather
            // than becoming "+".
            if(_isLimitExceeded && notification.CriticalText != null)
            {
                notification.CriticalText += "+";
            }

            return notification;
        }

        protected override async Task<GetDataResponse> GetDataAsync(GetDataOptions options, CancellationToken cancellationToken)
        {
            var query = GetFilter();

            var fromCache = 0;
            List<AuditRecord> filteredFromCache;

            // Continues on the thread pool for the request; the switcher's Switched flag is passed
            // into the response.
            using(var switcher = ThreadPoolContextSwitcher.SwitchOnce())
            using(Logger.SimpleDebugWatch())
            {
                var result = await Globals.CurrentSession.CachingServices.ExecuteWithErrorProcessingAsync(s => s.GetAuditJournalTableAsync(query, AllOrNoneOptions.None, cancellationToken));
                cancellationToken.ThrowIfCancellationRequested();

                if(result.Error != null)
                {
                    throw new DataWebServiceErrorException(result.Error);
                }

                var records = result.Value.Records;
                fromCache = result.Value.FromCache;

                // Worked example with RecordLimit 10000, PageSize 100 and PageIndex 2:
                // lastOnPastPage is 10000 - 100 = 9900 and lastIndex 9900 + 99 = 9999; with
                // PageIndex 1 the subtraction drops out and lastIndex is RecordLimit + PageSize -
                // 1. The list is then cut to RecordLimit - 1 records.
                if(records.Count > query.RecordLimit)
                {
                    var lastOnPastPage = query.RecordLimit - query.PageSize * (query.PageIndex - 1);
                    var lastIndex = lastOnPastPage + query.PageSize - 1;

                    var lastRecord = records[lastIndex];

                    // Exclude other records with same dates.
                    records = records.Take(query.RecordLimit - 1).ToList();

                    // Set ignore id to last requested record.
                    query.IgnoreId = lastRecord.Id;

                    _isLimitExceeded = true;
                }

                // Problem events are those GetProblemEvents returns for StatusProblem, narrowed to
                // the Error class; a hash set keeps the per-record lookups cheap.
                var problemEvents = Csc.Data.AuditRecords.AuditEventHelpers.GetProblemEvents(Csc.Data.AuditRecords.AuditEventHelpers.StatusProblem).Where(x => x.EventClass == EventClass.Error).Select(x => x.EventTypeId).ToHashSet();
                // Client problems are those whose ProblemText starts with "[Client"; a null
                // ProblemText gives false here and so counts as a server problem below.
                var filteredClientRecords = records.Where(record => problemEvents.Contains(record.EventId) && (record.ProblemText?.StartsWith("[Client") ?? false)).ToList();

                // Client records the cache already holds are set aside and excluded below, so only
                // uncached client problems become items.
                filteredFromCache = filteredClientRecords.Where(Globals.CurrentSession.CachingServices.Cache.IsInCache).ToList();
                var filteredServerRecords = records.Where(record => problemEvents.Contains(record.EventId) && !(record.ProblemText?.StartsWith("[Client") ?? false)).Select(x => new AuditJournalTableItem(x) { Status = TableItemStatus.Critical }).ToList();
                var filteredClientRecordsToItems = filteredClientRecords.Except(filteredFromCache).Select(x => new AuditJournalTableItem(x) { Status = TableItemStatus.Critical }).ToList();

                // Merge server and client items, order by date.
                var serverItems = new List<AuditJournalTableItem>();

                if(filteredServerRecords.Count > 0)
                {
                    serverItems.AddRange(filteredServerRecords);
                }

                if(filteredClientRecordsToItems.Count > 0)
                {
                    serverItems.AddRange(filteredClientRecordsToItems);
                }

                // OrderBy is stable, so items sharing a timestamp keep server-before-client order.
                serverItems = serverItems.OrderBy(x => x.DateTime).ToList();

                // The host name in parentheses, or "N/A" when it is null, goes into the response
                // with the items.
                return new GetDataResponse(serverItems, $"({CentralServer.Server.HostName ?? "N/A"})", switcher.Switched);
            }
        }

        private bool CanExecuteClearProblemsCommand()
           => Items.Count > 0;

        private bool CanExecuteResetProblemsCommand()
           => true;

        private bool CanExecuteShowDetailsCommand()
           => Current != null;

        /// <summary>
        /// Example: shown ids 40, 57 and 52 store LastId 57, so GetFilter next asks for MinId 58
        /// and those problems stop appearing; with no items nothing is saved and only a refresh
        /// runs.
        /// </summary>
        private async void ExecuteClearProblemsCommand()
        {
            var serverKey = Globals.CurrentSession.Server.Key;

            var serversSettings = Globals.ConsoleApplication.AuditSettings.GetServerSettings() ?? new Dictionary<string, AuditSettings.ServerSettings>();
            var settings = serversSettings.GetValueOrDefault(serverKey) ?? new AuditSettings.ServerSettings();

            if(Items.Count > 0)
            {
                var lastId = Items.Max(x => x.AuditRecord.Id);
                settings.LastId = lastId;

                serversSettings[serverKey] = settings;
                Globals.ConsoleApplication.AuditSettings.SetServerSettings(serversSettings);
                Globals.ConsoleApplication.AuditSettings.Save();
            }

            await RefreshAsync();
        }

        private async void ExecuteResetProblemsCommand()
        {
            var serverKey = Globals.CurrentSession.Server.Key;

            var serversSettings = Globals.ConsoleApplication.AuditSettings.GetServerSettings() ?? new Dictionary<string, AuditSettings.ServerSettings>();
            // Removing the server's entry makes GetFilter find no LastId and request from MinId 0
            // again.
            serversSettings.Remove(serverKey);

            Globals.ConsoleApplication.AuditSettings.SetServerSettings(serversSettings);
            Globals.ConsoleApplication.AuditSettings.Save();

            await RefreshAsync();
        }

        private void ExecuteShowDetailsCommand()
        {
            var viewModel = new AuditEntryDetailDialogViewModel(new AuditEntryDetailViewModel
            {
                AuditJournalTableItem = Current
            });

            DialogUtils.ShowDialogView(new AuditEntryDetailView { ViewModel = viewModel });
        }

        private AuditRecordsFilter GetFilter()
        {
            var filter = AuditJournalFilter;

            InitializeFilter(filter);

            // Without a current session the key is null and the filter keeps its earlier date,
            // MinId and order.
            var serverKey = Globals.CurrentSession?.Server.Key;
            if(serverKey != null)
            {
                var lastId = Globals.ConsoleApplication.AuditSettings.GetServerSettings()?.GetValueOrDefault(serverKey)?.LastId;

                filter.DateFrom = Helpers.ConversionHelpers.InvalidTime.ToOADate();
                // A lifted comparison: a null or zero LastId gives MinId 0, and LastId 57 gives
                // 58.
                filter.MinId = lastId > 0 ? lastId.Value + 1 : 0;
                filter.OrderBy = AuditRecordsOrder.Ascending;
            }

            return filter;
        }

        /// <summary>
        /// Lazily yields entries of the event map whose class is in the given set and whose
        /// severity is at least Warning; the filtering repeats on each enumeration.
        /// </summary>
        internal static IEnumerable<EventInfo> GetAllowedEvents(ICollection<EventClass> eventClasses)
        {
            foreach(var evet in Csc.Data.AuditRecords.AuditEventHelpers.EventInfoMap.Values)
            {
                if(eventClasses.Contains(evet.EventClass) && evet.Severity >= Severity.Warning)
                {
                    yield return evet;
                }
            }
        }

        private static void InitializeFilter(AuditRecordsFilter filter)
        {
            filter.Classes.Clear();
            filter.Classes.Add((int)EventClass.Info);
            filter.Classes.Add((int)EventClass.Warning);
            filter.Classes.Add((int)EventClass.Error);

            // Casting the stored ints back to EventClass lets GetAllowedEvents test class
            // membership; ToArray runs the lazy query once.
            var allowedInfos = GetAllowedEvents(filter.Classes.Cast<EventClass>().ToArray()).ToArray();

            filter.Events.Clear();
            foreach(var eventInfo in allowedInfos)
            {
                filter.Events.Add(eventInfo.EventTypeId);
            }

            filter.RecordLimit = 10000;
        }
    }
}
