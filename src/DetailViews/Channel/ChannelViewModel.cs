/*
 * Detail view model for a device channel. The constructor registers the channel's pages, with
 * visibility and loading gated on the device model's features and capabilities and on whether the
 * channel is a replication channel. Load resolves the parent device and device model, then starts
 * an asynchronous read of the channel configuration definitions and publishes that task through an
 * event. Saving runs in order: BeginSave creates an empty map, OnSavePage lets each page fill it,
 * and FinalizeSave serializes it into the resource. After the database is updated, a handler sends
 * changed audio, digital-input and digital-output settings to the channel's server.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Csc.Data;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Extensions;
using Csc.Infrastructure.Utililities;
using Garvanex.Shell.Data;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.Common;
using Garvanex.Shell.Views.TableViews;
using CentralServer;

namespace Garvanex.Shell.Views.DetailViews.Channel
{
    using Device = CentralServer.Device;

    public class ChannelViewModel : ResourceViewModel<DeviceChannel>
    {
        /// <summary>
        /// Map filled during one save: created in BeginSave, written by pages in OnSavePage,
        /// serialized in FinalizeSave. If OnSavePage ran before BeginSave, pages would get null
        /// instead of a map.
        /// </summary>
        private IDictionary<string, object> _configuration;
        /// <summary>
        /// Task started by Load that reads the channel configuration definitions.
        /// </summary>
        private Task<ChannelConfigurationDefinitions> _task;

        public ChannelViewModel()
            : base(DatabaseType.Configuration)
        {
            PageViewModelInfos.Register(new PageViewModelInfo(PageViewType.Details));

            // Visible and loadable only when the device model's data dictionary has the
            // ChannelReplication feature; a null model or dictionary gives false through the ??
            // false fallback.
            PageViewModelInfos.Register(new PageViewModelInfo(PageViewType.ChannelReplicationConfiguration)
            {
                IsVisibleDelegate = () => DeviceModel?.DataDictionary?.ContainsKey(DeviceModelFeature.ChannelReplication) ?? false,
                IsLoadableDelegate = () => DeviceModel?.DataDictionary?.ContainsKey(DeviceModelFeature.ChannelReplication) ?? false
            });

            PageViewModelInfos.Register(new PageViewModelInfo(PageViewType.FileBasedReplicationConfiguration)
            {
                IsVisibleDelegate = () => DeviceModel?.DataDictionary?.ContainsKey(DeviceModelFeature.ChannelFileBasedReplication) ?? false,
                IsLoadableDelegate = () => DeviceModel?.DataDictionary?.ContainsKey(DeviceModelFeature.ChannelFileBasedReplication) ?? false
            });

            // A ReplicationChannelId of 0 marks a channel that is not a replica; this page and
            // several below are shown only for such channels.
            PageViewModelInfos.Register(new PageViewModelInfo(PageViewType.MotionDetector)
            {
                IsVisibleDelegate = () => CsObject.ReplicationChannelId == 0
            });

            // IsFeatureDisabled is a plain value computed once when the view model is built, not a
            // delegate, so it is not re-checked afterwards.
            PageViewModelInfos.Register(new PageViewModelInfo(PageViewType.ChannelVcaConfiguration)
            {
                IsVisibleDelegate = () => CsObject.ReplicationChannelId == 0,
                IsFeatureDisabled = !new FeatureRestriction(Feature.VideoAnalytics).CheckAccess()
            });

            PageViewModelInfos.Register(new PageViewModelInfo(PageViewType.ChannelAudio)
            {
                IsVisibleDelegate = () => CsObject.ReplicationChannelId == 0
            });

            // Hidden when there is no device model, when the channel is a replica, or when the
            // model has the NoRecording capability.
            PageViewModelInfos.Register(new PageViewModelInfo(PageViewType.ChannelInputs)
            {
                IsVisibleDelegate = () => DeviceModel != null && CsObject.ReplicationChannelId == 0 && !DeviceModel.Capabilities.HasFlag(DeviceModelCapabilities.NoRecording),
                IsLoadableDelegate = () => DeviceModel != null && CsObject.ReplicationChannelId == 0 && !DeviceModel.Capabilities.HasFlag(DeviceModelCapabilities.NoRecording)
            });

            // Same pattern as the inputs page, but gated on the NoTime capability instead of
            // NoRecording.
            PageViewModelInfos.Register(new PageViewModelInfo(PageViewType.ChannelOutputs)
            {
                IsVisibleDelegate = () => DeviceModel != null && CsObject.ReplicationChannelId == 0 && !DeviceModel.Capabilities.HasFlag(DeviceModelCapabilities.NoTime),
                IsLoadableDelegate = () => DeviceModel != null && CsObject.ReplicationChannelId == 0 && !DeviceModel.Capabilities.HasFlag(DeviceModelCapabilities.NoTime)
            });

            PageViewModelInfos.Register(new PageViewModelInfo(PageViewType.VideoOverlays)
            {
                IsVisibleDelegate = () => CsObject.ReplicationChannelId == 0
            });

            PageViewModelInfos.Register(new PageViewModelInfo(PageViewType.ChannelConfiguration)
            {
                IsVisibleDelegate = () => CsObject.ReplicationChannelId == 0
            });
            
            // A null DeviceModel counts as no capabilities (0), so this page stays visible unless
            // NoDewarp is set. The inputs and outputs pages do the opposite and hide when the
            // model is null.
            PageViewModelInfos.Register(new PageViewModelInfo(PageViewType.DewarpConfiguration)
            {
                IsVisibleDelegate = () => CsObject.ReplicationChannelId == 0 && ((DeviceModel?.Capabilities ?? 0) & DeviceModelCapabilities.NoDewarp) == 0
            });

            // Comparing with == true maps a null model or dictionary to false.
            PageViewModelInfos.Register(new PageViewModelInfo(PageViewType.VideoConfiguration)
            {
                IsVisibleDelegate = () => CsObject.ReplicationChannelId == 0 && DeviceModel?.DataDictionary?.ContainsKey(DeviceModelFeature.ChannelOnvif) == true,
                IsLoadableDelegate = () => CsObject.ReplicationChannelId == 0 && DeviceModel?.DataDictionary?.ContainsKey(DeviceModelFeature.ChannelOnvif) == true
            });

            // When the model also has ChannelCrossLink, GetTextDelegate returns the cross-link
            // resource string as the page text; otherwise it returns null.
            PageViewModelInfos.Register(new PageViewModelInfo(PageViewType.ChannelWebPageConfiguration)
            {
                IsVisibleDelegate = () => CsObject.ReplicationChannelId == 0 && DeviceModel?.DataDictionary?.ContainsKey(DeviceModelFeature.ChannelWebPage) == true,
                IsLoadableDelegate = () => CsObject.ReplicationChannelId == 0 && DeviceModel?.DataDictionary?.ContainsKey(DeviceModelFeature.ChannelWebPage) == true,
                GetTextDelegate = () =>DeviceModel?.DataDictionary?.ContainsKey(DeviceModelFeature.ChannelCrossLink) == true 
                    ? Garvanex.Shell.Properties.Resources.GarvanexObjectView_GetDefaultViewInfo_CrossLink_configuraton
                    : null
            });

            PageViewModelInfos.Register(new PageViewModelInfo(PageViewType.ChannelVncPageConfiguration)
            {
                IsVisibleDelegate = () => CsObject.ReplicationChannelId == 0 && DeviceModel?.DataDictionary?.ContainsKey(DeviceModelFeature.ChannelVnc) == true,
                IsLoadableDelegate = () => CsObject.ReplicationChannelId == 0 && DeviceModel?.DataDictionary?.ContainsKey(DeviceModelFeature.ChannelVnc) == true,
                GetTextDelegate = () =>DeviceModel?.DataDictionary?.ContainsKey(DeviceModelFeature.ChannelCrossLink) == true 
                    ? Garvanex.Shell.Properties.Resources.GarvanexObjectView_GetDefaultViewInfo_CrossLink_configuraton
                    : null
            });

            PageViewModelInfos.Register(new PageViewModelInfo(PageViewType.ChannelVideFileConfiguration)
            {
                IsVisibleDelegate = () => CsObject.ReplicationChannelId == 0 && DeviceModel?.DataDictionary?.ContainsKey(DeviceModelFeature.ChannelVideoFile) == true,
                IsLoadableDelegate = () => CsObject.ReplicationChannelId == 0 && DeviceModel?.DataDictionary?.ContainsKey(DeviceModelFeature.ChannelVideoFile) == true,
            });

            PageViewModelInfos.Register(new PageViewModelInfo(PageViewType.ChannelRtspConfiguration)
            {
                IsVisibleDelegate = () => CsObject.ReplicationChannelId == 0 && DeviceModel?.DataDictionary?.ContainsKey(DeviceModelFeature.ChannelRtsp) == true,
                IsLoadableDelegate = () => CsObject.ReplicationChannelId == 0 && DeviceModel?.DataDictionary?.ContainsKey(DeviceModelFeature.ChannelRtsp) == true
            });

            PageViewModelInfos.Register(new PageViewModelInfo(PageViewType.ChannelEdgeConfiguration)
            {
                IsVisibleDelegate = () => CsObject.ReplicationChannelId == 0 && DeviceModel?.DataDictionary?.ContainsKey(DeviceModelFeature.ChannelEdge) == true,
                IsLoadableDelegate = () => CsObject.ReplicationChannelId == 0 && DeviceModel?.DataDictionary?.ContainsKey(DeviceModelFeature.ChannelEdge) == true
            });

            PageViewModelInfos.Register(new PageViewModelInfo(PageViewType.ChannelEventsConfiguration)
            {
                IsVisibleDelegate = () => CsObject.ReplicationChannelId == 0 && DeviceModel?.DataDictionary?.ContainsKey(DeviceModelFeature.ChannelEvents) == true,
                IsLoadableDelegate = () => CsObject.ReplicationChannelId == 0 && DeviceModel?.DataDictionary?.ContainsKey(DeviceModelFeature.ChannelEvents) == true
            });

            // The handler pushes the channel's audio and I/O settings to its server after each
            // database update.
            this.DatabaseUpdated += ChannelViewModel_DatabaseUpdated;
        }

        /// <summary>
        /// Set only by UpdateChannelConfig. Each read resets it to null first, so it stays null
        /// until that read succeeds.
        /// </summary>
        public ChannelConfigurationDefinitions ChannelConfig { get; private set; }

        [NotifyPropertyChanged(false)]
        public Device Device { get; private set; }

        [NotifyPropertyChanged(false)]
        public DeviceModelWrapper DeviceModel { get; private set; }

        public VideoAnalyticsDetailViewModel VideoAnalyticsDetailViewModel
        {
            // The ?. gives null when no page info is registered or its view model is null. A view
            // model of another type makes the cast throw.
            get { return (VideoAnalyticsDetailViewModel)this.PageViewModelInfos.GetValueOrDefault(PageViewType.ChannelVcaConfiguration)?.ViewModel; }
        }

        public VideoOverlaysViewModel VideoOverlaysViewModel
        {
            get { return (VideoOverlaysViewModel)this.PageViewModelInfos.GetValueOrDefault(PageViewType.VideoOverlays)?.ViewModel; }
        }

        /// <summary>
        /// Raised from Load with the running read task and the cancellation token, so listeners can
        /// await the definitions.
        /// </summary>
        public event EventHandler<TaskEventArgs<ChannelConfigurationDefinitions>> ConfigurationReadTaskStarted;

        /// <summary>
        /// Returns null when pending changes could not be applied. Otherwise it returns an edit
        /// action for the parent device if its Id is positive, or a no-related-object action.
        /// </summary>
        public override IList<UserAction> GetRelatedItemsActions()
        {
            if (!EnsureChangesApplied())
            {
                return null;
            }

            if (Device.Id > 0)
            {
                return new List<UserAction> { CreateEditRelatedObjectAction(Device) };
            }

            return new List<UserAction> { CreateNoRelatedObjectAction() };
        }

        /// <summary>
        /// Raises RecordingConfigurationChanging with the caller's arguments; subclasses may
        /// override it.
        /// </summary>
        public virtual void OnRecordingConfigurationChanging(ResourceChangingEventArgs e)
        {
            this.RecordingConfigurationChanging?.Invoke(this, e);
        }

        public event EventHandler<ResourceChangingEventArgs> RecordingConfigurationChanging;

        protected override void BeginSave(DeviceChannel resource, UpdateRequest request)
        {
            // A fresh map for each save, so entries from an earlier save are not carried over.
            _configuration = new Dictionary<string, object>();
        }

        protected override void FillObjectRequestEx(ObjectRequestEx request)
        {
            base.FillObjectRequestEx(request);

            // Asks the load request to also return the channel's configuration objects.
            request.ObjectTypes.Add(CSObjectTypes.DeviceChannelConfiguration);
        }

        protected override void FinalizeSave(DeviceChannel resource, UpdateRequest updateRequest)
        {
            // An empty or null map leaves ConfigurationData null rather than holding a serialized
            // empty map.
            resource.ConfigurationData = _configuration != null && _configuration.Any()
                ? VMSManagedDevices.Serialization.ConfigSerializer.Default.Serialize(_configuration)
                : null;
        }

        protected override void Load(DeviceChannel resource, ObjectResult response)
        {
            // The parent device is looked up in the session cache by ParentId. The result of
            // CloneEx is what gets added to Objects.
            Device device = Globals.CurrentSession.DataReader.Cache.GetItemOrDefault<Device>(resource.ParentId);
            if (device != null)
            {
                device = device.CloneEx();
                this.Objects.Add(device);
            }

            // Falls back to a new Device so Device is never null for GetRelatedItemsActions.
            this.Device = device ?? new Device();

            DeviceModel = resource.GetDeviceModel();

            // Related items are hidden for a resource that is still new.
            ShowRelatedItems = resource.IsNew() == false;

            // The read is started but not awaited, so Load continues while the definitions are
            // fetched.
            _task = UpdateChannelConfig(CancellationToken);
            OnConfigurationReadTaskStarted(new TaskEventArgs<ChannelConfigurationDefinitions>(_task, CancellationToken));

            base.Update();
        }

        protected virtual void OnConfigurationReadTaskStarted(TaskEventArgs<ChannelConfigurationDefinitions> e)
        {
            this.ConfigurationReadTaskStarted?.Invoke(this, e);
        }

        /// <summary>
        /// Pages that do not implement IConfigurationMapUpdater are skipped by the as cast.
        /// </summary>
        protected override void OnSavePage(ICscPageViewModel page, DeviceChannel resource, UpdateRequest updateRequest)
        {
            (page as IConfigurationMapUpdater)?.Update(_configuration);
        }

        /// <summary>
        /// Declared async void, so any exception is caught and discarded below. It returns at once
        /// when the channel has no server (ServerId 0).
        /// </summary>
        private async void ChannelViewModel_DatabaseUpdated(object sender, DatabaseUpdatedEventArgs e)
        {
            if (CsObject.ServerId == 0)
            {
                return;
            }

            try
            {
                var audio1 = CsObject.GetAudioInput();
                var inputs1 = CsObject.GetDigitalInputs();
                // device2 is the device held in Objects, which Load added.
                var device2 = Objects.OfType<Device>().FirstOrDefault();
                var outputs2 = device2?.GetDigitalOutputs();

                var audio2 = CsObjectClone.GetAudioInput();

                var inputs2 = CsObjectClone.GetDigitalInputs();

                // device1 is the first Device edited in this update request, if there is one.
                var device1 = e.UpdateRequest.UpdateRequestObjects
                    .Where(x => x.OperationType == RequestOperationType.Edit)
                    .Select(x => x.CSObject)
                    .OfType<Device>()
                    .FirstOrDefault();

                // The edited device's outputs are used only when it is the same resource as
                // device2. Otherwise outputs2 is used, so the comparison below compares that list
                // with itself.
                var outputs1 = device1 != null && ResourceEqualityComparer.Default.Equals(device2, device1)
                    ? device1.GetDigitalOutputs()
                    : outputs2;

                // Each part that compares equal between CsObject and CsObjectClone is passed as
                // null to SetChannelConfiguration.
                if (ServerModelHelpers.Comparer.Equals(audio2, audio1))
                {
                    audio1 = null;
                }

                if (ServerModelHelpers.Comparer.Equals(inputs2, inputs1))
                {
                    inputs1 = null;
                }

                if (ServerModelHelpers.Comparer.Equals(outputs2, outputs1))
                {
                    outputs1 = null;
                }

                // The Id is captured in a local before the lambda, so the call uses the value read
                // at this point.
                var id = CsObject.Id;

                await CsObject.ServerId.ExecuteAsync(x => x.SetChannelConfiguration(id, audio1, inputs1, outputs1));
            }
            catch
            {
            }
        }

        /// <summary>
        /// Connects to the channel's server, retrying until it succeeds or is cancelled, then
        /// requests the definitions with flags fitted to the device model, retrying on failure.
        /// Every failure is swallowed, so callers get the definitions or whatever ChannelConfig
        /// holds.
        /// </summary>
        private async Task<ChannelConfigurationDefinitions> UpdateChannelConfig(CancellationToken cancellationToken)
        {
            try
            {
                ChannelConfig = null;

                // A channel with no server or one that is disabled gets no definitions.
                if (CsObject.ServerId == 0 || !CsObject.IsEnabled)
                {
                    return null;
                }

                var connection = await Globals.GetConnectionAsync(CsObject.ServerId);
                // UseRef keeps a reference on the connection for the rest of the read.
                using (connection.UseRef())
                {
                    // Connection retries wait 1 second at first, growing by steps up to 5 seconds.
                    var autoRetry = new AutoIncrementalStep(TimeSpan.FromSeconds(1), TimeSpan.FromSeconds(5));
                    while (!cancellationToken.IsCancellationRequested)
                    {
                        try
                        {
                            await connection.EnsureConnectionAsync(cancellationToken);
                            break;
                        }
                        catch
                        {
                        }

                        // The wait uses the current step; Increment then lengthens the next one.
                        await Task.Delay(autoRetry.Step, cancellationToken).WaitCompleteAsync();
                        autoRetry.Increment();
                    }

                    // Definition requests retry faster, between 100 and 500 milliseconds. If the
                    // first loop ended through cancellation, this loop does not run.
                    var autoIncStep = new AutoIncrementalStep(TimeSpan.FromMilliseconds(100), TimeSpan.FromMilliseconds(500));
                    while (!cancellationToken.IsCancellationRequested)
                    {
                        try
                        {
                            // Starts with all six definition groups; capabilities then clear the
                            // ones that do not apply.
                            var flags = ChannelConfigurationDefinitions.DefinitionFlags.RetentionPolicies | ChannelConfigurationDefinitions.DefinitionFlags.RecordingConfiguration | ChannelConfigurationDefinitions.DefinitionFlags.NtpServers | ChannelConfigurationDefinitions.DefinitionFlags.TimezoneHandling | ChannelConfigurationDefinitions.DefinitionFlags.RecordingModes | ChannelConfigurationDefinitions.DefinitionFlags.RecordingDaysToKeep;

                            // Example: a model with both NoTime and NoRecording leaves only
                            // RetentionPolicies and RecordingModes in the request.
                            if (this.DeviceModel?.Capabilities.HasFlag(DeviceModelCapabilities.NoTime) == true)
                            {
                                EnumHelpers.SetFlag(ref flags, ChannelConfigurationDefinitions.DefinitionFlags.NtpServers, false);
                                EnumHelpers.SetFlag(ref flags, ChannelConfigurationDefinitions.DefinitionFlags.TimezoneHandling, false);
                            }

                            if (this.DeviceModel?.Capabilities.HasFlag(DeviceModelCapabilities.NoRecording) == true)
                            {
                                EnumHelpers.SetFlag(ref flags, ChannelConfigurationDefinitions.DefinitionFlags.RecordingConfiguration, false);
                                EnumHelpers.SetFlag(ref flags, ChannelConfigurationDefinitions.DefinitionFlags.RecordingDaysToKeep, false);
                            }

                            // On success the result is stored in ChannelConfig and returned. Any
                            // exception falls to the empty catch and is retried after the delay.
                            return ChannelConfig = await connection.DataManager.DoAsync(x => x.GetChannelConfigurationDefinitions(CsObject.Id, flags), cancellationToken);
                        }
                        catch
                        {
                        }

                        await Task.Delay(autoIncStep.Step, cancellationToken).WaitCompleteAsync();
                        autoIncStep.Increment();
                    }
                }

                // Reached when cancellation ends the loops; it returns whatever ChannelConfig
                // holds.
                return ChannelConfig;
            }
            catch
            {
                // Catches failures outside the retry loops, such as from GetConnectionAsync, and
                // returns the current ChannelConfig.
                return ChannelConfig;
            }
        }
    }
}
