/*
 * Wraps one channel view model as a row in the bulk-edit channels grid, exposing its settings as
 * read-only properties computed from the wrapped channel. The constructor sets up change tracking
 * over the properties marked for it, then subscribes to the channel's events. A ChangesReset
 * raised by the channel clears this row's tracked changes, and a StateChanged triggers Update.
 * Attach and Detach add and remove these same two subscriptions, so they are meant to be called in
 * pairs.
 */
using System;
using CentralServer;
using Csc.Data;
using Csc.Infrastructure.Bindings;
using Garvanex.Shell.Views.BulkEdit.MultipleChannel.Pages.MotionDetector;
using Csc.Views.Grids;
using VMSManagedDevices.Serialization.Data;

namespace Garvanex.Shell.Views.BulkEdit.MultipleChannel.Grids
{
    public class ChannelsGridItem : ChangeableViewModel, IValidatableGridItem
    {
        /// <summary>
        /// Change tracking is initialized before Attach, so any ChangesReset or StateChanged raised
        /// by the channel reaches a row whose tracking is already set up. Attach is called here, so
        /// a further Attach without a Detach would subscribe the handlers twice, and each event
        /// would then run them twice.
        /// </summary>
        public ChannelsGridItem(ChannelViewModel channelViewModel)
            : base(false)
        {
            RaiseEmptyPropertyChanged = false;

            ChannelViewModel = channelViewModel;
            // Computed once from the Channel resource type and not from the wrapped channel, so
            // every row shows the same image type.
            ImageType = ServerDataExtensions.GetImageType(ResourceType.Channel);
            InitializeTrackChanges();
            Attach();
        }

        #region Imported properties from ChannelViewModel
        /// <summary>
        /// Every property below reads from this instance on each access, so the row holds no copy
        /// of the channel's settings.
        /// </summary>
        public ChannelViewModel ChannelViewModel { get; }
        [TrackChanges]
        [NotifyPropertyChanged(false)]
        public int? DeviceId => ChannelViewModel.DeviceId == 0 ? null : (int?)ChannelViewModel.DeviceId;
        [TrackChanges]
        [NotifyPropertyChanged(false)]
        public int? EdgeStreamRecordingGroupId => ChannelViewModel.EdgeStreamRecordingGroupId == 0 ? null : (int?)ChannelViewModel.EdgeStreamRecordingGroupId;
        [TrackChanges]
        [NotifyPropertyChanged(false)]
        public int EdgeStreamStorageId => ChannelViewModel.EdgeStreamStorageId;
        [NotifyPropertyChanged(false)]
        public bool HasVideoConfiguration => ChannelViewModel.HasVideoConfiguration;
        [NotifyPropertyChanged(false)]
        public ImageType ImageType { get; }
        [NotifyPropertyChanged(false)]
        public bool IsConfigurationLoaded => ChannelViewModel.IsConfigurationLoaded;
        [NotifyPropertyChanged(false)]
        public bool IsLoading => ChannelViewModel.IsLoading;
        [TrackChanges]
        [NotifyPropertyChanged(false)]
        public int MainStorageId => ChannelViewModel.MainStorageId;
        [TrackChanges]
        [NotifyPropertyChanged(false)]
        public float? MainstreamBitrateLimit => ChannelViewModel.MainstreamBitrateLimit;
        [TrackChanges]
        [NotifyPropertyChanged(false)]
        public BitrateMode? MainstreamBitrateMode => ChannelViewModel.MainstreamBitrateMode;
        [TrackChanges]
        [NotifyPropertyChanged(false)]
        public float? MainstreamFrameRateLimit => ChannelViewModel.MainstreamFrameRateLimit;
        [TrackChanges]
        [NotifyPropertyChanged(false)]
        public float? MainstreamGovLength => ChannelViewModel.MainstreamGovLength;
        [TrackChanges]
        [NotifyPropertyChanged(false)]
        public float? MainstreamNormalizedQuality => ChannelViewModel.MainstreamNormalizedQuality;
        [TrackChanges]
        [NotifyPropertyChanged(false)]
        public string MainstreamProfile => ChannelViewModel.MainstreamProfile;
        [TrackChanges]
        [NotifyPropertyChanged(false)]
        public Resolution? MainstreamResolution => ChannelViewModel.MainstreamResolution;
        [TrackChanges]
        [NotifyPropertyChanged(false)]
        public VideoEncoding? MainstreamVideoEncoding => ChannelViewModel.MainstreamVideoEncoding;
        [TrackChanges]
        [NotifyPropertyChanged(false)]
        public int MdMinimalFrameInterval => ChannelViewModel.MdMinimalFrameInterval;
        /// <summary>
        /// Returns the motion detector update mode when the channel's raw mode can be converted to
        /// one. Otherwise it returns the raw value. The return type is Enum so that either kind of
        /// value fits.
        /// </summary>
        [TrackChanges]
        [NotifyPropertyChanged(false)]
        public Enum MdMode
        {
            get
            {
                if (!MotionDetectorUpdateModeHelper.TryConvertToMotionDetectorUpdateMode(ChannelViewModel.MdMode, out var updateMode))
                {
                    return ChannelViewModel.MdMode;
                }

                return updateMode;
            }
        }
        [TrackChanges]
        [NotifyPropertyChanged(false)]
        public int MdSensitivity => ChannelViewModel.MdSensitivity;
        [TrackChanges]
        [NotifyPropertyChanged(false)]
        public bool MdUseLowResolutionStream => ChannelViewModel.MdUseLowResolutionStream;
        [TrackChanges]
        [NotifyPropertyChanged(false)]
        public int? FolderId => ChannelViewModel.FolderId == 0 ? null : (int?)ChannelViewModel.FolderId;
        [TrackChanges]
        [NotifyPropertyChanged(false)]
        public int? RecordingGroupId => ChannelViewModel.RecordingGroupId == 0 ? null : (int?)ChannelViewModel.RecordingGroupId;
        [TrackChanges]
        [NotifyPropertyChanged(false)]
        public int? ServerId => ChannelViewModel.ServerId == 0 ? null : (int?)ChannelViewModel.ServerId;
        [TrackChanges]
        [NotifyPropertyChanged(false)]
        public float? SubstreamBitrateLimit => ChannelViewModel.SubstreamBitrateLimit;
        [TrackChanges]
        [NotifyPropertyChanged(false)]
        public BitrateMode? SubstreamBitrateMode => ChannelViewModel.SubstreamBitrateMode;
        [TrackChanges]
        [NotifyPropertyChanged(false)]
        public float? SubstreamFrameRateLimit => ChannelViewModel.SubstreamFrameRateLimit;
        [TrackChanges]
        [NotifyPropertyChanged(false)]
        public float? SubstreamGovLength => ChannelViewModel.SubstreamGovLength;
        [TrackChanges]
        [NotifyPropertyChanged(false)]
        public float? SubstreamNormalizedQuality => ChannelViewModel.SubstreamNormalizedQuality;
        [TrackChanges]
        [NotifyPropertyChanged(false)]
        public string SubstreamProfile => ChannelViewModel.SubstreamProfile;
        [TrackChanges]
        [NotifyPropertyChanged(false)]
        public int? SubstreamRecordingGroupId => ChannelViewModel.SubstreamRecordingGroupId == 0 ? null : (int?)ChannelViewModel.SubstreamRecordingGroupId;
        [TrackChanges]
        [NotifyPropertyChanged(false)]
        public Resolution? SubstreamResolution => ChannelViewModel.SubstreamResolution;
        [TrackChanges]
        [NotifyPropertyChanged(false)]
        public int SubStreamStorageId => ChannelViewModel.SubStreamStorageId;
        /// <summary>
        /// Passed through unchanged. Unlike the id properties above, it has no zero-to-null
        /// mapping.
        /// </summary>
        [TrackChanges]
        [NotifyPropertyChanged(false)]
        public RecordingStreamTypes SubStreamStorageStreamTypes => ChannelViewModel.SubStreamStorageStreamTypes;
        [TrackChanges]
        [NotifyPropertyChanged(false)]
        public VideoEncoding? SubstreamVideoEncoding => ChannelViewModel.SubstreamVideoEncoding;
        [TrackChanges]
        [NotifyPropertyChanged(false)]
        public string Title => ChannelViewModel.Title;
        [TrackChanges]
        [NotifyPropertyChanged(false)]
        public int? VideoLostTime => ChannelViewModel.VideoLostTime;
        #endregion Imported properties from ChannelViewModel

        /// <summary>
        /// The cast is needed because StateChanged is reached through CommandViewModel. It throws
        /// InvalidCastException if the channel is not one. While the row is attached, the channel's
        /// events hold delegates to it, so the row stays reachable for as long as the channel is.
        /// </summary>
        public void Attach()
        {
            ChannelViewModel.ChangesReset += ChannelViewModel_ChangesReset;
            ((CommandViewModel)ChannelViewModel).StateChanged += channel_StateChanged;
        }

        /// <summary>
        /// Removes one subscription of each handler, undoing one Attach.
        /// </summary>
        public void Detach()
        {
            ChannelViewModel.ChangesReset -= ChannelViewModel_ChangesReset;
            ((CommandViewModel)ChannelViewModel).StateChanged -= channel_StateChanged;
        }

        #region Handling ChannelViewModel events
        /// <summary>
        /// Any state change on the channel calls Update on this row.
        /// </summary>
        private void channel_StateChanged(object sender, EventArgs e)
        {
            Update();
        }
        #endregion Handling ChannelViewModel events

        /// <summary>
        /// Mirrors a reset on the channel, so this row's tracked changes are cleared whenever the
        /// channel's are.
        /// </summary>
        private void ChannelViewModel_ChangesReset(object sender, EventArgs e)
        {
            ResetChanges();
        }
    }
}
