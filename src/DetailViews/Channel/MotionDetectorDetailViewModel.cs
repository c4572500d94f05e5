/*
 * Edits a device channel's motion-detection settings: mode, minimal frame interval, sensitivity,
 * low-resolution stream use and a motion grid. Load copies the channel's values into private
 * fields, fills the list of modes the device model supports, and marks that state as unchanged.
 * Save writes the fields back only when something changed. The grid is edited in a dialog fed by a
 * live video source, and its apply callback turns the dialog's cell data back into a motion grid
 * and applies the parent's changes.
 */
using CentralServer;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Extensions;
using Garvanex.Shell.Helpers;
using Csc.D2D;
using Csc.Infrastructure.Utililities;
using Csc.D2D.ExclusionGrid;
using Garvanex.Shell.Helpers.Rendering;
using Csc.Infrastructure.Bindings.Commands;
using SharpDX;
using Clt;

namespace Garvanex.Shell.Views.DetailViews.Channel
{
    public partial class MotionDetectorDetailViewModel : GarvanexPageViewModel, ICSObjectPageViewModel
    {
        #region Fields

        private int _interval;
        private bool _isUseLowResolutionStream;
        private MotionDetectorModes _mode;
        [TrackChanges]
        private MotionGrid _motionGrid;
        /// <summary>
        /// The channel passed to Load; the grid dialog connects video by its Id, so Load must run
        /// before that command.
        /// </summary>
        private ICSObject _resource;
        private int _sensitivity;

        #endregion

        #region Constructors

        public MotionDetectorDetailViewModel()
        {
            ShowMotionExclusionGridCommand = new HardCommand(ExecuteShowMotionExclusionGridCommand, CanExecuteShowMotionExclusionGridCommand);
        }

        #endregion


        #region Properties

        /// <summary>
        /// The modes offered for selection, rebuilt on each Load from the device model's
        /// capabilities.
        /// </summary>
        public BindingList<ILookupEntry> ApplicableModes { get; } = new BindingList<ILookupEntry>();

        [NotifyPropertyChanged(false)]
        public bool IsSensitivityApplicable => (Mode == MotionDetectorModes.ModeMotion2) || (Mode == MotionDetectorModes.ModeMotion);

        public ICommand ShowMotionExclusionGridCommand { get; }

        [TrackChanges]
        [NotifyPropertyChanged(false)]
        public MotionDetectorModes Mode
        {
            get { return _mode; }
            set
            {
                // The interval is reset to the new mode's default only when the mode actually
                // changes; assigning the same mode keeps a user-edited interval.
                if (SetField(ref _mode, value))
                    Interval = _mode.GetDefaultMDMinimalFrameInterval();
            }
        }

        [TrackChanges]
        [NotifyPropertyChanged(false)]
        public int Interval
        {
            get { return _interval; }
            set { SetField(ref _interval, value); }
        }

        [TrackChanges]
        [NotifyPropertyChanged(false)]
        public int Sensitivity
        {
            get { return _sensitivity; }
            set { SetField(ref _sensitivity, value); }
        }

        [TrackChanges]
        [NotifyPropertyChanged(false)]
        public int Sensitivity2
        {
            // Reads and writes the same backing field as Sensitivity, so a value set through
            // either property shows through both.
            get { return _sensitivity; }
            set { SetField(ref _sensitivity, value); }
        }
        
        [TrackChanges]
        [NotifyPropertyChanged(false)]
        public bool IsUseLowResolutionStream
        {
            get { return _isUseLowResolutionStream; }
            set { SetField(ref _isUseLowResolutionStream, value); }
        }
        
        public ChannelViewModel ChannelViewModel => (ChannelViewModel)ParentViewModel;

        #endregion


        #region Methods

        public void Load(ICSObject resource, ObjectResult response)
        {
            _resource = resource;

            var channel = (DeviceChannel)_resource;

            // Fields are set directly rather than through the properties, so the Mode setter does
            // not replace the stored interval with a default.
            _mode = channel.MDMode;
            // With the mode off, the channel's interval is not read and the field keeps whatever
            // value it already held.
            if (_mode != MotionDetectorModes.ModeOff)
            {
                _interval = channel.MDMinimalFrameInterval;
            }

            _sensitivity = channel.MDSensitivity;
            _isUseLowResolutionStream = channel.MDUseLowResolutionStream;

            // List-change events are held back while the list is cleared and refilled, so bound
            // controls see one update instead of one per entry.
            using (ApplicableModes.SuspendListChangedEvents(true))
            {
                ApplicableModes.Clear();

                var deviceModel = channel.GetDeviceModel();
                // Without a known device model, every mode is offered.
                if(deviceModel == null)
                {
                    ApplicableModes.AddRange(Globals.Lookups.MotionDetectionModeLookup);
                }
                else
                {
                    var capabilities = deviceModel.Capabilities;
                    // если нет возможности определять областями исключения, то показываем в списке только первые 3 варианта
                    if (capabilities.HasFlag(DeviceModelCapabilities.DMC_MotionDetectCSG))
                    {
                        ApplicableModes.AddRange(Globals.Lookups.MotionDetectionModeLookup);
                    }
                    else
                    {
                        ApplicableModes.AddRange(Globals.Lookups.MotionDetectionModeLookup.Where(x => x.Key != MotionDetectorModes.ModeCSG));
                    }
                }
            }

            _motionGrid = channel.GetMotionGrid();

            // Makes the loaded values the baseline, so IsChanged stays false until the user edits
            // something.
            ResetChanges();
            UpdateState();
        }

        public void Save(ICSObject resource, UpdateRequest request)
        {
            // Nothing is written when nothing was edited; otherwise every setting is copied,
            // including the grid.
            if (!IsChanged)
            {
                return;
            }

            var channel = ((DeviceChannel) resource);

            channel.MDMode = _mode;
            channel.MDMinimalFrameInterval = _interval;
            channel.MDSensitivity = _sensitivity;
            channel.MDUseLowResolutionStream = _isUseLowResolutionStream;
            channel.SetMotionGrid(_motionGrid);
            channel.UseNewEngine = true;
        }

        protected override void OnParent(ICscObjectViewModel viewModel)
        {
            ((ChannelViewModel)viewModel).RecordingConfigurationChanging += MotionDetectorDetailViewModel_RecordingConfigurationChanging;
        }

        /// <summary>
        /// Called by the grid dialog when it applies: it converts the cells, refreshes this view
        /// model, and returns whether the parent accepted the changes.
        /// </summary>
        private bool ApplyDelegate(ExclusionGridData data)
        {
            _motionGrid = MotionGridHelper.GetMotionGrid(data);
            Update();

            return ParentViewModel.ApplyChanges(true);
        }

        private bool CanExecuteShowMotionExclusionGridCommand()
        {
            return true;
        }

        private void ExecuteShowMotionExclusionGridCommand()
        {
            // Pending edits must be confirmed and applied before the grid is opened; declining or
            // a failed apply cancels the command.
            if (IsChanged)
            {
                if (DialogUtils.ShowApplyChanges() != System.Windows.Forms.DialogResult.Yes)
                    return;

                if (!ParentViewModel.ApplyChanges(true))
                    return;
            }

            if (!Common.Utils.ValidateVideoRenderer())
                return;

            using (var videoSource = new VideoSource())
            {
                var connectionArgs = Globals.CurrentSession.Connection.GetConnectionArgs();
                var substreamMode = _isUseLowResolutionStream ? SubstreamMode.Low : SubstreamMode.High;
                // A nonzero result is an error code; the warning is shown but the dialog still
                // opens.
                int result = videoSource.Connect(_resource.Id, substreamMode, connectionArgs);

                if (result != 0)
                {
                    DialogUtils.ShowWarning(CSException.GetErrorMessage(result));
                }

                // The grid view model is registered as a child under this name so it can be looked
                // up through Children, and it is removed in the finally block even if the dialog
                // throws.
                RegisterSubModel("MotionExclusionGridViewModel",
                    new MotionExclusionGridViewModel(videoSource, ApplyDelegate)
                    {
                        ColumnCount = 32,
                        RowCount = 32,
                        ExclusionGridData = MotionGridHelper.GetData(_motionGrid)
                    }
                );

                try
                {
                    // Runs while the video source is still open; the source is disposed once the
                    // dialog closes.
                    DialogUtils.ShowDialogView(new MotionExclusionGridView
                    {
                        ViewModel = new MotionExclusionGridWrappedViewModel((MotionExclusionGridViewModel)Children["MotionExclusionGridViewModel"])
                    });
                }
                finally
                {
                    UnregisterSubModel("MotionExclusionGridViewModel");
                }
            }
        }

        #endregion


        static class MotionGridHelper
        {
            /// <summary>
            /// Builds one 1x1 cell per grid position, row by row. The array is row-major, so for a
            /// width of 32 the cell at x 3, y 2 reads index 2*32+3 = 67. A true entry means motion
            /// is watched there, so the cell is marked not excluded.
            /// </summary>
            public static ExclusionGridData GetData(MotionGrid motionGrid)
            {
                var data = new ExclusionGridData()
                {
                    GridSize = new Size2(motionGrid.Width, motionGrid.Height)
                };

                for (var y = 0; y < motionGrid.Height; y++)
                {
                    for (var x = 0; x < motionGrid.Width; x++)
                    {
                        data.Items.Add(new GridCell(new Rectangle(x, y, 1, 1), data)
                        {
                            IsExcluded = !motionGrid.DataArray[(y * motionGrid.Width) + x]
                        });
                    }
                }

                return data;
            }

            public static MotionGrid GetMotionGrid(ExclusionGridData data)
            {
                // Every entry starts false, so any position with no matching cell counts as
                // excluded.
                var gridArray = new bool[data.Height * data.Width];

                // Only GridCell items are used; each cell's top-left corner sets one entry, using
                // the same row-major index as GetData with the sign of IsExcluded flipped back.
                foreach (var cell in data.Items.OfType<GridCell>())
                    gridArray[(cell.Cell.Y * data.Width) + cell.Cell.X] = !cell.IsExcluded;

                var motionGrid = new MotionGrid()
                {
                    Height = data.Height,
                    Width = data.Width,
                    DataArray = gridArray
                };

                return motionGrid;
            }
        }
    }
}
