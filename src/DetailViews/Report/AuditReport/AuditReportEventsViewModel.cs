/*
 * Backs the audit events page, which chooses the event types a report includes. Load copies the
 * parent's ReportConfiguration.EventTypes into a snapshot set and into the bindable SelectedEvents
 * list. Later list edits are compared with the snapshot to set SelectionChanged, a tracked
 * property that lets change tracking notice edits made inside a list. Save writes the selection
 * back to the parent's configuration as a sorted int array.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Csc.Data.AuditRecords;
using Csc.Infrastructure.Bindings;
using Garvanex.Shell.Views.DetailViews.Shared.Audit;

namespace Garvanex.Shell.Views.DetailViews.Report.AuditReport
{
    public class AuditReportEventsViewModel : GarvanexPageViewModel, ICSObjectPageViewModel
    {
        private readonly EventFilterViewModelInternal _eventFilterViewModel = new EventFilterViewModelInternal();

        /// <summary>
        /// Snapshot of the event types as loaded; it stays null until Load runs.
        /// </summary>
        private HashSet<CentralServer.Audit.EventType> _selected;

        public AuditReportEventsViewModel()
        {
            // Subscribed once in the constructor; the list is never replaced, only cleared and
            // refilled, so the handler stays attached across reloads.
            _eventFilterViewModel.SelectedEvents.ListChanged += this.SelectedEvents_ListChanged;
        }

        public IEventFilterViewModel EventFilterViewModel => _eventFilterViewModel;

        private AuditReportViewModel Parent => (AuditReportViewModel)ParentViewModel;

        [Csc.Infrastructure.Bindings.NotifyPropertyChanged(false)]
        [Csc.Infrastructure.Bindings.TrackChanges(DefaultValue = false)]
        public bool SelectionChanged { get; set; }

        public void Load(CentralServer.ICSObject resource, CentralServer.ObjectResult response)
        {
            _selected = new HashSet<CentralServer.Audit.EventType>();
            // List events are suspended while the list is cleared and refilled, and the comparison
            // is then run once, explicitly, below.
            using (_eventFilterViewModel.SelectedEvents.SuspendListChangedEvents(true))
            {
                _eventFilterViewModel.SelectedEvents.Clear();
                // A null EventTypes leaves both the snapshot and the list empty.
                if (Parent.ReportConfiguration.EventTypes != null)
                {
                    foreach (var v in Parent.ReportConfiguration.EventTypes)
                    {
                        _selected.Add((CentralServer.Audit.EventType)v);
                        _eventFilterViewModel.SelectedEvents.Add((CentralServer.Audit.EventType)v);
                    }
                }
            }

            // Right after loading, the list matches the snapshot, so SelectionChanged is false
            // when ResetChanges makes it the baseline.
            CheckSelectionChanged();
            ResetChanges();
            Update();
        }

        public void Save(CentralServer.ICSObject resource, UpdateRequest request)
        {
            // Sorting makes the stored array independent of the order in which events were ticked,
            // e.g. selecting 7 and then 3 saves [3, 7].
            Parent.ReportConfiguration.EventTypes = _eventFilterViewModel.SelectedEvents.Cast<int>().OrderBy(x => x).ToArray();
        }

        private void CheckSelectionChanged()
        {
            // SetEquals ignores order and repeats: a snapshot {A, B} and a list [B, A] count as
            // unchanged.
            SelectionChanged = !_selected.SetEquals(_eventFilterViewModel.SelectedEvents);
            Update();
        }

        private void SelectedEvents_ListChanged(object sender, ListChangedEventArgs e)
        {
            // The comparison is deferred through ScheduledAction.PostOnce instead of running
            // inside the list event.
            ScheduledAction.PostOnce(CheckSelectionChanged);
        }

        /// <summary>
        /// Fixed filter setup for this page: four event classes, with class grouping shown.
        /// </summary>
        private class EventFilterViewModelInternal : IEventFilterViewModel
        {
            public EventFilterViewModelInternal()
            {
                Classes = new List<CentralServer.Audit.EventClass>
                {
                    CentralServer.Audit.EventClass.Operator,
                    CentralServer.Audit.EventClass.Configuration,
                    CentralServer.Audit.EventClass.Server,
                    CentralServer.Audit.EventClass.System
                };
                SelectedEvents = new BindingList<CentralServer.Audit.EventType>();
                // Offers only the event types whose entry in EventInfoMap has Audit severity.
                Events = AuditEventHelpers.EventInfoMap.Where(x => x.Value.Severity == CentralServer.Audit.Severity.Audit).Select(x => x.Key).ToArray();
                ShowClasses = true;
            }

            public IList<CentralServer.Audit.EventClass> Classes { get; }

            public BindingList<CentralServer.Audit.EventType> SelectedEvents { get; }

            public IReadOnlyCollection<CentralServer.Audit.EventType> Events { get; }

            public bool ShowClasses { get; }
        }
    }
}
