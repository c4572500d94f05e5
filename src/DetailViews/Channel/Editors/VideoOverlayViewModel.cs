/*
 * Holds the state behind a video overlay editing dialog: the device channel, its video source, the
 * overlay data and the list of overlay item types. ApplyChanges runs an optional apply delegate
 * from the caller and clears the change state only if that delegate succeeds.
 * VideoOverlayWrappedViewModel hosts the model in a dialog with a caption and an icon.
 */
using System;
using System.Collections.Generic;
using Csc.D2D.VideoOverlay;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Csc.Infrastructure.Ui;
using Garvanex.Shell.Helpers.Rendering;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.DetailViews.Channel.Editors
{
    public class VideoOverlayViewModel : ChangeableViewModel, IApplyChanges
    {
        private readonly Func<bool> _applyDelegate;
        private readonly CentralServer.DeviceChannel _resource;
        private VideoOverlayData _videoOverlayData;

        public CentralServer.DeviceChannel DeviceChannel
        {
            get { return _resource; }
        }

        public VideoOverlayViewModel(CentralServer.DeviceChannel resource, VideoSource videoSource, Func<bool> applyDelegate, Func<bool> getChangedDelegate)
        {
            _resource = resource;

            AllowMaintanAspectRatioChange = true;
            // Without a delegate, nothing extra is registered for change tracking.
            if (getChangedDelegate != null)
                RegisterGetIsChangedDelegate(getChangedDelegate);

            VideoSource = videoSource;
            // Starts empty; the list has no public setter, so items are added to this same
            // instance.
            VideoOverlayItemTypes = new List<VideoOverlayItemType>();
            _applyDelegate = applyDelegate;
        }

        public bool AllowMaintanAspectRatioChange { get; set; }

        public VideoOverlayData VideoOverlayData
        {
            get { return _videoOverlayData; }
            set { SetProperty2(ref _videoOverlayData, value, "VideoOverlayData"); }
        }

        public IList<VideoOverlayItemType> VideoOverlayItemTypes { get; private set; }

        public VideoSource VideoSource { get; private set; }

        public bool ApplyChanges()
        {
            // A false result stops here and keeps the changed state; with no delegate, the changes
            // are simply reset.
            if (_applyDelegate != null && !_applyDelegate.Invoke())
                return false;

            ResetChanges();
            UpdateState();
            return true;
        }
    }

    public class VideoOverlayWrappedViewModel : WrappedDialogViewModel<VideoOverlayViewModel>
    {
        public VideoOverlayWrappedViewModel(VideoOverlayViewModel viewModel) : base(viewModel)
        {
            Caption = Resources.VideoOverlayViewModel_Caption;
        }

        public override System.Drawing.Bitmap IconBitmap
        {
            get { return Images.icon_16_channels; }
        }
    }
}
