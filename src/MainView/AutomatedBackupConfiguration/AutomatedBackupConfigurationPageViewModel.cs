/*
 * Edits the automated backup settings held by the parent view model and exposes them for binding.
 * Load copies the parent's AutoBackupConfigurationData into properties, splitting the stored
 * interval in seconds into a count and a unit and reading the file-group flags. Save rebuilds a
 * fresh data object from those properties and sends it through the session DataManager. Range and
 * path rules check input directly, while Warning-severity rules read a dictionary of cyber
 * security warnings. That dictionary is refilled asynchronously on every StateChanged by
 * validating the same data object Save would write, using the server folders fetched in Load.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Csc.Data.CyberSecurity;
using Csc.Data.Localization;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Csc.Infrastructure.Extensions;
using Csc.Infrastructure.Utililities;
using Csc.Infrastructure.Validation;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.DetailViews.Storage;
using Garvanex.Shell.Views.MainView.CyberSecurity;
using Garvanex.Shell.Views.TableViews;
using Csc.Views;

namespace Garvanex.Shell.Views.MainView.AutomatedBackupConfiguration
{
    [View(typeof(AutomatedBackupConfigurationPageView))]
    public class AutomatedBackupConfigurationPageViewModel : PageViewModel
    {
        private bool _backupState;
        /// <summary>
        /// Stays null until the first StateChanged handler completes. Every warning rule reads it
        /// through ?. so a null dictionary, or a missing id, makes the rule pass.
        /// </summary>
        private Dictionary<CyberSecurityId, CyberSecurityWarning> _cyberSecurityWarnings;
        private DateInterval _dateInterval;
        private string _directory;
        private int _historyDepth;
        private bool _includeAudit;
        private bool _includeCloud;
        private bool _includeEvents;
        private bool _includeTags;
        private bool _includeVca;
        private int _interval;
        private DateTime _preferredDateTime;
        /// <summary>
        /// Filled in Load and handed to the cyber security validator on each state change, so
        /// warnings raised before Load see whatever this field holds then.
        /// </summary>
        private Dictionary<CentralServer.ServerFolder, string> _serverFolders;

        public AutomatedBackupConfigurationPageViewModel(AutomatedBackupConfigurationViewModel parent)
        {
           // Evaluated once at construction and never updated afterwards. Only the IncludeCloud
           // warning rule reads it.
           AllowCloud = new FeatureRestriction(Csc.Data.Feature.BackupToCloud).CheckAccess();
           
            
            Validation = ValidationType.User | ValidationType.Work | ValidationType.CyberSecurity;

            Parent = parent;

            // The folder command is always enabled, because its CanExecute delegate returns true.
            SelectFolderCommand = new HardCommand(ExecuteSelectFolderCommand, CanExecuteSelectFolderCommand);

            // Offers one lookup entry per DateInterval enum value. GetIntervalSeconds only handles
            // Days, Hours and Minutes.
            DateIntervals =
                new BindingList<LookupEntry<DateInterval>>(
                    EnumHelpers.GetEnumValues<DateInterval>().ToLookupEntries().ToList());
            // Two entries map true and false to localized labels, so the selector writes straight
            // into BackupState.
            BackupStates = new BindingList<LookupEntry<bool>>(new[]
                               {
                                   new LookupEntry<bool>(true, Resources.Bool_Enabled),
                                   new LookupEntry<bool>(false, Resources.Bool_Disabled)
                               });

            // interval must be a non-negative number
            AddValidationRule<AutomatedBackupConfigurationPageViewModel, DateInterval>(
                () => DateInterval,
                () => this,
                x => x.Interval >= 0,
                x => string.Format(Resources.AutomatedBackupConfigurationPageViewModel_IntervalValidationRule_NonNegative));

            // A total of zero seconds means backups are off and passes. Any other total needs at
            // least 600 seconds, the 10 minutes in the message. For example, 5 Minutes gives 300
            // and fails, while 1 Hours gives 3600 and passes.
            AddValidationRule<AutomatedBackupConfigurationPageViewModel, DateInterval>(
                () => DateInterval,
                () => this,
                x => x.GetIntervalSeconds() == 0 || x.GetIntervalSeconds() >= 600,
                x => string.Format(Resources.AutomatedBackupConfigurationPageViewModel_IntervalValidationRule_GreaterThanMinutes_Format, 10));

            // History depth must be between 0 and 1024 days.
            AddValidationRule<AutomatedBackupConfigurationPageViewModel, int>(
                () => HistoryDepth,
                () => this,
                x => ValidationHelpers.IsInRange(x.HistoryDepth, 0, 1024),
                x =>
                string.Format(Resources.AutomatedBackupConfigurationPageViewModel_HistoryDepthValidationRule_Range_Format, 0, 1024));

            // backup folder must not be empty.
            AddValidationRule<AutomatedBackupConfigurationPageViewModel, string>(
                () => Directory,
                () => this,
                x => !string.IsNullOrWhiteSpace(x.Directory),
                x => string.Format(Resources.GenericValidation_FieldIsEmpty_ErrorFormat));

            // backup folder must be a valid directory
            // Optimization: Cache path in local cache so that we do not repeatedly valid the same path.
            var directoryValidationRuleResult = default(ValidationRuleResult);
            // The lambda captures the local directoryValidationRuleResult, so the cache lives as
            // long as the rule. Equals(object, object) treats two nulls as equal, so a null
            // Directory is also cached after its first check.
            AddValidationRule<AutomatedBackupConfigurationPageViewModel, string>(
                () => Directory,
                () => this,
                x =>
                    {
                        if (directoryValidationRuleResult == null ||
                            !Equals(directoryValidationRuleResult.State, x.Directory))
                        {
                            directoryValidationRuleResult = new ValidationRuleResult
                                                                {
                                                                    State = x.Directory,
                                                                    IsValid = ValidationHelpers.IsValidDirectoryPath(
                                                                        x.Directory)
                                                                };
                        }

                        // When the directory is unchanged, this returns the result cached from the
                        // earlier call without checking the path again.
                        return directoryValidationRuleResult.IsValid;
                    },
                x => string.Format(Resources.GenericValidation_Field_NotValidPath_ErrorFormat));

            // cyber security validation rule.
            AddValidationRule<AutomatedBackupConfigurationPageViewModel, string>(
                () => Directory,
                () => this,
                x =>
                _cyberSecurityWarnings?.GetValueOrDefault(CyberSecurityId.AutomatedBackup_FolderDoesNotExist) == null,
                x =>
                _cyberSecurityWarnings?.GetValueOrDefault(
                    CyberSecurityId.AutomatedBackup_FolderDoesNotExist)?.Message,
                ValidationSeverity.Warning);

            // cyber security validation rule.
            AddValidationRule<AutomatedBackupConfigurationPageViewModel, bool>(
                () => BackupState,
                () => this,
                x =>
                _cyberSecurityWarnings?.GetValueOrDefault(CyberSecurityId.AutomatedBackup_Disabled) == null,
                x =>
                _cyberSecurityWarnings?.GetValueOrDefault(CyberSecurityId.AutomatedBackup_Disabled)?.Message,
                ValidationSeverity.Warning);

            // cyber security validation rule.
            AddValidationRule<AutomatedBackupConfigurationPageViewModel, DateInterval>(
                () => DateInterval,
                () => this,
                x =>
                _cyberSecurityWarnings?.GetValueOrDefault(
                    CyberSecurityId.AutomatedBackup_NonSensiblePeriodicFrequency) == null,
                x =>
                _cyberSecurityWarnings?.GetValueOrDefault(
                    CyberSecurityId.AutomatedBackup_NonSensiblePeriodicFrequency)?.Message,
                ValidationSeverity.Warning);

            // cyber security validation rule.
            AddValidationRule<AutomatedBackupConfigurationPageViewModel, int>(
                () => HistoryDepth,
                () => this,
                x =>
                _cyberSecurityWarnings?.GetValueOrDefault(CyberSecurityId.AutomatedBackup_ShortHistoryLimit) == null,
                x =>
                _cyberSecurityWarnings?.GetValueOrDefault(CyberSecurityId.AutomatedBackup_ShortHistoryLimit)?.Message,
                ValidationSeverity.Warning);

            // cyber security validation rule.
            AddValidationRule<AutomatedBackupConfigurationPageViewModel, bool>(
                () => IncludeConfiguration,
                () => this,
                x =>
                IncludeConfiguration
                    ? true
                    : _cyberSecurityWarnings?.GetValueOrDefault(
                        CyberSecurityId.AutomatedBackup_Configuration_ExcludedData) == null,
                x =>
                _cyberSecurityWarnings?.GetValueOrDefault(
                    CyberSecurityId.AutomatedBackup_Configuration_ExcludedData)?.Message,
                ValidationSeverity.Warning);

            // cyber security validation rule.
            AddValidationRule<AutomatedBackupConfigurationPageViewModel, bool>(
                () => IncludeAudit,
                () => this,
                x =>
                IncludeAudit
                    ? true
                    : _cyberSecurityWarnings?.GetValueOrDefault(CyberSecurityId.AutomatedBackup_Configuration_ExcludedData) ==
                      null,
                x =>
                _cyberSecurityWarnings?.GetValueOrDefault(CyberSecurityId.AutomatedBackup_Configuration_ExcludedData)?.Message,
                ValidationSeverity.Warning);

            // cyber security validation rule.
            AddValidationRule<AutomatedBackupConfigurationPageViewModel, bool>(
                () => IncludeEvents,
                () => this,
                x =>
                IncludeEvents
                    ? true
                    : _cyberSecurityWarnings?.GetValueOrDefault(CyberSecurityId.AutomatedBackup_Configuration_ExcludedData) ==
                      null,
                x =>
                _cyberSecurityWarnings?.GetValueOrDefault(CyberSecurityId.AutomatedBackup_Configuration_ExcludedData)?.Message,
                ValidationSeverity.Warning);

            // Each Include* warning rule passes outright while its flag is set. When the flag is
            // cleared, the rule fails only if the validator reported ExcludedData. As a result,
            // that single warning is shown on every unchecked group.
            AddValidationRule<AutomatedBackupConfigurationPageViewModel, bool>(
                () => IncludeVca,
                () => this,
                x =>
                    IncludeVca
                        ? true
                        : _cyberSecurityWarnings?.GetValueOrDefault(CyberSecurityId.AutomatedBackup_Configuration_ExcludedData) ==
                          null,
                x =>
                    _cyberSecurityWarnings?.GetValueOrDefault(CyberSecurityId.AutomatedBackup_Configuration_ExcludedData)?.Message,
                ValidationSeverity.Warning);

            // Same pattern as the other Include* rules: the warning applies only while IncludeTags
            // is false.
            AddValidationRule<AutomatedBackupConfigurationPageViewModel, bool>(
                () => IncludeTags,
                () => this,
                x =>
                    IncludeTags
                        ? true
                        : _cyberSecurityWarnings?.GetValueOrDefault(CyberSecurityId.AutomatedBackup_Configuration_ExcludedData) == null,
                x => _cyberSecurityWarnings?.GetValueOrDefault(CyberSecurityId.AutomatedBackup_Configuration_ExcludedData)?.Message,
                ValidationSeverity.Warning);
            
            // The condition is the reverse of the other groups. The ExcludedData warning counts
            // only when cloud backup is allowed and not included. Without the BackupToCloud
            // feature the rule always passes, because the cloud box cannot matter.
            AddValidationRule<AutomatedBackupConfigurationPageViewModel, bool>(
                () => IncludeCloud,
                () => this,
                x =>
                    AllowCloud && !IncludeCloud
                        ? _cyberSecurityWarnings?.GetValueOrDefault(CyberSecurityId.AutomatedBackup_Configuration_ExcludedData) ==
                          null
                        : true,
                x =>
                    _cyberSecurityWarnings?.GetValueOrDefault(CyberSecurityId.AutomatedBackup_Configuration_ExcludedData)?.Message,
                ValidationSeverity.Warning);

            // Hooks the asynchronous warning refresh to every state change of the page.
            StateChanged += AutomatedBackupConfigurationPageViewModel_StateChanged;
        }

        [TrackChanges]
        [NotifyPropertyChanged(false)]
        public bool AllowCloud { get; }

        /// <summary>
        /// Enabling backups applies defaults, and Load relies on this by setting BackupState before
        /// it overwrites Interval, DateInterval and HistoryDepth with the stored values.
        /// </summary>
        [TrackChanges]
        public bool BackupState
        {
            get { return _backupState; }
            set
            {
                // If SetProperty2 returns false, nothing below runs, so selecting the current
                // state again keeps the user's interval and history depth.
                if (!SetProperty2(ref _backupState, value, nameof(BackupState)))
                {
                    return;
                }

                if (_backupState)
                {
                    // Turning backups on applies a default of every 2 days with 15 days of
                    // history. This is 172800 seconds, well above the 600-second minimum.
                    Interval = 2;
                    DateInterval = DateInterval.Days;
                    HistoryDepth = 15;
                }
                else
                {
                    // Interval 0 in Days gives 0 from GetIntervalSeconds, so Save writes an
                    // Interval of 0, which Load reads back as disabled. HistoryDepth is left
                    // untouched.
                    Interval = 0;
                    DateInterval = DateInterval.Days;
                }
            }
        }

        public BindingList<LookupEntry<bool>> BackupStates { get; }

        [TrackChanges]
        public DateInterval DateInterval
        {
            get { return _dateInterval; }
            set { SetProperty2(ref _dateInterval, value, nameof(DateInterval)); }
        }

        public BindingList<LookupEntry<DateInterval>> DateIntervals { get; }

        [TrackChanges]
        public string Directory
        {
            get { return _directory; }
            set { SetProperty2(ref _directory, value, nameof(Directory)); }
        }

        [TrackChanges]
        public int HistoryDepth
        {
            get { return _historyDepth; }
            set { SetProperty2(ref _historyDepth, value, nameof(HistoryDepth)); }
        }

        [TrackChanges]
        public bool IncludeAudit
        {
            get { return _includeAudit; }
            set { SetProperty2(ref _includeAudit, value, nameof(IncludeAudit)); }
        }

        [TrackChanges]
        public bool IncludeConfiguration { get; private set; }

        [TrackChanges]
        public bool IncludeEvents
        {
            get { return _includeEvents; }
            set { SetProperty2(ref _includeEvents, value, nameof(IncludeEvents)); }
        }
   
        [TrackChanges]
        public bool IncludeVca
        {
            get { return _includeVca; }
            set { SetProperty2(ref _includeVca, value, nameof(IncludeVca)); }
        }

        [TrackChanges]
        public bool IncludeTags
        {
            get { return _includeTags; }
            set { SetProperty2(ref _includeTags, value, nameof(IncludeTags)); }
        }  
        
        [TrackChanges]
        public bool IncludeCloud
        {
            get { return _includeCloud; }
            set { SetProperty2(ref _includeCloud, value, nameof(IncludeCloud)); }
        }
        
        [TrackChanges]
        public int Interval
        {
            get { return _interval; }
            set { SetProperty2(ref _interval, value, nameof(Interval)); }
        }

        public AutomatedBackupConfigurationViewModel Parent { get; }

        [TrackChanges]
        public DateTime PreferredDateTime
        {
            get { return _preferredDateTime; }
            set { SetProperty2(ref _preferredDateTime, value, nameof(PreferredDateTime)); }
        }

        public ICommand SelectFolderCommand { get; }

        public override void Load()
        {
            // Reads the parent's current data. The order of steps matters because BackupState's
            // setter resets the interval fields.
            var data = Parent.AutoBackupConfigurationData;

            // A stored interval of 0 seconds means disabled. In that case HistoryDepth is not
            // loaded, so it keeps its previous value.
            if (data.Interval == 0)
            {
                BackupState = false;
            }
            else
            {
                BackupState = true;

                DateInterval dateInterval;
                int intervals;
                // For example, 172800 seconds becomes Days with 2 intervals, and 5400 seconds
                // becomes Minutes with 90.
                GetDateInterval(data.Interval, out dateInterval, out intervals);

                Interval = intervals;
                DateInterval = dateInterval;
                HistoryDepth = data.HistoryDepth;
            }

            // Each Include* flag mirrors one bit of FileGroups. Save ORs these same bits back
            // together.
            IncludeConfiguration = data.FileGroups.HasFlag(CentralServer.BackupFileGroup.Configuration);
            IncludeAudit = data.FileGroups.HasFlag(CentralServer.BackupFileGroup.Audit);
            IncludeEvents = data.FileGroups.HasFlag(CentralServer.BackupFileGroup.Events);
            IncludeVca = data.FileGroups.HasFlag(CentralServer.BackupFileGroup.Vca);
            IncludeTags = data.FileGroups.HasFlag(CentralServer.BackupFileGroup.Tags);
            IncludeCloud = data.FileGroups.HasFlag(CentralServer.BackupFileGroup.Cloud);

            // The stored preferred time is converted into UI seconds, passed 86400 (one day in
            // seconds), and then into a DateTime for the time picker.
            PreferredDateTime =
                ConversionHelpers.ConvertSecondsToDateTime(
                    ConversionHelpers.FromServerToUiSeconds(data.PreferredTime, 86400));

            Directory = data.Directory;

            // Fetches the server folders synchronously, for later cyber security validation.
            _serverFolders = Globals.CurrentSession.DataManager.Do(x => x.GetServerFolders());

            // Marks all loaded values as the unchanged baseline, so only user edits count as
            // changes.
            ResetChanges();

            // Runs after ResetChanges. If the stored flags lacked Configuration, forcing it on
            // therefore counts as a pending change that Save will write.
            IncludeConfiguration = true;

            UpdateState();
        }

        public override void Save()
        {
            // A new object is filled, so any field that the static Save does not set keeps its
            // default.
            var config = new CentralServer.AutoBackupConfigurationData();

            Save(this, config);

            // Persists the configuration through the session's DataManager. The parent's
            // AutoBackupConfigurationData is not updated here.
            Globals.CurrentSession.DataManager.Do(x => x.SetAutoBackupConfiguration(config));
        }

        /// <summary>
        /// Builds the same data object Save would persist and validates it against the current
        /// cyber security settings. It then replaces the whole warning dictionary and calls
        /// Validate, so the warning rules re-read it. ToDictionary throws if the validator returns
        /// two warnings with the same id. When several changes overlap, whichever run finishes last
        /// decides the stored warnings.
        /// </summary>
        private async void AutomatedBackupConfigurationPageViewModel_StateChanged(
            object sender,
            EventArgs e)
        {
            var config = new CentralServer.AutoBackupConfigurationData();

            Save(this, config);

            var validator = new AutomatedBackupCyberSecurityValidator(config, _serverFolders);

            var warnings = await validator.Validate(Globals.CurrentCyberSecuritySettings);

            _cyberSecurityWarnings = warnings.ToDictionary(x => x.CyberSecurityId);

            Validate();
        }

        private bool CanExecuteSelectFolderCommand()
        {
            return true;
        }

        private void ExecuteSelectFolderCommand()
        {
            // The dialog opens at the current Directory. Directory is replaced only on OK, but
            // UpdateState runs however the dialog closes.
            var dialog = new System.Windows.Forms.FolderBrowserDialog
                             {
                                 SelectedPath = Directory
                             };

            if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                Directory = dialog.SelectedPath;
            }                     
            UpdateState();
        }

        /// <summary>
        /// Picks the largest unit that divides the seconds evenly: days, then hours, then minutes.
        /// For example, 7200 gives Hours 2, and 5400 gives Minutes 90. Anything not a whole number
        /// of minutes is truncated, so 90 seconds becomes Minutes 1. Load only calls this for a
        /// non-zero interval.
        /// </summary>
        private void GetDateInterval(int seconds, out DateInterval dateInterval, out int intervals)
        {
            if (seconds % TimeSpan.FromDays(1).TotalSeconds == 0)
            {
                dateInterval = DateInterval.Days;
                intervals = (int)(seconds / TimeSpan.FromDays(1).TotalSeconds);
            }
            else if (seconds % TimeSpan.FromHours(1).TotalSeconds == 0)
            {
                dateInterval = DateInterval.Hours;
                intervals = (int)(seconds / TimeSpan.FromHours(1).TotalSeconds);
            }
            else
            {
                dateInterval = DateInterval.Minutes;
                intervals = (int)(seconds / TimeSpan.FromMinutes(1).TotalSeconds);
            }
        }

        /// <summary>
        /// The inverse of GetDateInterval, returning the interval as a double. For example, 3 Hours
        /// returns 10800.
        /// </summary>
        private double GetIntervalSeconds()
        {
            switch (DateInterval)
            {
                case DateInterval.Days:
                    return TimeSpan.FromDays(Interval).TotalSeconds;

                case DateInterval.Hours:
                    return TimeSpan.FromHours(Interval).TotalSeconds;

                case DateInterval.Minutes:
                    return TimeSpan.FromMinutes(Interval).TotalSeconds;

                default:
                    // Any DateInterval value other than the three above throws. This reaches the
                    // interval validation rule and both save paths, since all of them call this
                    // method.
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// Shared by Save and the state-change handler, so the warnings are computed on exactly the
        /// data that would be persisted.
        /// </summary>
        private static void Save(
            AutomatedBackupConfigurationPageViewModel model,
            CentralServer.AutoBackupConfigurationData                                config)
        {
            config.HistoryDepth = model.HistoryDepth;
            // The cast truncates the double seconds to int.
            config.Interval = (int)model.GetIntervalSeconds();
            // The preferred time is always taken as a Sunday time of day, converted to seconds and
            // then to server seconds with the one-day 86400 argument.
            config.PreferredTime =
                ConversionHelpers.FromUiToServerSeconds(
                    ConversionHelpers.ConvertWeekDayTimeToSeconds(DayOfWeek.Sunday, model.PreferredDateTime),
                    86400);
            config.Directory = model.Directory;
            // Starts from None and ORs in one bit per checked group. Each cleared flag contributes
            // 0, so an all-false model yields None.
            config.FileGroups = CentralServer.BackupFileGroup.None |
                  (model.IncludeConfiguration ? CentralServer.BackupFileGroup.Configuration : 0) |
                  (model.IncludeEvents ? CentralServer.BackupFileGroup.Events : 0) |
                  (model.IncludeAudit ? CentralServer.BackupFileGroup.Audit : 0) |
                  (model.IncludeVca ? CentralServer.BackupFileGroup.Vca : 0) |
                  (model.IncludeTags ? CentralServer.BackupFileGroup.Tags : 0) |
                  (model.IncludeCloud ? CentralServer.BackupFileGroup.Cloud : 0);
        }

        /// <summary>
        /// Holds the cached directory check used by the path rule. State is the path that IsValid
        /// was computed for.
        /// </summary>
        private class ValidationRuleResult
        {
            public bool IsValid { get; set; }

            public object State { get; set; }
        }
    }
}
