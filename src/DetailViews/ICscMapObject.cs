/*
 * Map element bound to an ICSObject, initialized from MapData and a MapItem, then updated from a
 * scene.
 */
using CentralServer;
using Csc.D2D.Maps;

namespace Garvanex.Shell.Views.DetailViews
{
    public interface ICscMapObject
    {
        ICSObject CSObject { get; }
        bool IsCloneable { get; }

        void Initialize(MapData data, CentralServer.MapItem mapItem);
        void UpdateCSObject(MapData scene);
    }
}
