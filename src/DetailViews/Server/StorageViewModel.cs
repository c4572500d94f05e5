/*
 * Edits a server's storage settings on a detail page. Load reads the storage directories from an
 * object response and the archive-related system policies, and exposes the policy seconds as
 * bindable value/unit pairs. Save writes server storage fields, directory delete/update requests
 * and the changed policies into an UpdateRequest. Load must run before Save or the properties
 * command, because it sets the server, both directory lists and the policies. Each state change
 * starts an asynchronous cyber-security validation whose warnings feed the damaged-chunk-file
 * checks. IntervalUnitHelpers converts between second counts and value/unit pairs in both
 * directions.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Windows;
using CentralServer;
using Garvanex.Controls.Extensions;
using Csc.Data;
using Csc.Data.CyberSecurity;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Csc.Infrastructure.Extensions;
using Csc.Infrastructure.Utililities;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.MainView.CyberSecurity;
using Garvanex.Shell.Views.Common;
#pragma warning disable 436

namespace Garvanex.Shell.Views.DetailViews.Server
{
    using Server = CentralServer.Server;

    public class StorageViewModel : GarvanexPageViewModel, ICSObjectPageViewModel
    {
        /// <summary>
        /// Matches directories between the original and edited lists by the directory's Id value; a
        /// missing directory or id maps to 0, so such entries all share that key.
        /// </summary>
        private readonly EqualityComparer _idComparer;
        /// <summary>
        /// Compares matched directories by their update request object, so a matched pair that
        /// differs there is reported as updated rather than unchanged.
        /// </summary>
        private readonly EqualityComparer _updateComparer;


        /// <summary>
        /// Only Minutes is offered, so DetermineInterval always returns a minute count for the
        /// detailed interval and truncates any leftover seconds.
        /// </summary>
        public readonly List<IntervalUnit> DetailedArchiveIntervalUnits;
        public readonly List<IntervalUnit> IntervalUnits;

        private Dictionary<CyberSecurityId, CyberSecurityWarning> _cyberSecurityWarnings;

        private int _detailedInterval;

        private IntervalUnit _detailedIntervalUnit;

        [TrackChanges(typeof(EqualityComparer))]
        private List<StorageDirectoryData> _directories;

        private int _interval;

        private IntervalUnit _intervalUnit;

        private bool _isArchiveDeletionEnabled;

        private bool _isDetailedArchiveAccessEnabled;


        /// <summary>
        /// Snapshot taken by Load that Save diffs against. _directories starts as the same list,
        /// but the properties command replaces _directories with a new list of clones, which leaves
        /// this snapshot untouched.
        /// </summary>
        private List<StorageDirectoryData> _originalDirectories;

        private Policies _policies;

        /// <summary>
        /// The server passed to Load. _server starts as this same reference and is swapped for an
        /// edited clone only when the storage properties dialog is confirmed.
        /// </summary>
        private Server _resource;

        [TrackChanges(typeof(EqualityComparer))]
        private Server _server;

        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public StorageViewModel()
        {
            DetailedArchiveIntervalUnits = new List<IntervalUnit>
            {
                IntervalUnit.Minutes
            };

            IntervalUnits = new List<IntervalUnit>
            {
                IntervalUnit.Seconds,
                IntervalUnit.Minutes,
                IntervalUnit.Hours,
                IntervalUnit.Days
            };

            // The nullable cast lets a null directory or null id fall through to 0 instead of
            // throwing.
            _idComparer = new EqualityComparer(x => ((Id?)x.Directory?.Id)?.Value ?? 0);
            _updateComparer = new EqualityComparer(x => x.ToUpdateRequestObject());

            OpenStoragePropertiesCommand = new HardCommand(
                ExecuteOpenStoragePropertiesCommand,
                CanExecuteOpenStoragePropertiesCommand);

            // Revalidation is driven by state changes rather than by individual property setters.
            StateChanged += StorageViewModel_StateChanged;
        }

        public List<StorageDirectoryData> Directories => _directories;

        [NotifyPropertyChanged(false)]
        public bool HasPolicy => _policies != null;

        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public int Interval
        {
            get { return _interval;  }
            set { this.SetField2(ref _interval, value); }
        }

        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public IntervalUnit IntervalUnit
        {
            get { return _intervalUnit; }
            set { this.SetField2(ref _intervalUnit, value); }
        }
	
        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public bool IsArchiveDeletionEnabled
        {
            get { return _isArchiveDeletionEnabled; }
            set { this.SetField2(ref _isArchiveDeletionEnabled, value); }
        }
	
        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public int DetailedInterval
        {
            get { return _detailedInterval;  }
            set { this.SetField2(ref _detailedInterval, value); }
        }

        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public IntervalUnit DetailedIntervalUnit
        {
            get { return _detailedIntervalUnit; }
            set { this.SetField2(ref _detailedIntervalUnit, value); }
        }
	
        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public bool IsDetailedArchiveAccessEnabled
        {
            get { return _isDetailedArchiveAccessEnabled; }
            set { this.SetField2(ref _isDetailedArchiveAccessEnabled, value); }
        }

        public ICommand OpenStoragePropertiesCommand { get; }

        public void Load(ICSObject resource, ObjectResult response)
        {
            // The cast throws if the page is given an object that is not a server.
            _resource = (Server) resource;

            _server = _resource;

            // A null response yields an empty list, so Save would then report every later-added
            // directory as new.
            var storageDirectories = response == null
                                         ? new List<StorageDirectory>()
                                         : response.GetCsObjects<StorageDirectory>().ToList();

            // Directories are shown in PriorityIndex order, so edits start from that order.
            _originalDirectories = storageDirectories
                .Select(StorageDirectoryData.CreateFrom)
                .OrderBy(x => x.Directory.PriorityIndex)
                .ToList();
            _directories = _originalDirectories;

            // SingleOrDefault returns null when no Policies object is loaded and throws if there
            // is more than one.
            _policies = (Policies)ParentViewModel.Objects.SingleOrDefault(x=>x.ObjectType == CSObjectTypes.Policies);

            if (_policies != null)
            {
                var systemPolicies = _policies.GetSystemPolicies();

                IsArchiveDeletionEnabled = systemPolicies.IsArchiveDeletionEnabled;

                // The out arguments write the backing fields directly instead of going through the
                // property setters. For example, 172800 seconds gives 2 Days, and 5400 seconds
                // gives 90 Minutes because 5400 is not a whole number of hours.
                IntervalUnitHelpers.DetermineInterval(
                    systemPolicies.RecentAchiveTimeSeconds,
                    IntervalUnits,
                    out _interval,
                    out _intervalUnit);

                IsDetailedArchiveAccessEnabled = systemPolicies.SystemConfigurationFlags.HasFlag(
                    SystemConfigurationFlags.EnableDetailedArchiveAccessLog);

                IntervalUnitHelpers.DetermineInterval(
                    systemPolicies.DetailedArchiveAuditIntervalSeconds,
                    DetailedArchiveIntervalUnits,
                    out _detailedInterval,
                    out _detailedIntervalUnit);
            }
            else
            {
                // Defaults of 1 day and 5 minutes only fill the page; Save returns before touching
                // policies when none were loaded.
                IsArchiveDeletionEnabled = false;

                Interval = 1;
                IntervalUnit = IntervalUnit.Days;

                IsDetailedArchiveAccessEnabled = false;

                DetailedInterval = 5;
                DetailedIntervalUnit = IntervalUnit.Minutes;
            }

            // Runs after every field has its loaded value, so the change tracking starts from the
            // loaded values.
            ResetChanges();

            UpdateState();
        }

        public void Save(ICSObject resource, UpdateRequest request)
        {
            var server = (Server) resource;

            // The five storage fields are copied from _server, which holds the dialog's edits if
            // any were confirmed, onto the server being saved.
            server.IsEraserTimeIntervalAvailable = _server.IsEraserTimeIntervalAvailable;
            server.EraserTimeIntervalFromTime = _server.EraserTimeIntervalFromTime;
            server.EraserTimeIntervalToTime = _server.EraserTimeIntervalToTime;
            server.MaximalDuration = _server.MaximalDuration;
            server.FallbackStorageActivationTimeout = _server.FallbackStorageActivationTimeout;

            IList<StorageDirectoryData> added;
            IList<StorageDirectoryData> removed;
            IList<StorageDirectoryData> updated;
            IList<StorageDirectoryData> unchanged;
            // Splits the lists into added, removed, updated and unchanged using the two comparers.
            // Unchanged directories produce no request objects.
            CollectionHelpers.Compare(_originalDirectories,
                                      _directories,
                                      _idComparer.GetComparer<StorageDirectoryData>(),
                                      _updateComparer.GetComparer<StorageDirectoryData>(),
                                      out added,
                                      out removed,
                                      out updated,
                                      out unchanged);

            // Removed directories become delete requests, which are queued before any additions or
            // updates.
            foreach (var x in removed)
            {
                request.UpdateRequestObjects.Add(x.Directory.ToDeleteRequestObject());
            }

            // Each added or updated directory is followed by update requests for its directory
            // keys.
            foreach (var x in added)
            {
                request.UpdateRequestObjects.Add(x.Directory.ToUpdateRequestObject());

                foreach (var directoryKey in x.GetDirectoryKeys())
                {
                    request.UpdateRequestObjects.Add(directoryKey.ToUpdateRequestObject());
                }
            }

            foreach (var x in updated)
            {
                request.UpdateRequestObjects.Add(x.Directory.ToUpdateRequestObject());

                foreach (var directoryKey in x.GetDirectoryKeys())
                {
                    request.UpdateRequestObjects.Add(directoryKey.ToUpdateRequestObject());
                }
            }

            if (_policies == null)
                return;

            var systemPolicies = _policies.GetSystemPolicies();
            systemPolicies.IsArchiveDeletionEnabled = IsArchiveDeletionEnabled;
            // Converts the displayed pair back to seconds, so 2 Days is stored as 172800.
            systemPolicies.RecentAchiveTimeSeconds = IntervalUnitHelpers.GetIntervalSeconds(_interval, _intervalUnit);
            systemPolicies.SystemConfigurationFlags = systemPolicies.SystemConfigurationFlags.SetFlag(
                    SystemConfigurationFlags.EnableDetailedArchiveAccessLog,
                    IsDetailedArchiveAccessEnabled);
            systemPolicies.DetailedArchiveAuditIntervalSeconds = IntervalUnitHelpers.GetIntervalSeconds(_detailedInterval, _detailedIntervalUnit);
            _policies.SetSystemPolicies(systemPolicies);

            // Policies are added only when no entry already holds this object (compared with ==),
            // so another page's entry for the same policies is not duplicated.
            if (request.UpdateRequestObjects.FirstOrDefault(x => x.CSObject == _policies) == null)
                request.UpdateRequestObjects.Add(_policies.ToUpdateRequestObject());
        }

        /// <summary>
        /// The command is disabled for a server that has not been created yet. It dereferences
        /// _resource, so Load must have run first.
        /// </summary>
        public bool CanExecuteOpenStoragePropertiesCommand()
        {
            return !_resource.IsNew();
        }

        public void ExecuteOpenStoragePropertiesCommand()
        {
            // The dialog edits clones, so cancelling or an exception leaves _server and
            // _directories as they were. Update refreshes the page only after a confirmed edit.
            try
            {
                var newServer = _server.CloneEx();
                var newDirectories = _directories.Select(x => x.Clone()).ToList();

                if (!Utils.EditStorageProperties(newServer, newDirectories))
                    return;

                _server = newServer;
                _directories = newDirectories;
                Update();
            }
            catch (Exception ex)
            {
                ex.ShowError(true);
            }
        }

        public override void FillObjectRequest(ObjectRequestEx request)
        {
            // Requests storage directories so that the response handed to Load contains them.
            request.RequestObjectType(CSObjectTypes.StorageDirectory);
        }

        private static void Save(
            StorageViewModel model,
            Server server,
            Policies policies,
            Connection connection)
        {
        }
        /// <summary>
        /// The validator receives clones of the policies and the server plus the current directory
        /// objects. The async void handler lets the UI continue while validation runs, and Validate
        /// re-evaluates the checks once the warnings arrive.
        /// </summary>
        private async void StorageViewModel_StateChanged(object sender, EventArgs e)
        {
            var policies = _policies?.CloneEx();
            var server = _resource?.CloneEx();

            Save(this, server, policies, null);

            var validator = new ServerCyberSecurityValidator(
                server,
                connection: null,
                policies: policies,
                storageDirectories: Directories.Select(x => x.Directory).ToList());

            var messages = await validator.Validate(Globals.CurrentCyberSecuritySettings);

            // ToDictionary throws if two messages carry the same CyberSecurityId.
            _cyberSecurityWarnings = messages.ToDictionary(x => x.CyberSecurityId);

            Validate();
        }

        /// <summary>
        /// Accepts 600 to 31622400 seconds inclusive, that is 10 minutes to 366 days. Without
        /// loaded policies the value is never saved, so it always passes. For example, 5 Minutes is
        /// 300 seconds and fails.
        /// </summary>
        private bool IsIntervalInRange(StorageViewModel model)
        {
            if (!HasPolicy)
                return true;

            var seconds = IntervalUnitHelpers.GetIntervalSeconds(_interval, _intervalUnit);
            if (seconds < 600)
                return false;
            if (seconds > 31622400)
                return false;
            return true;
        }

        /// <summary>
        /// Accepts 300 to 3600 seconds inclusive, that is 5 to 60 minutes; with only Minutes
        /// offered, 4 or 61 fail.
        /// </summary>
        private bool IsDetailedIntervalInRange(StorageViewModel model)
        {
            if (!HasPolicy)
                return true;

            var seconds = IntervalUnitHelpers.GetIntervalSeconds(_detailedInterval, _detailedIntervalUnit);
            if (seconds < 300)
                return false;
            if (seconds > 3600)
                return false;
            return true;
        }

        private static string GetFieldOutOfRangeMessage(StorageViewModel model)
        {
            return string.Format(Resources.GenericValidation_FieldOutOfRange_ErrorFormat);
        }

        /// <summary>
        /// Passes when validation has not produced warnings yet (null dictionary) or produced none
        /// for damaged chunk files.
        /// </summary>
        private bool HasNoDamagedChunkFilesWarning(StorageViewModel model)
        {
            return _cyberSecurityWarnings?.GetValueOrDefault(CyberSecurityId.DamagedChunkFilesVerification) == null;
        }

        /// <summary>
        /// Returns null when there is no such warning, matching the check above.
        /// </summary>
        private string GetDamagedChunkFilesWarningMessage(StorageViewModel model)
        {
            return _cyberSecurityWarnings?.GetValueOrDefault(CyberSecurityId.DamagedChunkFilesVerification)?.Message;
        }
    }

    public static class IntervalUnitHelpers
    {
        /// <summary>
        /// Picks the largest allowed unit that divides the seconds exactly, trying Days, Hours and
        /// Minutes in that order. With all units, 7200 gives 2 Hours and 90 gives 90 Seconds.
        /// Throws for a null or empty unit list.
        /// </summary>
        public static void DetermineInterval(int seconds, IList<IntervalUnit> units, out int value, out IntervalUnit unit)
        {
            if (units == null)
                throw new ArgumentNullException(nameof(units));

            if (units.Count == 0)
                throw new ArgumentException(nameof(units));

            if (units.Contains(IntervalUnit.Days) && seconds % (60 * 60 * 24) == 0)
            {
                value = seconds / (60 * 60 * 24);
                unit = IntervalUnit.Days;
                return;
            }

            if (units.Contains(IntervalUnit.Hours) && seconds % (60 * 60) == 0)
            {
                value = seconds / (60 * 60);
                unit = IntervalUnit.Hours;
                return;
            }

            if (units.Contains(IntervalUnit.Minutes) && seconds % 60 == 0)
            {
                value = seconds / 60;
                unit = IntervalUnit.Minutes;
                return;
            }

            if (units.Contains(IntervalUnit.Seconds))
            {
                value = seconds;
                unit = IntervalUnit.Seconds;
            }

            // Min uses the enum's underlying ordering. The integer division below truncates, so
            // with only Minutes, 90 seconds gives 1.
            unit = units.Min();

            int divisor;
            switch (unit)
            {
                case IntervalUnit.Seconds:
                    divisor = 1;
                    break;
                case IntervalUnit.Minutes:
                    divisor = 60;
                    break;
                case IntervalUnit.Hours:
                    divisor = 60 * 60;
                    break;
                case IntervalUnit.Days:
                    divisor = 60 * 60 * 24;
                    break;
                default:
                    throw new ArgumentOutOfRangeException(nameof(unit), unit, null);
            }

            value = seconds / divisor;
        }

        /// <summary>
        /// Inverse of DetermineInterval. The int multiplication has no range check, so in the
        /// default unchecked context Days above 24855 wraps around. Unknown units throw.
        /// </summary>
        public static int GetIntervalSeconds(int value, IntervalUnit unit)
        {
            switch (unit)
            {
                case IntervalUnit.Seconds:
                    return value;
                case IntervalUnit.Minutes:
                    return 60 * value;
                case IntervalUnit.Hours:
                    return 60 * 60 * value;
                case IntervalUnit.Days:
                    return 60 * 60 * 24 * value;
                default:
                    throw new ArgumentOutOfRangeException(nameof(unit), unit, null);
            }
        }
    }
}
