/*
 * Edits a device channel's dewarp (fisheye) settings. Load reads the channel's dewarp
 * configuration into a working copy and fills the Panamorph lens list. The property setters write
 * into that copy, and Save writes it back to the channel. The fisheye command opens an overlay
 * dialog over live video. The dialog's apply, reset and is-changed callbacks convert between the
 * single fisheye overlay item and a DewarpConfig. DataOverlayViewModel is set only while that
 * dialog is open.
 */
namespace Garvanex.Shell.Views.DetailViews.Channel
{
    #region Using directives

    using Garvanex.Shell.Views.DetailViews.Channel.Editors;
    using CentralServer;
    using Csc.Data;
    using Csc.D2D;
    using Csc.D2D.VideoOverlay;
    using Csc.Infrastructure.Bindings;
    using Csc.Infrastructure.Bindings.Commands;
    using Csc.Infrastructure.Utililities;
    using Garvanex.Shell.Helpers.Rendering;
    using Garvanex.Shell.Views.Common;
    using Images = Garvanex.Shell.Images;
    using System.ComponentModel;
    using System.Linq;
    using System.Windows;
    using System.Windows.Forms;

    #endregion Using directives

    public class DewarpConfigurationViewModel : GarvanexPageViewModel, ICSObjectPageViewModel
    {
        public DewarpConfigurationViewModel()
        {
            // CanExecute always returns true, so the command is never disabled.
            ShowFisheyeConfigurationCommand = new HardCommand(ExecuteShowFisheyeConfigurationCommand, CanExecuteShowFisheyeConfigurationCommand);
        }

        public DataOverlayViewModel DataOverlayViewModel
        {
            get { return _dataOverlayViewModel; }
            set
            {
                // Update runs only when SetSubmodel returns true. This includes clearing the
                // submodel to null after the dialog closes.
                if (SetSubmodel(ref _dataOverlayViewModel, value, nameof(DataOverlayViewModel)))
                    Update();
            }
        }

        /// <summary>
        ///   Gets or sets the dewarp lens type.
        /// </summary>
        /// <value>
        ///   The dewarp lens type.
        /// </value>
        [TrackChanges]
        public DewarpTypes DewarpType
        {
            get
            {
                return _dewarpConfig.Type;
            }
            set
            {
                // The getter and setter lambdas target the working copy. Edits stay local until
                // Save passes that copy to the channel.
                SetProperty2(() => _dewarpConfig.Type, x => _dewarpConfig.Type = x, value, nameof(DewarpType));
            }
        }

        /// <summary>
        ///   Gets or sets the type of the lens.
        /// </summary>
        /// <value>
        ///   The type of the lens.
        /// </value>
        [TrackChanges]
        public int LensType
        {
            get
            {
                return _dewarpConfig.LensType;
            }
            set
            {
                SetProperty2(() => _dewarpConfig.LensType, x => _dewarpConfig.LensType = x, value, nameof(LensType));
            }
        }

        /// <summary>
        ///   Gets the Panamorph lens list.
        /// </summary>
        /// <value>
        ///   The Panamorph lens list.
        /// </value>
        public readonly BindingList<ILookupEntry> PanamorphLensList = new BindingList<ILookupEntry>();

        /// <summary>
        ///   Gets or sets the type of the mount.
        /// </summary>
        /// <value>
        ///   The type of the mount.
        /// </value>
        [TrackChanges]
        public MountTypes MountType
        {
            get
            {
                return _dewarpConfig.MountType;
            }
            set
            {
                SetProperty2(() => _dewarpConfig.MountType, x => _dewarpConfig.MountType = x, value, nameof(MountType));
            }
        }

        /// <summary>
        ///   Gets the show fisheye configuration command.
        /// </summary>
        /// <value>
        ///   The show fisheye configuration command.
        /// </value>
        public ICommand ShowFisheyeConfigurationCommand { get; private set; }

        public string Title
        {
            get { return _title; }
            set { SetProperty2(ref _title, value, nameof(Title)); }
        }

        /// <summary>
        /// The resource is cast to DeviceChannel, so any other ICSObject throws here. A null lens
        /// list leaves PanamorphLensList empty rather than failing.
        /// </summary>
        public void Load(ICSObject resource, ObjectResult response)
        {
            _resource = (DeviceChannel)resource;
            _dewarpConfig = _resource.GetDewarpConfig();

            var lensList = Globals.CurrentSession.DataManager.Do(x => x.GetLensList(DewarpTypes.Panamorph));
            // The clear and refill both run inside the suspension scope, which ends after the last
            // Add.
            using (PanamorphLensList.SuspendListChangedEvents(true))
            {
                PanamorphLensList.Clear();
                if (lensList != null)
                    foreach (var pair in lensList)
                        PanamorphLensList.Add(new LookupEntry<int>(pair.Id, pair.Title));
            }
            // This runs after the working copy and lens list are filled, so the loaded values
            // become the change-tracking baseline.
            ResetChanges();
            UpdateState();
        }

        public void Save(ICSObject resource, DetailViews.UpdateRequest request)
        {
            ((DeviceChannel)resource).SetDewarpConfig(_dewarpConfig);
        }

        /// <summary>
        /// Returns false when no dialog is open. It applies the overlay's current fisheye values to
        /// the config from one GetDewarpConfig call and compares the result with a second call. For
        /// example, moving the center from (0.5,0.5) to (0.4,0.5) makes the positions differ, so it
        /// returns true.
        /// </summary>
        private bool GetIsChangedDelegate()
        {
            if (DataOverlayViewModel == null) 
                return false;

            // this is a special delegate here, we need to compare mid results of camera live
            var dewarp = _resource.GetDewarpConfig();
            UpdateDewarpConfigConfig(DataOverlayViewModel.VideoOverlayData, dewarp);

            return !EqualityComparer.Default.Compare(_resource.GetDewarpConfig(), dewarp);
        }

        /// <summary>
        /// Copies the overlay into the working copy before asking the parent to apply. Returns
        /// false when there is no parent or the parent's apply fails.
        /// </summary>
        private bool ApplyDelegate()
        {
            UpdateDewarpConfigConfig(DataOverlayViewModel.VideoOverlayData, _dewarpConfig);
            UpdateState();

            return ParentViewModel != null && ParentViewModel.ApplyChanges(true);
        }

        private bool CanExecuteShowFisheyeConfigurationCommand()
        {
            return true;
        }

        private void ExecuteShowFisheyeConfigurationCommand()
        {
            // The overlay below starts from the channel's stored config, not the working copy. So
            // pending edits must be applied first, or the user cancels and nothing opens.
            if (IsChanged)
            {
                if (DialogUtils.ShowApplyChanges() != DialogResult.Yes) return;
                if (!ParentViewModel.ApplyChanges(true)) return;
            }

            if (!Utils.ValidateVideoRenderer()) return;

            using (var videoSource = new VideoSource())
            {
                var args = Globals.CurrentSession.Connection.GetConnectionArgs();
                var result = videoSource.Connect(_resource.Id, Clt.SubstreamMode.Primary, args);
                // A failed connection only shows a warning. The dialog still opens with the
                // overlay.
                if (result != 0)
                    DialogUtils.ShowWarning(CSException.GetErrorMessage(result));

                var view = new DataOverlayView();
                // The view is created first because the reset callback captures it.
                DataOverlayViewModel = new DataOverlayViewModel(videoSource, ApplyDelegate, () => ResetToDefaultsDelegate(view), GetIsChangedDelegate)
                {
                    VideoOverlayData = GetVideoOverlayData(_resource.GetDewarpConfig()),
                    AllowMaintanAspectRatioChange = false
                };
                view.ViewModel = new DataOverlayWrappedViewModel(DataOverlayViewModel)
                    {
                        Caption = Properties.Resources.FisheyeConfigurationDialogViewModel_Caption,
                        IconBitmap = Images.icon_16_dewarp
                    };
                try
                {
                    DialogUtils.ShowDialogView(view);
                }
                finally
                {
                    // Clearing the submodel makes GetIsChangedDelegate return false again. The
                    // using block then disposes the video source.
                    DataOverlayViewModel = null;
                }
            }
        }

        /// <summary>
        /// Position.X and Position.Y become the fisheye's relative center, and Position.Width
        /// becomes its relative diameter. The mount type comes from the MountType property, not
        /// from config. Example: X=0.5, Y=0.5, Width=0.8 gives center (0.5,0.5) and diameter 0.8.
        /// </summary>
        private VideoOverlayData GetVideoOverlayData(DewarpConfig config)
        {
            var videoData = new VideoOverlayData();
            var items = videoData.Items;

            var fisheye = new GarvanexFisheye
            {
                SceneData = videoData,
                RelativeDiameter = (float)config.Position.Width,
                RelativeCenter = new SharpDX.Vector2((float)config.Position.X, (float)config.Position.Y),
                MountType = MountType
            };
            items.Add(fisheye);
            return videoData;
        }

        /// <summary>
        /// Only the position and diameter are reset to a new DewarpConfig's defaults; the mount
        /// type stays as it is. Everything runs while the controller is locked. Nothing is reset if
        /// the overlay has no fisheye item.
        /// </summary>
        private void ResetToDefaultsDelegate(DataOverlayView view)
        {
            using (view.Controller.Lock())
            {
                view.Controller.RequestUpdate();
                var fisheye = DataOverlayViewModel.VideoOverlayData.Items.OfType<GarvanexFisheye>().FirstOrDefault();
                if (fisheye == null) return;

                var defaultConfig = new DewarpConfig();
                fisheye.Initialize(new SharpDX.Vector2((float)defaultConfig.Position.X, (float)defaultConfig.Position.Y), (float)defaultConfig.Position.Width);
                view.Controller.EnsureSelection();
            }
        }

        /// <summary>
        /// Inverse of GetVideoOverlayData. If there is no fisheye item, config is left unchanged.
        /// Example: center (0.4,0.6) and diameter 0.7 give Rect(0.4, 0.6, 0.7, 0.7). The rect's X
        /// and Y hold the center, and its width and height both hold the diameter.
        /// </summary>
        private void UpdateDewarpConfigConfig(VideoOverlayData data, DewarpConfig config)
        {
            var fisheye = data.Items.OfType<GarvanexFisheye>().FirstOrDefault();
            if (fisheye == null) return;

            config.Position = new Rect(
                new Point(fisheye.RelativeCenter.X, fisheye.RelativeCenter.Y),
                new Size(fisheye.RelativeDiameter, fisheye.RelativeDiameter));
            config.MountType = fisheye.MountType;
        }

        private Editors.DataOverlayViewModel _dataOverlayViewModel;
        private DeviceChannel _resource;
        [TrackChanges]
        private string _title;
        /// <summary>
        /// Initialized so the property getters work before Load assigns the channel's config.
        /// </summary>
        private DewarpConfig _dewarpConfig = new DewarpConfig();
    }
}
