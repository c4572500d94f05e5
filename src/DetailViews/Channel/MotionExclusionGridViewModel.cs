/*
 * Holds the state behind the exclusion grid dialog: row and column counts chosen from lookups of 2
 * to 64, the grid data and an apply callback. Assigning ExclusionGridData copies its size into the
 * counts and starts change tracking. ApplyChanges runs the callback and clears the changed state
 * only when it succeeds.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using Csc.D2D.ExclusionGrid;
using Csc.Infrastructure.Annotations;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Utililities;
using Garvanex.Shell.Helpers.Rendering;

namespace Garvanex.Shell.Views.DetailViews.Channel
{
    public class MotionExclusionGridViewModel : ChangeableViewModel, IApplyChanges
    {
        private int _rowCount;
        private int _columnCount;
        private readonly UiBindingList<LookupEntry<int>> _columnLookup = new UiBindingList<LookupEntry<int>>();
        private readonly UiBindingList<LookupEntry<int>> _rowLookup = new UiBindingList<LookupEntry<int>>();
        /// <summary>
        /// Receives the current grid data and returns true when the changes were accepted.
        /// </summary>
        private Func<ExclusionGridData, bool> _applyDelegate;
        private ExclusionGridData _exclusionGridData;
        private bool _isChanged;

        public int RowCount
        {
            get { return _rowCount; }

            [UsedImplicitly]
            set
            {
                SetProperty2(ref _rowCount, value, "RowCount");
            }
        }

        public int ColumnCount
        {
            get { return _columnCount; }
            set
            {
                SetProperty2(ref _columnCount, value, "ColumnCount");
            }
        }

        public BindingList<LookupEntry<int>> ColumnLookup => _columnLookup;

        public BindingList<LookupEntry<int>> RowLookup => _rowLookup;

        public MotionExclusionGridViewModel(VideoSource videoSource, Func<ExclusionGridData, bool> applyDelegate)
        {
            // IsChanged reports this flag, which SetIsChanged sets and a successful ApplyChanges
            // clears.
            RegisterGetIsChangedDelegate(() => _isChanged);

            VideoSource = videoSource;
            UpdateLookup(_columnLookup, 2, 64);
            UpdateLookup(_rowLookup, 2, 64);

            _applyDelegate = applyDelegate;
        }

        public ExclusionGridData ExclusionGridData
        {
            get { return _exclusionGridData; }
            set
            {
                _exclusionGridData = value;
                // Writes the backing fields directly, so no PropertyChanged fires and the view
                // does not resize the controller. The value must not be null.
                _rowCount = _exclusionGridData.Height;
                _columnCount = _exclusionGridData.Width;

                TrackChanges(() => _rowCount);
                TrackChanges(() => _columnCount);
                UpdateState();
            }
        }

        /// <summary>
        /// List events are suspended during the refill. For example, min 2 and max 64 gives 63
        /// entries labelled "2" to "64" in invariant culture.
        /// </summary>
        private void UpdateLookup(BindingList<LookupEntry<int>> lookup, int min, int max)
        {
            using (lookup.SuspendListChangedEvents())
            {
                lookup.Clear();
                for (var i = min; i <= max; i++)
                    lookup.Add(new LookupEntry<int>(i, i.ToString(CultureInfo.InvariantCulture)));
            }
        }

        public bool ApplyChanges()
        {
            // When the callback returns false, the flag and the tracked changes stay as they were,
            // so the dialog remains changed.
            if (_applyDelegate(ExclusionGridData))
            {
                _isChanged = false;
                ResetChanges();
                UpdateState();
                return true;
            }

            return false;

        }

        public VideoSource VideoSource { get; private set; }

        /// <summary>
        /// Once the flag is true, every later call returns early, including SetIsChanged(false).
        /// Only ApplyChanges clears it.
        /// </summary>
        public void SetIsChanged(bool value)
        {
            if (_isChanged)
                return;

            _isChanged = value;
            UpdateState();
        }
    }
}
