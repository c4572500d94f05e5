/*
 * Edits the video sharing settings stored in a server's Policies object and exposes each setting
 * as a tracked, bindable property with validation rules. Load clones the server resource, takes
 * the Policies object from the parent view model's object list and copies the configuration into
 * the properties, turning stored seconds or minutes into TimeSpan values. Save writes the
 * properties back through the static Save and adds the policies to the update request once. Each
 * StateChanged applies the current edits to clones of the policies and server and runs a cyber
 * security validator; its warnings drive the informational rule on IsSecured. IsEmailRequired,
 * IsCodeRequired, IsDownloadAllowed and Flags all read and write the same flags field.
 */
using CentralServer;
using Csc.Data;
using Csc.Data.CyberSecurity;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Csc.Infrastructure.Extensions;
using Csc.Infrastructure.Utililities;
using Csc.Infrastructure.Validation;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.Common;
using Garvanex.Shell.Views.MainView.CloudConnector;
using Garvanex.Shell.Views.MainView.CyberSecurity;
using Garvanex.Shell.Views.TableViews;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using IConnection = CentralServer.Connection;

namespace Garvanex.Shell.Views.DetailViews.Server
{
    /// <summary>
    /// View model for Video Sharing Service Configuration settings.
    /// </summary>
    public class VideoSharingServiceConfigurationViewModel : GarvanexPageViewModel, ICSObjectPageViewModel
    {
        private string _codeBodyTemplate;
        private TimeSpan _codeExpirationTime;
        private string _codeSubjectTemplate;
        private string _configJson;
        /// <summary>
        /// Warnings from the last cyber security check, keyed by id and filled asynchronously by
        /// the StateChanged handler. The field stays null until that first check finishes, and the
        /// IsSecured rule passes while it is null.
        /// </summary>
        private Dictionary<CyberSecurityId, CyberSecurityWarning> _cyberSecurityWarnings;
        /// <summary>
        /// One bitfield behind the Flags property and the three boolean flag properties, so setting
        /// any of them changes what the others report.
        /// </summary>
        private VideoSharingServiceConfiguration.SharingFlags _flags;
        private VideoSharingServiceConfiguration.GatewayMode _gatewayMode;
        private string _linkBodyTemplate;
        private string _linkSubjectTemplate;
        private TimeSpan _maxClipDuration;
        private TimeSpan _maxSharingTime;
        private TimeSpan _nextCodeInterval;
        /// <summary>
        /// Policies object found in the parent's objects during Load. When it is null, Load keeps
        /// the defaults, Save does nothing and HasPolicies is false.
        /// </summary>
        private Policies _policies;
        /// <summary>
        /// Clone of the resource handed to Load. Save compares the incoming resource with this
        /// instance by reference and returns without writing when they match.
        /// </summary>
        private CentralServer.Server _resource;
        private string _serviceUrl;
        private TimeSpan _sessionExpirationTime;
        private VideoSharingServiceConfiguration.SharingMode _sharingMode;

        /// <summary>
        /// Initializes a new instance of the <see cref="VideoSharingServiceConfigurationViewModel"/> class.
        /// </summary>
        public VideoSharingServiceConfigurationViewModel()
        {
            // Created before the rules below because the SharingMode rule reads this list.
            this.SharingModes = new BindingList<VideoSharingServiceConfiguration.SharingMode>();

            this.ConfigureCloudCommand = new HardCommand(this.ExecuteConfigureCloudCommand, this.CanExecuteConfigureCloudCommand);
            this.SelectMailServerCommand = new HardCommand(this.ExecuteSelectMailServerIdCommand, this.CanExecuteSelectMailServerIdCommand);

            // The selected mode must be one the list offers. For example, a stored
            // VsServicePublicUrl mode fails here when the feature check below did not add that
            // mode.
            this.AddValidationRule<VideoSharingServiceConfigurationViewModel, VideoSharingServiceConfiguration.SharingMode>(
                () => this.SharingMode,
                () => this,
                x => x.SharingModes.Contains(x.SharingMode),
                x => string.Format(Resources.GenericValidation_FieldValueNotInList_ErrorFormat));

            // A service URL is required only in VsServicePublicUrl mode. In the other modes an
            // empty URL passes.
            this.AddValidationRule<VideoSharingServiceConfigurationViewModel, string>(
                () => this.ServiceUrl,
                () => this,
                x => x.SharingMode != VideoSharingServiceConfiguration.SharingMode.VsServicePublicUrl || !string.IsNullOrEmpty(x.ServiceUrl),
                x => string.Format(Resources.GenericValidation_FieldIsEmpty_ErrorFormat));

            // Each timing rule passes outright in Server mode; in any other mode the value must
            // lie in its range, here 1 minute to 30 days.
            this.AddValidationRule<VideoSharingServiceConfigurationViewModel, TimeSpan>(
                () => this.SessionExpirationTime,
                () => this,
                x => x.SharingMode == VideoSharingServiceConfiguration.SharingMode.Server || x.SessionExpirationTime.IsInRange(TimeSpan.FromMinutes(1), TimeSpan.FromDays(30)),
                x => string.Format(Resources.Validation_FieldValueMustBeInRangeFormat, TimeSpan.FromMinutes(1).FormatWith(Globals.Formatters.TimespanFormatter), TimeSpan.FromDays(30).FormatWith(Globals.Formatters.TimespanFormatter)));

            this.AddValidationRule<VideoSharingServiceConfigurationViewModel, TimeSpan>(
                () => this.CodeExpirationTime,
                () => this,
                x => x.SharingMode == VideoSharingServiceConfiguration.SharingMode.Server || x.CodeExpirationTime.IsInRange(TimeSpan.FromSeconds(30), TimeSpan.FromHours(12)),
                x => string.Format(Resources.Validation_FieldValueMustBeInRangeFormat, TimeSpan.FromSeconds(30).FormatWith(Globals.Formatters.TimespanFormatter), TimeSpan.FromHours(12).FormatWith(Globals.Formatters.TimespanFormatter)));

            this.AddValidationRule<VideoSharingServiceConfigurationViewModel, TimeSpan>(
                () => this.NextCodeInterval,
                () => this,
                x => x.SharingMode == VideoSharingServiceConfiguration.SharingMode.Server || x.NextCodeInterval.IsInRange(TimeSpan.FromSeconds(1), TimeSpan.FromHours(1)),
                x => string.Format(Resources.Validation_FieldValueMustBeInRangeFormat, TimeSpan.FromSeconds(1).FormatWith(Globals.Formatters.TimespanFormatter), TimeSpan.FromHours(1).FormatWith(Globals.Formatters.TimespanFormatter)));

            // Second rule on SessionExpirationTime, shown against that field only: outside Server
            // mode a session must last at least as long as a code. For example, a 5 minute session
            // with a 10 minute code fails.
            this.AddValidationRule<VideoSharingServiceConfigurationViewModel, TimeSpan>(
                () => this.SessionExpirationTime,
                () => this,
                x => x.SharingMode == VideoSharingServiceConfiguration.SharingMode.Server || x.SessionExpirationTime >= x.CodeExpirationTime,
                x => string.Format(Resources.GenericValidation_EqualOrExceed_Format, $"'{this.GetFieldDisplayName(nameof(this.SessionExpirationTime))}'", $"'{this.GetFieldDisplayName(nameof(this.CodeExpirationTime))}'"));

            // Save stores this value as whole minutes, which is why the message formats its bounds
            // with the minutes formatter.
            this.AddValidationRule<VideoSharingServiceConfigurationViewModel, TimeSpan>(
                () => this.MaxSharingTime,
                () => this,
                x => x.SharingMode == VideoSharingServiceConfiguration.SharingMode.Server || x.MaxSharingTime.IsInRange(TimeSpan.FromMinutes(5), TimeSpan.FromDays(100)),
                x => string.Format(Resources.Validation_FieldValueMustBeInRangeFormat, TimeSpan.FromMinutes(5).FormatWith(Globals.Formatters.MinutesTimespanFormatter), TimeSpan.FromDays(100).FormatWith(Globals.Formatters.MinutesTimespanFormatter)));

            this.AddValidationRule<VideoSharingServiceConfigurationViewModel, TimeSpan>(
                () => this.MaxClipDuration,
                () => this,
                x => x.SharingMode == VideoSharingServiceConfiguration.SharingMode.Server || x.MaxClipDuration.IsInRange(TimeSpan.FromSeconds(1), TimeSpan.FromHours(1)),
                x => string.Format(Resources.Validation_FieldValueMustBeInRangeFormat, TimeSpan.FromSeconds(1).FormatWith(Globals.Formatters.TimespanFormatter), TimeSpan.FromHours(1).FormatWith(Globals.Formatters.TimespanFormatter)));

            // Reported as a warning, so a Cloud mode without a registered cloud connection is
            // flagged but still accepted. IsCloudConnectionConfigured is only set in Load.
            this.AddValidationRule<VideoSharingServiceConfigurationViewModel, bool>(
                () => this.IsCloudConnectionConfigured,
                () => this,
                x => x.SharingMode != VideoSharingServiceConfiguration.SharingMode.Cloud || this.IsCloudConnectionConfigured,
                x => Resources.LocalServerSettingsPageViewModel_CloudStatus_Not_Registered,
                ValidationSeverity.Warning);

            // Informational hint that passes when the last validation gave no
            // VideoSharingServiceEnabled warning. It also passes when no validation has finished
            // yet, because the null-conditional lookup then yields null.
            this.AddValidationRule<VideoSharingServiceConfigurationViewModel, bool>(
                () => this.IsSecured,
                () => this,
                x => (this._cyberSecurityWarnings?.GetValueOrDefault(CyberSecurityId.VideoSharingServiceEnabled)) == null,
                x => Resources.VideoSharingServiceConfigurationViewModel_Enable_secure_video_sharing_using_email_validation,
                ValidationSeverity.Info);

            this.SharingModes.Clear();
            // Server and Cloud are always offered; the public URL mode is added only when the
            // feature restriction grants access.
            this.SharingModes.Add(VideoSharingServiceConfiguration.SharingMode.Server);
            this.SharingModes.Add(VideoSharingServiceConfiguration.SharingMode.Cloud);

            FeatureRestriction videoSharingServiceRestriction = new FeatureRestriction(Feature.VideoSharingService);

            if (videoSharingServiceRestriction.CheckAccess())
                this.SharingModes.Add(VideoSharingServiceConfiguration.SharingMode.VsServicePublicUrl);

            // Any state change reruns the cyber security check, which refreshes the IsSecured
            // hint.
            this.StateChanged += this.VideoSharingServiceConfigurationViewModel_StateChanged;
        }

        /// <summary>
        /// Mirrors IsCodeRequired; it exists so the security hint rule has a property to attach to.
        /// </summary>
        [NotifyPropertyChanged(false)]
        public bool IsSecured => this.IsCodeRequired;

        [NotifyPropertyChanged(false)]
        public string CloudConnectionStatus => this.IsCloudConnectionConfigured ? Resources.LocalServerSettingsPageViewModel_CloudStatus_Registered : Resources.LocalServerSettingsPageViewModel_CloudStatus_Not_Registered;

        [NotifyPropertyChanged(false)]
        public bool IsCloudConnectionConfigured { get; private set; }

        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public bool IsEmailRequired
        {
            get => this._flags.HasFlag(VideoSharingServiceConfiguration.SharingFlags.EmailValidationRequired);
            set
            {
                // Only when SetField2 reports true for the flag update is IsCodeRequired set to
                // the same value. Turning email validation on also turns the code requirement on,
                // and turning it off clears it.
                if (this.SetField2(ref this._flags, this._flags.SetFlag(VideoSharingServiceConfiguration.SharingFlags.EmailValidationRequired, value)))
                    this.IsCodeRequired = value;
            }
        }

        public BindingList<VideoSharingServiceConfiguration.SharingMode> SharingModes { get; }

        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public int MailServerId { get; private set; }

        public ICommand SelectMailServerCommand { get; set; }

        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public bool IsCodeRequired
        {
            get => this._flags.HasFlag(VideoSharingServiceConfiguration.SharingFlags.CodeRequired);
            // SetFlag yields the flags value with this bit set or cleared, leaving the other bits
            // as they were.
            set => this.SetField2(ref this._flags, this._flags.SetFlag(VideoSharingServiceConfiguration.SharingFlags.CodeRequired, value));
        }

        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public bool IsDownloadAllowed
        {
            get => this._flags.HasFlag(VideoSharingServiceConfiguration.SharingFlags.AllowDownload);
            set => this.SetField2(ref this._flags, this._flags.SetFlag(VideoSharingServiceConfiguration.SharingFlags.AllowDownload, value));
        }

        public ICommand ConfigureCloudCommand { get; set; }

        /// <summary>
        /// Gets the value indicating whether video sharing service configuration is present on the CentralServer.
        /// </summary>
        public bool HasPolicies => this._policies != null;

        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public TimeSpan SessionExpirationTime
        {
            get { return this._sessionExpirationTime; }
            set { this.SetField2(ref this._sessionExpirationTime, value); }
        }

        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public TimeSpan MaxSharingTime
        {
            get { return this._maxSharingTime; }
            set { this.SetField2(ref this._maxSharingTime, value); }
        }

        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public TimeSpan MaxClipDuration
        {
            get { return this._maxClipDuration; }
            set { this.SetField2(ref this._maxClipDuration, value); }
        }

        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public TimeSpan CodeExpirationTime
        {
            get { return this._codeExpirationTime; }
            set { this.SetField2(ref this._codeExpirationTime, value); }
        }

        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public TimeSpan NextCodeInterval
        {
            get { return this._nextCodeInterval; }
            set { this.SetField2(ref this._nextCodeInterval, value); }
        }

        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public string LinkSubjectTemplate
        {
            get { return this._linkSubjectTemplate; }
            set { this.SetField2(ref this._linkSubjectTemplate, value); }
        }

        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public string LinkBodyTemplate
        {
            get { return this._linkBodyTemplate; }
            set { this.SetField2(ref this._linkBodyTemplate, value); }
        }

        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public VideoSharingServiceConfiguration.SharingMode SharingMode
        {
            get { return this._sharingMode; }
            set { this.SetField2(ref this._sharingMode, value); }
        }

        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public string ServiceUrl
        {
            get { return this._serviceUrl; }
            set { this.SetField2(ref this._serviceUrl, value); }
        }

        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public string ConfigJson
        {
            get { return this._configJson; }
            set { this.SetField2(ref this._configJson, value); }
        }

        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public VideoSharingServiceConfiguration.SharingFlags Flags
        {
            get { return this._flags; }
            set { this.SetField2(ref this._flags, value); }
        }

        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public string CodeSubjectTemplate
        {
            get { return this._codeSubjectTemplate; }
            set { this.SetField2(ref this._codeSubjectTemplate, value); }
        }

        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public string CodeBodyTemplate
        {
            get { return this._codeBodyTemplate; }
            set { this.SetField2(ref this._codeBodyTemplate, value); }
        }

        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public VideoSharingServiceConfiguration.GatewayMode GatewayMode
        {
            get { return this._gatewayMode; }
            set { this.SetField2(ref this._gatewayMode, value); }
        }

        public void Load(ICSObject resource, ObjectResult response)
        {
            // A clone is kept so the reference check in Save can tell this copy from the live
            // resource.
            this._resource = (CentralServer.Server)((ICloneable)resource).Clone();
            // SingleOrDefault yields null when no Policies object is loaded and throws if more
            // than one is present.
            this._policies = (Policies)this.ParentViewModel.Objects.SingleOrDefault(x => x.ObjectType == CSObjectTypes.Policies);

            if (this._policies != null)
            {
                VideoSharingServiceConfiguration videoSharingConfiguration = this._policies.GetVideoSharingServiceConfiguration();

                this.SharingMode = videoSharingConfiguration.Mode;
                this.ServiceUrl = videoSharingConfiguration.ServiceUrl;
                this.ConfigJson = videoSharingConfiguration.ConfigJson;
                // Stored values are whole seconds, so 3600 becomes one hour. MaxSharingTime below
                // is stored in minutes instead.
                this.SessionExpirationTime = TimeSpan.FromSeconds(videoSharingConfiguration.SessionExpirationTimeSeconds);
                this.CodeExpirationTime = TimeSpan.FromSeconds(videoSharingConfiguration.CodeExpirationTimeSeconds);
                this.NextCodeInterval = TimeSpan.FromSeconds(videoSharingConfiguration.NextCodeIntervalSeconds);
                // Flags is assigned as a whole, which also sets the values that IsEmailRequired,
                // IsCodeRequired and IsDownloadAllowed report.
                this.Flags = videoSharingConfiguration.Flags;
                this.MaxSharingTime = TimeSpan.FromMinutes(videoSharingConfiguration.MaxSharingTimeMinutes);
                this.MaxClipDuration = TimeSpan.FromSeconds(videoSharingConfiguration.MaxClipDurationSeconds);
                this.CodeSubjectTemplate = videoSharingConfiguration.CodeSubjectTemplate;
                this.CodeBodyTemplate = videoSharingConfiguration.CodeBodyTemplate;
                this.LinkBodyTemplate = videoSharingConfiguration.LinkBodyTemplate;
                this.LinkSubjectTemplate = videoSharingConfiguration.LinkSubjectTemplate;
                this.MailServerId = videoSharingConfiguration.MailServerId;
                this.GatewayMode = videoSharingConfiguration.Gateway;
            }

            // True only when policies exist, carry a cloud service configuration and that
            // configuration has a non-empty API key.
            this.IsCloudConnectionConfigured = !String.IsNullOrEmpty(this._policies?.GetCloudServiceConfiguration()?.ApiKey);

            // Resetting after the assignments makes the loaded values the baseline, so they are
            // not counted as user edits.
            this.ResetChanges();
            this.Update();
        }

        public void Save(ICSObject resource, UpdateRequest request)
        {
            if ((object)resource == this._resource)
                return;

            if (this._policies != null)
            {
                // Writes this page's values into the shared policies object before it is queued.
                VideoSharingServiceConfigurationViewModel.Save(this, (CentralServer.Server)resource, this._policies, null);

                // The policies are queued only if no update object for them is already present, so
                // other pages editing the same policies do not cause a duplicate entry.
                if (request.UpdateRequestObjects.FirstOrDefault(x => x.CSObject == this._policies) == null)
                    request.UpdateRequestObjects.Add(this._policies.ToUpdateRequestObject());
            }
        }

        public bool CanExecuteSelectMailServerIdCommand()
        {
            return true;
        }

        public void ExecuteSelectMailServerIdCommand()
        {
            // Copied to a local because a property cannot be passed by ref.
            int mailServerId = MailServerId;

            // The model is changed only when the selection call returns true; otherwise the
            // current id stays.
            if (Garvanex.Shell.Views.Common.Utils.SelectMailServerId(ref mailServerId, true))
            {
                MailServerId = mailServerId;

                // An id of 0 clears the email requirement. Through the IsEmailRequired setter,
                // that also clears the code requirement when the flag actually changed.
                if (MailServerId == 0)
                    IsEmailRequired = false;

                Update();
            }
        }

        /// <summary>
        /// Works on clones so the cyber security check sees the pending edits without changing the
        /// edited policies or resource. With no policies loaded, the static Save leaves the null
        /// clone alone.
        /// </summary>
        private async void VideoSharingServiceConfigurationViewModel_StateChanged(object sender, EventArgs e)
        {
            Policies policies = (Policies)this._policies?.CloneEx();
            CentralServer.Server resource = (CentralServer.Server)this._resource?.CloneEx();

            Save(this, resource, policies, null);
            ServerCyberSecurityValidator serverValidator = new ServerCyberSecurityValidator(resource, null, policies, null);
            CyberSecurityWarning[] warnings = await serverValidator.Validate(Globals.CurrentCyberSecuritySettings);
            // ToDictionary throws if two warnings share the same CyberSecurityId.
            this._cyberSecurityWarnings = warnings.ToDictionary(x => x.CyberSecurityId);

            // Validation runs again after the warnings arrive, because the IsSecured rule reads
            // them and has no other way to be re-evaluated.
            this.Validate();
        }

        private bool CanExecuteConfigureCloudCommand()
        {
            return true;
        }

        private void ExecuteConfigureCloudCommand()
        {
            // Pending changes must be applied before the cloud dialog opens. If the parent reports
            // they were not, the command stops here.
            if (!((ServerViewModel)this.ParentViewModel).EnsureChangesApplied())
                return;

            try
            {
                CloudConnectorViewModel viewModel = new CloudConnectorViewModel();
                viewModel.Load();

                DialogUtils.ShowDialogView(new CloudConnectorView { ViewModel = new CloudConnectorDialogViewModel { MultiPageViewModel = viewModel } });
            }
            finally
            {
                // Runs in finally so the parent object is reloaded however the dialog ends,
                // including when it throws.
                this.ParentViewModel.ReloadObject();
            }
        }

        /// <summary>
        /// Copies every editable property into the policies' video sharing configuration and writes
        /// it back. Both Save and the StateChanged handler use it, so the persisted values and the
        /// validated clone share one mapping.
        /// </summary>
        private static void Save(VideoSharingServiceConfigurationViewModel model, CentralServer.Server server, Policies policies, IConnection connection)
        {
            if (policies != null)
            {
                VideoSharingServiceConfiguration videoSharingServiceConfiguration = policies.GetVideoSharingServiceConfiguration();

                videoSharingServiceConfiguration.Mode = model.SharingMode;
                videoSharingServiceConfiguration.ServiceUrl = model.ServiceUrl;
                videoSharingServiceConfiguration.ConfigJson = model.ConfigJson;
                // TimeSpan totals are cast to int, which truncates. For example, 90.7 seconds is
                // stored as 90, and in the line that stores MaxSharingTime, 125.5 minutes becomes
                // 125.
                videoSharingServiceConfiguration.SessionExpirationTimeSeconds = (int)model.SessionExpirationTime.TotalSeconds;
                videoSharingServiceConfiguration.CodeExpirationTimeSeconds = (int)model.CodeExpirationTime.TotalSeconds;
                videoSharingServiceConfiguration.NextCodeIntervalSeconds = (int)model.NextCodeInterval.TotalSeconds;
                videoSharingServiceConfiguration.Flags = model.Flags;
                videoSharingServiceConfiguration.MaxSharingTimeMinutes = (int)model.MaxSharingTime.TotalMinutes;
                videoSharingServiceConfiguration.MaxClipDurationSeconds = (int)model.MaxClipDuration.TotalSeconds;
                videoSharingServiceConfiguration.CodeSubjectTemplate = model.CodeSubjectTemplate;
                videoSharingServiceConfiguration.CodeBodyTemplate = model.CodeBodyTemplate;
                videoSharingServiceConfiguration.LinkBodyTemplate = model.LinkBodyTemplate;
                videoSharingServiceConfiguration.LinkSubjectTemplate = model.LinkSubjectTemplate;
                videoSharingServiceConfiguration.MailServerId = model.MailServerId;
                videoSharingServiceConfiguration.Gateway = model.GatewayMode;

                // The modified configuration is written back into the policies, so the change
                // lands in the object the caller passed in.
                policies.SetVideoSharingServiceConfiguration(videoSharingServiceConfiguration);
            }
        }
    }
}
