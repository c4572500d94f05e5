// Stand-in for the map library's controller of a map being edited: selection, adding, moving and removing items,
// hit tests and context commands (points are client points).
using System;
using System.Collections.Generic;

namespace Csc.D2D.Maps
{
    public interface IMapEditorController : IController
    {
        MapData MapData { get; }

        IList<MapItem> SelectedItems { get; }

        void AddItem(MapItem item);

        void AddItem(MapItem item, System.Drawing.Point clientPoint);

        void Select(MapItem item);

        void ClearSelection();

        void RemoveSelectedItems();

        bool HitTest(System.Drawing.Point clientPoint);

        Command[] GetCommands(System.Drawing.Point clientPoint);

        void ExecuteCommand(Command command, System.Drawing.Point clientPoint);

        System.Windows.Vector CalculateMove(MapItem item, System.Windows.Vector move);

        void MoveItem(MapItem item, System.Windows.Vector move);

        void Touch();

        void RequestUpdate();

        void Fit();

        void Reset();

        event EventHandler Touched;

        event EventHandler ItemsCollectionUpdated;
    }
}
