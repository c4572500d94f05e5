using System;

namespace Garvanex.Controls.Grids.CustomTreeList
{
    /// <summary>
    /// What a <see cref="CscTreeList2"/> keeps of its nodes when its data source is loaded again:
    /// the nodes are matched by their data records. Several names stand for the same part. Only
    /// the expanded, focused, selected and checked nodes, the focused column and the scrolling
    /// are restored; the other flags are accepted and change nothing.
    /// </summary>
    [Flags]
    public enum AutoRestoreNodesState
    {
        None = 0,

        /// <summary>The expanded nodes stay expanded.</summary>
        Expanded = 1,
        ExpandedNodes = Expanded,
        ApplyExpandedNodes = Expanded,
        Expansion = Expanded,
        RestoreExpandedState = Expanded,

        /// <summary>The focused node stays focused.</summary>
        Focused = 2,
        FocusedNode = Focused,
        FocusedRow = Focused,
        ApplyFocusedNode = Focused,
        RestoreFocusedState = Focused,

        /// <summary>The selected nodes stay selected.</summary>
        Selected = 4,
        SelectedNode = Selected,

        /// <summary>The checked nodes stay checked.</summary>
        RestoreCheckedState = 8,

        /// <summary>The focused column stays focused.</summary>
        Column = 16,

        /// <summary>The first visible node stays on top.</summary>
        Scrolling = 32,

        HotTrack = 64,

        OnPropertyChaged = 128,

        OnFilteredColumnChaged = 256,

        OnSortingChanged = 512,

        DoNotApply = 1024,

        All = Expanded | Focused | Selected | RestoreCheckedState | Column | Scrolling
    }
}
