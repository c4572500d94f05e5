/*
 * Edits a layout template as a grid of rows and columns divided into viewports, where a viewport
 * may span several merged cells. Load clones the given resource, turns its fractional screen
 * rectangles into whole grid cells and hands them to the controller, and Save turns the
 * controller's viewports back into fractions. Row and column changes are pushed to the controller
 * by the StateChanged handler, and Merge and Unmerge act on the controller's current selection.
 * The controller's Updated event refreshes the cached selection, and a busy monitor keeps that
 * event from calling UpdateState while the handler is resizing the grid.
 */
namespace Garvanex.Shell.Views.DetailViews.LayoutTemplate
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Globalization;
    using System.Linq;

    using CentralServer;

    using Csc.D2D.LayoutTemplate;
    using Csc.Infrastructure.Annotations;
    using Csc.Infrastructure.Bindings;
    using Csc.Infrastructure.Bindings.Commands;
    using Csc.Infrastructure.Utililities;
    using Csc.Infrastructure.Validation;
    using Garvanex.Shell.Properties;

    using SharpDX;
    using Viewport = Csc.D2D.LayoutTemplate.Viewport;

    public class LayoutTemplateDetailViewModel : GarvanexPageViewModel, ICSObjectPageViewModel, ITitleProvider
    {
        /// <summary>
        /// Caps rows times columns. With 8 rows, columns are limited to 100 / 8 = 12.
        /// </summary>
        private static readonly int MaxCellCount = 100;
        /// <summary>
        /// Caps each dimension on its own. It is the length of the row lookup and the upper bound
        /// of the column lookup.
        /// </summary>
        private static readonly int MaxItemCount = 20;

        private readonly UiBindingList<LookupEntry<int>> _columnLookup;
        private readonly LayoutTemplateController _controller;
        private readonly UiBindingList<LookupEntry<int>> _rowLookup;
        private readonly SimpleMonitor _stateMonitor = new SimpleMonitor();

        private int _columnCount = 2;
        /// <summary>
        /// Set by the controller's DataUpdated event and reported through the IsChanged delegate.
        /// Load sets it to IsNew, so an unsaved template counts as changed.
        /// </summary>
        private bool _dataUpdated;
        private int _maxColumnCount = 20;

        private LayoutTemplate _resource = new LayoutTemplate();

        private int _rowCount = 2;

        /// <summary>
        /// Snapshot of the controller's selection, taken on each Updated event. It is null until
        /// the first one.
        /// </summary>
        private IList<Viewport> _selectedItems;

        public LayoutTemplateDetailViewModel(LayoutTemplateController controller)
        {
            this._columnLookup = new UiBindingList<LookupEntry<int>>();
            this._rowLookup = new UiBindingList<LookupEntry<int>>();

            this.RegisterGetIsChangedDelegate(() => this._dataUpdated);

            this.AddValidationRule<LayoutTemplateDetailViewModel, string>(
                () => this.Title,
                () => this,
                x => !string.IsNullOrWhiteSpace(x.Title),
                x => Resources.LayoutTemplateDetailViewModel_TitleField_Error);

            this.RegisterProperty<LayoutTemplateDetailViewModel, bool>(x => x.IsNew);
            this.RegisterProperty<LayoutTemplateDetailViewModel, int>(x => x.MaximumViewPortCount);
            this.RegisterProperty<LayoutTemplateDetailViewModel, string>(x => x.SelectionText);

            this.MergeCommand = new HardCommand(this.ExecuteMergeCommand, this.CanExecuteMergeCommand);
            this.UnmergeCommand = new HardCommand(this.ExecuteUnmergeCommand, this.CanExecuteUnmergeCommand);

            this._controller = controller;
            // The controller gets an empty data object before the events are hooked up. Load later
            // fills its Items.
            this._controller.SetData(new LayoutTemplateData());
            this._controller.DataUpdated += this._controller_DataUpdated;
            this._controller.Updated += this.Controller_Updated;

            this.TrackChanges(() => this.Title);
            this.TrackChanges(() => this.RowCount);
            this.TrackChanges(() => this.ColumnCount);

            this.StateChanged += this.LayoutTemplateDetailViewModel_StateChanged;
        }

        public int ColumnCount
        {
            get => this._columnCount;
            set
            {
                // Clamps only the lower bound. The upper bound is applied by the RowCount setter,
                // which lowers this value when it exceeds the column maximum.
                if (value <= 0)
                {
                    value = 1;
                }

                if (this.SetProperty(ref this._columnCount, value))
                {
                    this.UpdateState();
                }
            }
        }

        public BindingList<LookupEntry<int>> ColumnLookup => this._columnLookup;

        /// <summary>
        /// A negative Id marks a template that has not been stored yet.
        /// </summary>
        public bool IsNew => this._resource.Id < 0;

        public LayoutTemplateData LayoutTemplateData => this._controller.Data;

        /// <summary>
        /// Counts grid cells, not viewports, so merges do not lower it. A 3 by 4 grid gives 12.
        /// </summary>
        public int MaximumViewPortCount => this.RowCount * this.ColumnCount;

        public ICommand MergeCommand { get; private set; }

        public int RowCount
        {
            get => this._rowCount;
            set
            {
                if (value <= 0)
                {
                    value = 1;
                }
                if (this.SetProperty(ref this._rowCount, value))
                {
                    // Integer division: 7 rows gives min(20, 100 / 7 = 14) = 14, so a column count
                    // of 16 drops to 14 and the column lookup is rebuilt with 14 entries.
                    this._maxColumnCount = Math.Min(MaxItemCount, MaxCellCount / this.RowCount);
                    if (this.ColumnCount > this._maxColumnCount)
                    {
                        this.ColumnCount = this._maxColumnCount;
                    }
                    this.UpdateLookup(this._columnLookup, this._maxColumnCount);

                    this.UpdateState();
                }
            }
        }

        public BindingList<LookupEntry<int>> RowLookup => this._rowLookup;

        public string SelectionText => string.Format(Resources.LayoutTemplateDetailViewModel_SelectionText_Format, this.GetSelectedViewPortCount(), this.GetActualViewPortCount());

        public ICommand UnmergeCommand { get; private set; }

        public void Load(ICSObject resource, ObjectResult response)
        {
            // Edits go to a clone, so the passed resource is untouched until Save writes into one.
            this._resource = (LayoutTemplate)resource.Clone();

            this.UpdateLookup(this._rowLookup, MaxItemCount);

            // Uses the row count from before this load. The RowCount assignment below recomputes
            // it if the row count changes.
            this._maxColumnCount = Math.Min(MaxItemCount, MaxCellCount / this.RowCount);
            this.UpdateLookup(this._columnLookup, this._maxColumnCount);

            // Columns are set before rows so the RowCount setter can clamp the loaded column count
            // to the new maximum.
            this.ColumnCount = this._resource.ColumnCount;
            this.RowCount = this._resource.RowCount;

            this.LayoutTemplateData.Items.Clear();

            foreach (var vp in this._resource.GetScreens())
            {
                // Stored rectangles are fractions of the grid, scaled by the resource's own counts
                // and rounded. On a 2 by 2 grid, Rect(0.5, 0, 0.5, 0.5) becomes cell (1, 0, 1, 1).
                this.LayoutTemplateData.Items.Add(
                    new Viewport(
                        new Rectangle(
                            (int)Math.Round(vp.Rect.X * this._resource.ColumnCount),
                            (int)Math.Round(vp.Rect.Y * this._resource.RowCount),
                            (int)Math.Round(vp.Rect.Width * this._resource.ColumnCount),
                            (int)Math.Round(vp.Rect.Height * this._resource.RowCount)),
                        this.LayoutTemplateData));
            }

            this.LayoutTemplateData.GridSize = new Size2(this.ColumnCount, this.RowCount);

            this._dataUpdated = this.IsNew;

            // Normalize and Update run together under one lock, after the items and grid size are
            // in place.
            using (this._controller.Lock())
            {
                this._controller.Normalize();
                this._controller.Update();
            }

            // Clears the tracked changes so loading does not count as an edit.
            this.ResetChanges();
            this.UpdateState();
        }

        public void Save(ICSObject resource, DetailViews.UpdateRequest request)
        {
            var r = (LayoutTemplate)resource;

            // The Title setter writes straight into _resource, so the edited title is read from
            // there.
            r.Title = this._resource.Title;

            r.RowCount = this.RowCount;
            r.ColumnCount = this.ColumnCount;
            
            // Viewports are sorted by top edge, then by right edge, and each cell is divided by
            // the grid size. Cell (1, 0, 1, 1) on a 2 by 2 grid becomes (0.5, 0, 0.5, 0.5).
            r.SetScreens(
                this.LayoutTemplateData
                .Viewports
                .OrderBy(x => x.Cell.Top)
                .ThenBy(x => x.Cell.Right)
                .Select(
                    x => new LayoutViewPort
                    {
                        Rect = new System.Windows.Rect(
                            (double)x.Cell.X / this.LayoutTemplateData.GridSize.Width,
                            (double)x.Cell.Y / this.LayoutTemplateData.GridSize.Height,
                            (double)x.Cell.Width / this.LayoutTemplateData.GridSize.Width,
                            (double)x.Cell.Height / this.LayoutTemplateData.GridSize.Height),
                    })
                .ToList());
        }

        public string Title
        {
            get => this._resource.Title;
            [UsedImplicitly]
            set
            {
                // Writes through to the cloned resource, and refreshes state only when the value
                // actually changed.
                if (this.SetProperty(() => this._resource.Title, x => this._resource.Title = x, value))
                {
                    this.UpdateState();
                }
            }
        }

        private void _controller_DataUpdated(object sender, EventArgs e) => this._dataUpdated = true;

        /// <summary>
        /// Merging needs at least two selected viewports.
        /// </summary>
        private bool CanExecuteMergeCommand() => this._selectedItems != null && this._selectedItems.Count > 1;

        private bool CanExecuteUnmergeCommand()
        {
            // Unmerging needs at least one selected viewport that spans more than one cell in
            // either direction.
            return this._selectedItems != null && this._selectedItems.Any(x => x.Cell.Width > 1 || x.Cell.Height > 1);
        }

        private void Controller_Updated(object sender, EventArgs e)
        {
            // The selection is cached before the busy check, so it stays current even while a grid
            // resize is suppressing UpdateState.
            this._selectedItems = this._controller.SelectedItems;
            if (this._stateMonitor.IsBusy)
            {
                return;
            }

            this.UpdateState();
        }

        private void ExecuteMergeCommand() => this._controller.Merge();

        private void ExecuteUnmergeCommand() => this._controller.Unmerge();

        private int GetActualViewPortCount() => this._controller.Data.Viewports.Count();

        private int GetSelectedViewPortCount()
        {
            if (this._selectedItems != null)
            {
                return this._selectedItems.Count;
            }

            return 0;
        }

        private void LayoutTemplateDetailViewModel_StateChanged(object sender, EventArgs e)
        {
            // Marks the monitor busy so that Controller_Updated, if raised during the resize,
            // skips UpdateState.
            using (this._stateMonitor.Use())
            {
                using (this._controller.Lock())
                {
                    // Nothing is done when the controller already has this grid size.
                    if (this._controller.Data.GridSize == new Size2(this.ColumnCount, this.RowCount))
                    {
                        return;
                    }

                    this._controller.SetGridSize(this.ColumnCount, this.RowCount);
                    this._controller.RequestUpdate();
                }
            }
        }

        private void UpdateLookup(BindingList<LookupEntry<int>> lookup, int max)
        {
            // Row-change events are suspended during the rebuild. The entries run from 1 to max,
            // and a max of 0 leaves the list empty.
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
