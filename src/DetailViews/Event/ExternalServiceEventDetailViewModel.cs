/*
 * Edits an event raised by an external service alarm. It collects the external services reachable
 * from the event's source resource, treats their parent ids as selectable groups, and lists the
 * target events of the services in the chosen group. A source change, Load and the group command
 * each rebuild state in the same order: `_services` and `_serviceGroups`, then `GroupId`, then
 * `Events`, then `EventId`. `FilterEvents` reads `_services` and `GroupId`, and validation reads
 * `_serviceGroups` and `Events`, so reordering these steps leaves stale lists. Save writes the
 * group to `ResourceParameterId` and encodes the event id and title into the event's parameters.
 */
using Csc.Data;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Csc.Infrastructure.Utililities;
using Csc.Infrastructure.Validation;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Linq.Expressions;

using CentralServer;
using Csc.Data.Localization;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.Common;

namespace Garvanex.Shell.Views.DetailViews.Event
{
    using ExternalService = CentralServer.ExternalService;

    public class ExternalServiceEventDetailViewModel : EventDetailViewModel
    {
        #region Fields

        /// <summary>
        /// Distinct parent ids of `_services`. The group validation rule checks against it, and the
        /// group selection dialog is given it as its choices.
        /// </summary>
        private HashSet<int> _serviceGroups;
        /// <summary>
        /// External services found for the current source. It is rebuilt only by `UpdateServices`.
        /// </summary>
        private List<ExternalService> _services;

        private string _eventId;

        #endregion

        #region Constructors

        public ExternalServiceEventDetailViewModel() : base(EventTypes.ExternalServiceAlarm, UseOption.Ignore)
        {
            _serviceGroups = new HashSet<int>();
            _services = new List<ExternalService>();

            Events = new BindingList<LookupEntry<string>>();

            ChangeGroupCommand = new HardCommand(ExecuteChangeGroupCommand, CanExecuteChangeGroupCommand);

            // Zero means no group is chosen. The second rule skips zero, so an empty group reports
            // only the "not selected" error.
            AddValidationRule(() => GroupId,
                () => this,
                x => x.GroupId != 0,
                x => string.Format(Resources.GenericValidation_FieldValueIsNotSelected_ErrorFormat));
            AddValidationRule(() => GroupId,
                () => this,
                x => x.GroupId == 0 || _serviceGroups.Contains(x.GroupId),
                x => string.Format(Resources.GenericValidation_FieldValueNotInList_ErrorFormat));
            AddValidationRule(() => EventId,
                () => this,
                x => !string.IsNullOrEmpty(x.EventId),
                x => string.Format(Resources.GenericValidation_FieldValueIsNotSelected_ErrorFormat));
            // The selected event id must match the key of an `Events` entry exactly, using ordinal
            // comparison.
            AddValidationRule(() => EventId,
                () => this,
                x => string.IsNullOrEmpty(x.EventId) || Events.Any(e => string.Equals(e.Key, x.EventId, StringComparison.Ordinal)),
                x => string.Format(Resources.GenericValidation_FieldValueNotInList_ErrorFormat)
            );
        }

        #endregion

        #region Properties

        [TrackChanges]
        [NotifyPropertyChanged(updateNotification: false)]
        public int GroupId { get; private set; }

        public BindingList<LookupEntry<string>> Events { get; }
        public ICommand ChangeGroupCommand { get; private set; }

        [TrackChanges]
        [NotifyPropertyChanged(updateNotification: false)]
        public string EventTitle { get; private set; }

        [TrackChanges]
        [NotifyPropertyChanged(updateNotification: false)]
        public string EventId
        {
            get { return _eventId; }
            set
            {
                // The title is resolved before the field changes, and only when the value differs.
                // It comes from the first event with this id among services in the current group.
                // If nothing matches, it becomes null.
                if (!string.Equals(_eventId, value, StringComparison.Ordinal))
                    EventTitle = _services.Where(x => x.ParentId == GroupId).SelectMany(x => x.GetTargetEventList()).FirstOrDefault(x => string.Equals(x.Id, value, StringComparison.Ordinal))?.Title;
                SetField2(ref _eventId, value);
            }
        }

        [NotifyPropertyChanged(updateNotification: false)]
        public bool IsGroupVisible
        {
            get
            {
                var source = GetSource();
                // The group is hidden when the source is itself an external service, because the
                // group then follows from that service.
                return source == null || source.Type != ResourceType.ExternalService;
            }
        }

        [NotifyPropertyChanged(updateNotification: false)]
        public bool IsGroupEnabled
        {
            get
            {
                if (!IsGroupVisible) return false;
                var source = GetSource();
                // An event generator source fixes the group, so the selector stays visible but is
                // disabled.
                return source == null || source.Type != ResourceType.EventGenerator;
            }
        }

        #endregion

        #region Other Methods

        protected override void OnSourceChanged()
        {
            // Services must be refreshed before filtering, because `FilterEvents` reads
            // `_services` and `GroupId`. The event is then cleared, since the old id may no longer
            // be offered.
            UpdateServices();
            FilterEvents();
            EventId = "";
        }

        private void UpdateServices()
        {
            _services = GetExternalServices().ToList();
            _serviceGroups = _services.Select(x => x.ParentId).ToHashSet();

            // if the current group is not available for the current source -- change it to the one that is available
            if (_serviceGroups.All(x => x != GroupId))
            {
                GroupId = _serviceGroups.Count == 1 ? _serviceGroups.First() : 0;
            }

            Update();
        }

        private IEnumerable<ExternalService> GetExternalServices()
        {
            var source = GetSource();
            // With no source, the sequence is empty, and so are the groups and events that depend
            // on it.
            if (source == null) yield break;

            var lookupData = Globals.CurrentSession.DataReader.GetLookupData(DatabaseType.Cache);
            var externalServices = Globals.CurrentSession.DataReader.Cache.GetReadOnlyEntityMap<ExternalService>();
            var resources = Globals.CurrentSession.DataReader.Cache.GetReadOnlyEntityMap<Resource>();

            switch (source.Type)
            {
                case ResourceType.VideoChannel:
                    // For a channel, the result is the services recorded as parents of that
                    // channel.
                    foreach (var externalService in GetExternalServices(new[] { source.Id }))
                        yield return externalService;
                    break;

                case ResourceType.Camera:
                    // Walks descendants through video channels and cameras. Only the channels are
                    // kept for the parent lookup.
                    var cameras = LookupDataHelpers.GetAllChildren(new[] { source }, resources, lookupData.GetRelationsByParentIdLookup(), new HashSet<ResourceType> { ResourceType.VideoChannel, ResourceType.Camera });
                    var cameraIds = cameras.Where(x => x.Type == ResourceType.VideoChannel).Select(x => x.Id);
                    foreach (var externalService in GetExternalServices(cameraIds))
                        yield return externalService;
                    break;

                case ResourceType.ExternalService:
                    // The source is itself an external service, so it is the only result when it
                    // is found in the cache.
                    var service = Globals.CurrentSession.DataReader.GetCachedItem<ExternalService>(SourceId);
                    if (service != null)
                        yield return service;
                    break;

                case ResourceType.EventGenerator:
                    // For an event generator, the result is every cached service whose parent is
                    // the source.
                    foreach (var externalService in externalServices.Values.Where(x => x.ParentId == SourceId))
                        yield return externalService;
                    break;
            }
        }

        /// <summary>
        /// Follows child-to-parent relations of each channel. Each parent id is checked once across
        /// all channels, and only parents present in the external service map are returned.
        /// </summary>
        private IEnumerable<ExternalService> GetExternalServices(IEnumerable<int> channelsIds)
        {
            var lookupData = Globals.CurrentSession.DataReader.GetLookupData(DatabaseType.Cache);
            var externalServices = Globals.CurrentSession.DataReader.Cache.GetReadOnlyEntityMap<ExternalService>();

            var childIdLookup = lookupData.GetRelationsByChildIdLookup();
            var visited = new HashSet<int>(); // to avoid returning duplicates

            foreach (var channelId in channelsIds)
            {
                foreach (var parent in childIdLookup[channelId])
                {
                    if (visited.Add(parent.ParentId) && externalServices.TryGetValue(parent.ParentId, out var service))
                    {
                        yield return service;
                    }
                }
            }
        }

        private void FilterEvents()
        {
            // List-change notifications are suspended while the list is cleared and refilled.
            using (Events.SuspendListChangedEvents())
            {
                var visitedEvents = new HashSet<string>();

                Events.Clear();
                foreach (var service in _services)
                {
                    // Only services in the selected group contribute events. With `GroupId` 0,
                    // normally none do.
                    if (service.ParentId != GroupId) continue;

                    foreach (var title in service.GetTargetEventList())
                    {
                        // Duplicate event ids across services are dropped. The title from the
                        // first service listing the id is kept.
                        if (visitedEvents.Add(title.Id))
                        {
                            Events.Add(new LookupEntry<string>(title.Id, title.Title));
                        }
                    }
                }
            }
        }

        private bool CanExecuteChangeGroupCommand()
        {
            // The group dialog needs a source, because the groups come from it.
            return GetSource() != null;
        }

        private void ExecuteChangeGroupCommand()
        {
            var groupId = GroupId;
            // The dialog edits `groupId` in place. Only when it returns true is the group applied,
            // the event list rebuilt and the selected event cleared.
            if (Garvanex.Shell.Views.Common.Utils.SelectExternalServiceGroup(ref groupId, _serviceGroups))
            {
                GroupId = groupId;
                FilterEvents();
                EventId = "";
            }

            // State is refreshed whether or not the dialog was confirmed.
            UpdateState();
        }

        public override void Load(ICSObject resource, ObjectResult response)
        {
            var e = (CentralServer.Event)resource;
            // An existing event of another type is left unloaded; new events are always loaded.
            if (!resource.IsNew() && e.EventType != MyEventType) return;
            base.Load(resource, response);

            UpdateServices();
            // The stored group overrides any group chosen by `UpdateServices`. If it is not among
            // the current groups, the list validation rule flags it.
            GroupId = e.ResourceParameterId;
            FilterEvents();

            var data = ParameterHelper.DecodeAsExternalServiceEventData(e);
            // Setting `EventId` looks up a title from the current services. The next line replaces
            // it with the stored title, so a title saved earlier survives even if no service still
            // lists the event.
            EventId = data?.Id;
            EventTitle = data?.Title;

            // Changes are reset here so the values set while loading are not tracked as user
            // edits.
            ResetChanges();
            UpdateState();
        }

        public override void Save(ICSObject resource, UpdateRequest request)
        {
            base.Save(resource, request);

            var e = (CentralServer.Event)resource;
            // The group is stored in the event's resource parameter. `Load` reads it back from
            // there.
            e.ResourceParameterId = GroupId;
            ParameterHelper.Encode(new ExternalServiceEventData()
            {
                Id = EventId,
                Title = EventTitle,
            }, e);
        }

        protected override string GenerateTitle()
        {
            var source = GetSource()?.Title;
            var eventType = Csc.Data.Localization.Utils.GetDisplayName(MyEventType);
            // If no event is selected, the option part of the title is empty.
            var option = EventTitle ?? string.Empty;
            return string.Format(Resources.VcaEventDetailViewModel_GenerateTitle_Format, source, eventType, option);
        }

        #endregion
    }
}
