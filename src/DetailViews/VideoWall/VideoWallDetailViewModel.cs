/*
 * Edits a video wall: a grid of rows and columns whose used cells form screens, drawn and edited
 * through a VideoWallController shared with the view. Load clones the server object, scales each
 * screen's fractional rectangle onto the grid and records the originals. Save writes the counts
 * back with either rebuilt or original screens. RowCount changes cap the column count, and
 * StateChanged resizes the controller whenever the counts no longer match its grid. Commands act
 * on the selection the controller reports through Updated, and change tracking compares the
 * current screens with the loaded ones.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using Csc.Infrastructure.Bindings;
using CentralServer;
using Csc.D2D.VideoWall;
using Csc.Infrastructure.Bindings.Commands;
using Csc.Infrastructure.Extensions;
using Csc.Infrastructure.Utililities;
using Csc.Infrastructure.Validation;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Views.Common;
using Csc.Infrastructure.Annotations;
using SharpDX;
using Garvanex.Shell.Properties;
using Csc.Data;
using VideoWallData = Csc.D2D.VideoWall.VideoWallData;

namespace Garvanex.Shell.Views.DetailViews.VideoWall
{
    public class VideoWallDetailViewModel : GarvanexPageViewModel, ICSObjectPageViewModel, ITitleProvider
    {
        /// <summary>
        /// Grid limits: at most 20 rows or columns, and the column cap is cut further so that rows
        /// times the capped column count stays at or below 100 cells.
        /// </summary>
        private static readonly int MaxCellCount = 100;
        private static readonly int MaxItemCount = 20;

        private int _serverId;

        /// <summary>
        /// Compares VideoWallScreen instances on the properties the constructor adds to it;
        /// CompareVideoWalls uses it.
        /// </summary>
        private EqualityComparer _equalityComparer;

        private readonly UiBindingList<LookupEntry<int>> _columnLookup = new UiBindingList<LookupEntry<int>>();
        private readonly VideoWallController _controller;
        private readonly UiBindingList<LookupEntry<int>> _rowLookup = new UiBindingList<LookupEntry<int>>();
        private int _columnCount = 2;
        /// <summary>
        /// Upper bound of the column lookup, recomputed from RowCount; the ColumnCount setter
        /// itself does not enforce it.
        /// </summary>
        private int _maxColumnCount = 20;
        /// <summary>
        /// Screens built at Load, matched by cell origin in GetScreens to recover each loaded
        /// screen's SequenceLayouts.
        /// </summary>
        private List<Screen> _originalScreens = new List<Screen>();

        /// <summary>
        /// Server-side screens as loaded, in Id order; they are the baseline for CompareVideoWalls
        /// and what Save writes back when nothing changed.
        /// </summary>
        private List<VideoWallScreen> _originalVideoWallScreens = new List<VideoWallScreen>();

        /// <summary>
        /// Working copy of the wall; Title reads and writes it directly.
        /// </summary>
        private CentralServer.VideoWall _resource = new CentralServer.VideoWall();
        private int _rowCount = 2;
        /// <summary>
        /// Selection last reported by the controller's Updated event; while it is null, Add, Merge
        /// and Remove cannot execute.
        /// </summary>
        private IList<Screen> _selectedItems;

        /// <summary>
        ///     Default constructor
        /// </summary>
        public VideoWallDetailViewModel(VideoWallController controller)
        {
            // Title must contain non-whitespace text.
            AddValidationRule(() => Title
                , () => this
                , x => !string.IsNullOrWhiteSpace(x.Title)
                , x =>
                    Shell.Properties.Resources.VideoWallDetailViewModel_TitleField_Error);
            AddCommand = new HardCommand(ExecuteAddCommand, CanExecuteAddCommand);
            MergeCommand = new HardCommand(ExecuteMergeCommand, CanExecuteMergeCommand);
            RemoveCommand = new HardCommand(ExecuteRemoveCommand, CanExecuteRemoveCommand);
            ChangeServerCommand = new HardCommand(ExecuteChangeServerCommand, CanExecuteChangeServerCommand);
            _controller = controller;
            _controller.SetData(new VideoWallData());
            _controller.Updated += Controller_Updated;
            _equalityComparer = new EqualityComparer();
            // Only Id, Title and Rect decide whether two screens are equal, so other fields such
            // as SequenceLayouts never count as a change.
            var comparer = _equalityComparer.GetComparer<VideoWallScreen>();
            comparer.Clear();
            comparer.AddProperty(x => x.Id);
            comparer.AddProperty(x => x.Title);
            comparer.AddProperty(x => x.Rect);
            // The view model counts as changed when the screens differ from the loaded ones or
            // when the wall is new.
            RegisterGetIsChangedDelegate(() => !CompareVideoWalls());
            RegisterGetIsChangedDelegate(() => IsNew);
            StateChanged += VideoWallDetailViewModel_StateChanged;
        }

        /// <summary>
        /// Runs on every state change. Under the controller lock it resizes the grid only when the
        /// grid's width and height differ from ColumnCount and RowCount, for example after RowCount
        /// goes from 2 to 3.
        /// </summary>
        private void VideoWallDetailViewModel_StateChanged(object sender, EventArgs e)
        {
            using (_controller.Lock())
            {
                if (_controller.Data.GridSize == new Size2(ColumnCount, RowCount))
                    return;
                _controller.Resize(ColumnCount, RowCount, true);
                _controller.Update();
            }
        }

        /// <summary>
        ///     Add command
        /// </summary>
        public ICommand AddCommand { get; }

        /// <summary>
        ///     Change server command
        /// </summary>
        public ICommand ChangeServerCommand { get; }

        /// <summary>
        ///     Column count
        /// </summary>
        [TrackChanges]
        public int ColumnCount
        {
            get => _columnCount;
            set
            {
                // Zero or negative input is forced to 1; the later steps run only if the value
                // actually changed.
                if (value <= 0)
                    value = 1;
                if (!SetProperty(ref _columnCount, value, nameof(ColumnCount)))
                    return;
                UpdateState();
            }
        }

        /// <summary>
        ///     Column lookup
        /// </summary>
        public BindingList<LookupEntry<int>> ColumnLookup => _columnLookup;

        /// <summary>
        ///     Is this a new video wall
        /// </summary>
        [NotifyPropertyChanged(false)]
        public bool IsNew => _resource.IsNew();

        /// <summary>
        ///     Maximum view port count
        /// </summary>
        [NotifyPropertyChanged(false)]
        public int MaximumViewPortCount => RowCount * ColumnCount;

        /// <summary>
        ///     Merge command
        /// </summary>
        public ICommand MergeCommand { get; }

        /// <summary>
        ///     Remove command
        /// </summary>
        public ICommand RemoveCommand { get; }

        /// <summary>
        ///     Row count
        /// </summary>
        [TrackChanges]
        public int RowCount
        {
            get => _rowCount;
            [UsedImplicitly]
            set
            {
                if (value <= 0)
                    value = 1;
                if (!SetProperty(ref _rowCount, value, nameof(RowCount)))
                    return;
                // Caps the columns from the rows. RowCount 8 gives min(20, 100 / 8) = 12 by
                // integer division, so a ColumnCount of 15 drops to 12. RowCount 3 gives min(20,
                // 33) = 20.
                _maxColumnCount = Math.Min(MaxItemCount, MaxCellCount / RowCount);
                if (ColumnCount > _maxColumnCount)
                    ColumnCount = _maxColumnCount;
                // Rebuilds the column choices to run from 1 to the new cap.
                UpdateLookup(_columnLookup, _maxColumnCount);
                Update();
            }
        }

        /// <summary>
        ///     Row lookup
        /// </summary>
        public BindingList<LookupEntry<int>> RowLookup => _rowLookup;

        /// <summary>
        ///     Selection text
        /// </summary>
        [NotifyPropertyChanged(false)]
        public string SelectionText
        {
            get
            {
                // Fills the format with the number of selected cells and the total number of
                // screens in the controller data.
                return string.Format(CultureInfo.CurrentCulture,
                    Resources.VideoWallDetailViewModel_SelectionText_Format, GetSelectedViewPortCount(),
                    GetActualViewPortCount());
            }
        }

        /// <summary>
        ///     Server Id.
        /// </summary>
        [TrackChanges]
        [NotifyPropertyChanged(false)]
        public int ServerId => _serverId;

        /// <summary>
        ///     Title
        /// </summary>
        [TrackChanges]
        public string Title
        {
            get => _resource.Title;
            [UsedImplicitly]
            set
            {
                if (SetProperty(() => _resource.Title, x => _resource.Title = x, value, nameof(Title)))
                {
                    UpdateState();
                }
            }
        }

        /// <summary>
        ///     Video wall data
        /// </summary>
        public VideoWallData VideoWallData => _controller.Data;

        /// <summary>
        ///     Load
        /// </summary>
        public void Load(ICSObject resource, ObjectResult response)
        {
            // Works on the object returned by Clone, not on the passed resource; Save writes
            // values into whatever resource it is given.
            _resource = (CentralServer.VideoWall) ((ICloneable) resource).Clone();
            _serverId = _resource.ServerId;
            UpdateLookup(_rowLookup, MaxItemCount);
            // This cap uses the RowCount held before loading. ColumnCount is set before RowCount
            // so that the RowCount setter can recompute the cap for the loaded rows and lower
            // ColumnCount if needed.
            _maxColumnCount = Math.Min(MaxItemCount, MaxCellCount / RowCount);
            UpdateLookup(_columnLookup, _maxColumnCount);
            ColumnCount = _resource.ColumnCount;
            RowCount = _resource.RowCount;
            VideoWallData.Items.Clear();
            _originalScreens.Clear();
            _originalVideoWallScreens.Clear();
            // Originals are kept in Id order, matching the Id ordering that CompareVideoWalls
            // applies to the current screens.
            foreach (var screen in _resource.GetScreens().OrderBy(x=>x.Id))
            {
                // Scales the stored fractions by the loaded column and row counts: X 0.5 and width
                // 0.25 on 4 columns give cell X 2 and width 1. Index is Id plus 1, which
                // GetScreens reverses, and Tag keeps the source screen.
                var videoWallScreen = new Screen(
                    new Rectangle(
                        (int) Math.Round(screen.Rect.X * _resource.ColumnCount),
                        (int) Math.Round(screen.Rect.Y * _resource.RowCount),
                        (int) Math.Round(screen.Rect.Width * _resource.ColumnCount),
                        (int) Math.Round(screen.Rect.Height * _resource.RowCount)), VideoWallData) { IsUsed = true, Title = screen.Title, Index = screen.Id + 1, Tag = screen };
                _originalVideoWallScreens.Add(screen);
                _originalScreens.Add(videoWallScreen);
                VideoWallData.Items.Add(videoWallScreen);
            }
            // Resize is passed false here, unlike the true in the state-change handler; the
            // refresh runs under the controller lock.
            _controller.Resize(ColumnCount, RowCount, false);
            using (_controller.Lock())
            {
                _controller.Update();
            }
            // Makes the loaded state the baseline, so the setters above do not count as edits.
            ResetChanges();
            UpdateState();
        }
        private bool CompareVideoWalls()
        {
            // SequenceEqual needs the same count and order, so adding, removing, moving or
            // retitling any screen makes this false.
            return GetScreens(false).OrderBy(x => x.Id).SequenceEqual(_originalVideoWallScreens, _equalityComparer.GetComparer<VideoWallScreen>());
        }

        private IEnumerable<VideoWallScreen> GetScreens(bool fetchTags)
        {
            // Reads only used screens, ordered by the top and then the right edge of their cells.
            foreach (var screen in VideoWallData.Screens.OrderBy(x => x.Cell.Top).ThenBy(x => x.Cell.Right))
            {
                if (!screen.IsUsed)
                    continue;
                // Converts the cell back to fractions of the grid, so cell X 2 on a grid 4 wide
                // gives 0.5.
                var channelResource = new VideoWallScreen
                {
                    Rect =
                        new System.Windows.Rect(screen.Cell.X / (double)VideoWallData.GridSize.Width, screen.Cell.Y / (double)VideoWallData.GridSize.Height, screen.Cell.Width / (double)VideoWallData.GridSize.Width, screen.Cell.Height / (double)VideoWallData.GridSize.Height),
                    Id = screen.Index - 1,
                    Title = screen.Title
                };
                if (fetchTags)
                {
                    // Matches an original by cell X and Y only. A screen that keeps its top-left
                    // cell keeps that original's SequenceLayouts even if it was resized, while a
                    // screen at a new origin gets none.
                    var originalScreen = _originalScreens.FirstOrDefault(x => x.Cell.X == screen.Cell.X && x.Cell.Y == screen.Cell.Y);
                    if (originalScreen?.Tag is VideoWallScreen originalVideoWallScreen)
                    {
                        channelResource.SequenceLayouts = originalVideoWallScreen.SequenceLayouts;
                    }
                }
                // Yielded lazily, so the grid is read only when the caller enumerates, as ToList
                // does in Save.
                yield return channelResource;
            }
        }

        /// <summary>
        ///     Save
        /// </summary>
        public void Save(ICSObject resource, UpdateRequest request)
        {
            var videoWall = (CentralServer.VideoWall) resource;
            videoWall.Title = _resource.Title;
            videoWall.ServerId = _serverId;
            videoWall.RowCount = RowCount;
            videoWall.ColumnCount = ColumnCount;
            // New walls and changed screens get screens rebuilt from the grid, with
            // SequenceLayouts; otherwise the loaded server screens are written back unchanged.
            if (IsNew || !CompareVideoWalls())
            {
                videoWall.SetScreens(GetScreens(true).ToList());
            }
            else
            {
                videoWall.SetScreens(_originalVideoWallScreens);
            }
        }

        /// <summary>
        /// Add needs at least one selected cell that is not in use, Remove at least one that is in
        /// use, and Merge more than one selected cell.
        /// </summary>
        private bool CanExecuteAddCommand()
        {
            return _selectedItems != null && _selectedItems.Any(x => !x.IsUsed);
        }

        private bool CanExecuteChangeServerCommand()
        {
            return true;
        }

        private bool CanExecuteMergeCommand()
        {
            return _selectedItems != null && _selectedItems.Count > 1;
        }

        private bool CanExecuteRemoveCommand()
        {
            return _selectedItems != null && _selectedItems.Any(x => x.IsUsed);
        }

        private void Controller_Updated(object sender, EventArgs e)
        {
            // Caches the controller's selection for the CanExecute checks and SelectionText, then
            // refreshes the state.
            _selectedItems = _controller.SelectedItems;
            UpdateState();
        }

        private void ExecuteAddCommand()
        {
            _controller.Add();
        }

        private void ExecuteChangeServerCommand()
        {
            var inputServer = new CentralServer.Server { Id = _serverId };
            IResource server = inputServer;
            // Offers only servers with the video role that have neither the alarm server nor the
            // service dispatcher role; the server id changes only when the selection returns true.
            if (Utils.SelectServer(ref server, true, x => !x.HasRole(ServerRoles.eAlarmServer) && !x.HasRole(ServerRoles.eServiceDispatcher) && x.HasRole(ServerRoles.eVideoServer)))
            {
                _serverId = server.Id;
                Update();
            }
        }

        private void ExecuteMergeCommand()
        {
            _controller.Merge();
        }

        private void ExecuteRemoveCommand()
        {
            _controller.Remove();
        }

        private int GetActualViewPortCount()
        {
            // Counts every screen in the controller data, used or not, unlike GetScreens.
            return _controller.Data.Screens.Count();
        }

        private int GetSelectedViewPortCount()
        {
            return _selectedItems?.Count ?? 0;
        }

        private void UpdateLookup(BindingList<LookupEntry<int>> lookup, int max)
        {
            // List-changed events are held back during the clear and refill. Entries run from 1 to
            // max with invariant-culture text, so max 3 gives 1, 2 and 3.
            using (lookup.SuspendListChangedEvents(true))
            {
                lookup.Clear();
                for (var i = 1; i <= max; i++)
                {
                    lookup.Add(new LookupEntry<int>(i, i.ToString(CultureInfo.InvariantCulture)));
                }
            }
        }
    }
}
