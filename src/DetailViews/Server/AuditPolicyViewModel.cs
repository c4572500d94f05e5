/*
 * Edits a server's audit policy: how many days and records to hold, and which event types are
 * recorded. Load clones the server, looks up the Policies object among the parent view model's
 * objects, and fills SelectedEvents with every known event type except None that the policy does
 * not ignore; Save reverses this, writing each unselected type into IgnoredEvents and adding the
 * policies to the update request once. Each StateChanged event runs the same Save on cloned
 * copies, passes them to a cyber-security validator and stores its warnings, which a warning-level
 * rule on SelectedEvents then reports.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using CentralServer;
using CentralServer.Audit;
using Garvanex.Controls;
using Csc.Data;
using Csc.Data.AuditRecords;
using Csc.Data.CyberSecurity;
using Csc.Infrastructure.Annotations;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Utililities;
using Csc.Infrastructure.Validation;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.DetailViews.Shared.Audit;
using Garvanex.Shell.Views.MainView.CyberSecurity;
using ICSObject = CentralServer.ICSObject;

namespace Garvanex.Shell.Views.DetailViews.Server
{
    public partial class AuditPolicyViewModel
        : GarvanexPageViewModel, ICSObjectPageViewModel, IEventFilterViewModel
    {
        #region Private Variables

        /// <summary>
        /// Warnings from the last validator run, keyed by id; while this is null the SelectedEvents
        /// rule passes.
        /// </summary>
        private Dictionary<CyberSecurityId, CyberSecurityWarning> _cyberSecurityWarnings;
        private int _maxDays;
        private int _maxRecords;
        /// <summary>
        /// Ignored event types recorded at Load, used as the baseline for GetIsSelectionChanged;
        /// empty when no Policies object was found.
        /// </summary>
        private SortedSet<EventType> _originalEventTypes;
        private Policies _policies;
        private CentralServer.Server _resource;

        #endregion

        #region Constructors

        public AuditPolicyViewModel()
        {
            // Events holds every key of the event info map, None included, while the selection and
            // the ignored list leave None out.
            Events = AuditEventHelpers.EventInfoMap.Keys;
            Classes = new List<EventClass>
            {
                EventClass.System,
                EventClass.Storage,
                EventClass.Security,
                EventClass.Unspecified
            };

            // Load refills this list with its ListChanged events suspended.
            SelectedEvents = new BindingList<EventType>();
            SelectedEvents.ListChanged += Events_ListChanged;

            // Any non-negative MaxDays passes, because the upper bound is Int32.MaxValue.
            AddValidationRule(
                () => MaxDays,
                () => this,
                x => ValidationHelpers.IsInRange(x.MaxDays, 0, Int32.MaxValue),
                x => string.Format(Resources.Validation_FieldValueMustBeInRangeFormat,
                                   0,
                                   Int32.MaxValue),
                ValidationSeverity.Error);
            AddValidationRule(
                () => MaxRecords,
                () => this,
                x =>
                ValidationHelpers.IsInRange(
                    x.MaxRecords,
                    ServerAuditPolicy.LimitMinRecordsToHold,
                    ServerAuditPolicy.LimitMaxRecordsToHold),
                x => string.Format(
                    Resources.Validation_FieldValueMustBeInRangeFormat,
                    ServerAuditPolicy.LimitMinRecordsToHold,
                    ServerAuditPolicy.LimitMaxRecordsToHold),
                ValidationSeverity.Error);
            // Fails only when the last validation returned a SERVER_AUDIT_EVENT_CHANGED warning,
            // and then shows that warning's own message.
            AddValidationRule(
                () => SelectedEvents,
                () => this,
                x =>
                (_cyberSecurityWarnings?.GetValueOrDefault(
                    CyberSecurityId.SERVER_AUDIT_EVENT_CHANGED))
                == null,
                x =>
                _cyberSecurityWarnings?.GetValueOrDefault(
                    CyberSecurityId.SERVER_AUDIT_EVENT_CHANGED)?.Message,
                ValidationSeverity.Warning);

            // Adds the selection comparison to the change check, since SelectedEvents is a list
            // and not one of the [TrackChanges] properties.
            RegisterGetIsChangedDelegate(GetIsSelectionChanged);
            StateChanged += AuditPolicyViewModel_StateChanged;
        }
        #endregion

        #region Public Properties

        public bool HasPolicies => _policies != null;

        [TrackChanges]
        public int MaxDays
        {
            get { return _maxDays; }
            set { SetProperty2(ref _maxDays, value, nameof(MaxDays)); }
        }

        [TrackChanges]
        public int MaxRecords
        {
            get { return _maxRecords; }
            set { SetProperty2(ref _maxRecords, value, nameof(MaxRecords)); }
        }

        #endregion

        #region Public Methods

        public void Load(ICSObject resource, ObjectResult response)
        {
            _resource = (CentralServer.Server)resource.Clone();
            // SingleOrDefault gives null when the parent holds no Policies object and throws when
            // it holds more than one.
            _policies = (Policies)ParentViewModel.Objects
                .SingleOrDefault(x => x.ObjectType == CSObjectTypes.Policies);
            using (SelectedEvents.SuspendListChangedEvents(true))
            {
                SelectedEvents.Clear();
                // Selection is all types minus None minus ignored; for map keys None, A, B, C with
                // B ignored, SelectedEvents becomes A, C and the baseline becomes B.
                var full = new SortedSet<EventType>(AuditEventHelpers.EventInfoMap.Keys);
                full.Remove(EventType.None);
                _originalEventTypes = new SortedSet<EventType>();
                if (_policies != null)
                {
                    var ap = _policies.GetAuditPolicy();
                    foreach (var eventType in ap.IgnoredEvents)
                    {
                        _originalEventTypes.Add(eventType);
                        full.Remove(eventType);
                    }
                    // Without a Policies object, MaxDays and MaxRecords keep their previous
                    // values.
                    MaxDays = ap.MaxDaysToHold;
                    MaxRecords = ap.MaxRecordsToHold;
                }
                foreach (var eventType in full)
                {
                    SelectedEvents.Add(eventType);
                }
            }

            // Resetting changes after the refill makes the loaded values the baseline, so Load
            // itself does not count as an edit.
            ResetChanges();
            UpdateState();
        }

        public void Save(ICSObject resource, UpdateRequest request)
        {
            // Returns without writing when handed the very object that Load cloned.
            if (resource == _resource)
            {
                return;
            }
            
            if (_policies != null)
            {
                Save(this, (CentralServer.Server)resource, _policies, null);
                // Matches by reference so the same Policies object is not added to the request
                // twice.
                if (request.UpdateRequestObjects.FirstOrDefault(x => x.CSObject == _policies)
                    == null)
                {
                    request.UpdateRequestObjects.Add(_policies.ToUpdateRequestObject());
                }
            }
        }

        #endregion

        #region IEventFilterViewModel Implementation

        public IList<EventClass> Classes { get; }

        public BindingList<EventType> SelectedEvents { get; }

        public IReadOnlyCollection<EventType> Events { get; }

        public bool ShowClasses => true;

        #endregion

        #region Private Methods

        /// <summary>
        /// Rebuilds the ignored set from the current selection and compares it in sorted order with
        /// the baseline; with baseline B and only A selected out of A, B, C, the derived set is B,
        /// C, so this returns true.
        /// </summary>
        private bool GetIsSelectionChanged()
        {
            var full = new SortedSet<EventType>(AuditEventHelpers.EventInfoMap.Keys);
            full.Remove(EventType.None);
            foreach (var eventType in SelectedEvents)
            {
                full.Remove(eventType);
            }
            return !_originalEventTypes.SequenceEqual(full);
        }

        /// <summary>
        /// Copies the view model's selection and limits into the audit policy of the given
        /// policies; does nothing when policies is null or has no audit policy.
        /// </summary>
        private static void Save(
            AuditPolicyViewModel model, CentralServer.Server server, Policies policies, Connection connection)
        {
            var ap = policies?.GetAuditPolicy();
            if (ap == null)
            {
                return;
            }
            // IgnoredEvents is rebuilt from scratch, so any type that is selected now is no longer
            // ignored.
            ap.IgnoredEvents.Clear();
            var selectedEvents = new SortedSet<EventType>(model.SelectedEvents);
            foreach (var eventType in AuditEventHelpers.EventInfoMap.Keys)
            {
                if (eventType != EventType.None && !selectedEvents.Contains(eventType))
                {
                    ap.IgnoredEvents.Add(eventType);
                }
            }
            ap.MaxDaysToHold = model.MaxDays;
            ap.MaxRecordsToHold = model.MaxRecords;
            // Stores the edited audit policy back into the policies object.
            policies.SetAuditPolicy(ap);
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// Works on clones so validation never changes the loaded objects; when no Policies object
        /// was loaded, Save does nothing and the validator sees null policies.
        /// </summary>
        private async void AuditPolicyViewModel_StateChanged(object sender, EventArgs e)
        {
            var policies = _policies?.CloneEx();
            var server = _resource?.CloneEx();

            Save(this, server, policies, null);

            ServerCyberSecurityValidator settingsValidator = new ServerCyberSecurityValidator(server,
                                                                                        null,
                                                                                        policies,
                                                                                        null);
            var warnings = await settingsValidator.Validate(Globals.CurrentCyberSecuritySettings);
            // ToDictionary throws if two warnings share an id.
            _cyberSecurityWarnings = warnings.ToDictionary(x => x.CyberSecurityId);

            // Validation re-runs after the await, so the SelectedEvents rule sees the fresh
            // warnings.
            Validate();
        }

        #endregion
    }
}
