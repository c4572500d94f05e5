/*
 * Dialog model for the overlay editor. Applying, resetting and change detection are passed in as
 * delegates by the caller, so the model itself holds only the video source, the overlay data and
 * the aspect-ratio flag.
 */
using System;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Garvanex.Shell.Helpers.Rendering;
using Csc.D2D.VideoOverlay;

namespace Garvanex.Shell.Views.DetailViews.Channel.Editors
{
    using Action = System.Action;

    public class DataOverlayViewModel : ChangeableViewModel, IApplyChanges
    {
        private readonly Func<bool> _applyDelegate;
        private readonly Action _resetToDefaultsDelagate;
        private VideoOverlayData _videoOverlayData;

        public DataOverlayViewModel(VideoSource videoSource, Func<bool> applyDelegate, Action resetToDefaultsDelagate, Func<bool> getChangedDelegate)
        {
            AllowMaintanAspectRatioChange = true;
            ResetToDefaultCommand = new HardCommand(ExecuteResetToDefaultCommand);
            // The change state is read through the caller's delegate rather than tracked here.
            RegisterGetIsChangedDelegate(getChangedDelegate);
            VideoSource = videoSource;
            _applyDelegate = applyDelegate;
            _resetToDefaultsDelagate = resetToDefaultsDelagate;
        }

        public bool AllowMaintanAspectRatioChange { get; set; }

        public ICommand ResetToDefaultCommand { get; }

        public VideoOverlayData VideoOverlayData
        {
            get
            {
                return _videoOverlayData;
            }
            set
            {
                SetProperty2(ref _videoOverlayData, value, nameof(VideoOverlayData));
            }
        }

        public VideoSource VideoSource { get; private set; }

        /// <summary>
        /// If the apply delegate returns false, change tracking is left as it was and false is
        /// returned; otherwise changes are reset and the state refreshed.
        /// </summary>
        public bool ApplyChanges()
        {
            if (!_applyDelegate())
                return false;
            ResetChanges();
            UpdateState();
            return true;
        }

        private void ExecuteResetToDefaultCommand()
        {
            _resetToDefaultsDelagate();
        }
    }

    public class DataOverlayWrappedViewModel : WrappedDialogViewModel<DataOverlayViewModel>
    {
        public DataOverlayWrappedViewModel(DataOverlayViewModel viewModel) : base(viewModel)
        {

        }
    }
}
