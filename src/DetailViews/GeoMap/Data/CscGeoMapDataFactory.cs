/*
 * Supplies the geographic map editor with its concrete scene types. CreateMapData returns a
 * CscGeoMapData that carries the editor controller, and each Create override returns this
 * program's subclass of the requested map item with SceneData already set. CscGeoMapData.Create
 * relies on both: it casts the map data and calls Initialize on each item.
 */
using Csc.D2D;
using Csc.D2D.Maps;
using Csc.D2D.Maps.GeoMap;

namespace Garvanex.Shell.Views.DetailViews.GeoMap.Data
{
    using ControlPanel = Csc.D2D.Maps.ControlPanel;
    using DataChannel = Csc.D2D.Maps.DataChannel;
    using Indicator = Csc.D2D.Maps.Indicator;
    using UserButton = Csc.D2D.Maps.UserButton;

    public class CscGeoMapDataFactory : GarvanexMapDataFactory
    {
        private readonly GeoMapMapEditorController _controller;

        public CscGeoMapDataFactory(GeoMapMapEditorController controller)
        {
            _controller = controller;
        }


        public override MapData CreateMapData()
        {
            // The controller given to the constructor goes to every map data created here, which
            // passes it on to its property grid object.
            return new CscGeoMapData(_controller);
        }

        #region Common Overrides

        protected override AccessControlMapIconItem CreateAccessControlMapIconItem(ISceneData data)
        {
            // SceneData is set at creation so the item can reach the scene bounds, which the geo
            // items use to convert between scene points and geographic coordinates.
            return new CscAccessControlMapIconItem {SceneData = data};
        }

        protected override Camera CreateCamera(ISceneData data)
        {
            return new GarvanexCamera {SceneData = data};
        }

        protected override DataChannel CreateDataChannel(ISceneData data)
        {
            return new GarvanexDataChannel {SceneData = data};
        }

        protected override Door CreateDoor(ISceneData data)
        {
            return new GarvanexDoor {SceneData = data};
        }

        protected override Indicator CreateIndicator(ISceneData data)
        {
            return new GarvanexIndicator {SceneData = data};
        }

        protected override MapLink CreateMapLink(ISceneData data)
        {
            return new CscMapLink {SceneData = data};
        }

        protected override SharedLayout CreateSharedLayout(ISceneData data)
        {
            return new CscSharedLayout {SceneData = data};
        }

        protected override UserButton CreateUserButton(ISceneData data)
        {
            return new CscUserButton {SceneData = data};
        }

        protected override Webpage CreateWebpage(ISceneData data)
        {
            return new GarvanexWebpage {SceneData = data};
        }

        protected override Zone CreateZone(ISceneData data)
        {
            return new GarvanexZone {SceneData = data};
        }

        protected override ControlPanel CreateControlPanel(ISceneData data)
        {
            return new CscControlPanel {SceneData = data};
        }

        #endregion
    }
}
