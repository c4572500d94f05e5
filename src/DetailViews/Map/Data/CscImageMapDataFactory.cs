/*
 * Supplies the Csc-specific subclass for each kind of map element by overriding the base factory's
 * creation methods. Each item method creates its element and assigns the given scene data, while
 * CreateMapData returns a bare CscImageMapData. CscImageMapData.Create relies on these types,
 * casting the map data to CscImageMapData and each created item to ICscMapObject.
 */
using System.Security.Cryptography.X509Certificates;
using CentralServer;
using Csc.D2D;
using Csc.D2D.Maps;
using Garvanex.Shell.Views.DetailViews.GeoMap.Data;
using DevExpress.XtraTreeList.Nodes;

namespace Garvanex.Shell.Views.DetailViews.Map.Data
{
    using ControlPanel = Csc.D2D.Maps.ControlPanel;
    using DataChannel = Csc.D2D.Maps.DataChannel;
    using Indicator = Csc.D2D.Maps.Indicator;
    using UserButton = Csc.D2D.Maps.UserButton;

    public class CscImageMapDataFactory : GarvanexMapDataFactory
    {
        /// <summary>
        /// Returns an empty map; Create assigns Map right after, which loads the size and
        /// background layout.
        /// </summary>
        public override MapData CreateMapData()
        {
            return new CscImageMapData();
        }

        protected override AccessControlMapIconItem CreateAccessControlMapIconItem(ISceneData data)
        {
            return new CscAccessControlMapIconItem() { SceneData = data };
        }

        protected override Camera CreateCamera(ISceneData data)
        {
            return new CscCamera() { SceneData = data };
        }

        protected override ControlPanel CreateControlPanel(ISceneData data)
        {
            return new CscControlPanel() { SceneData = data };
        }

        protected override DataChannel CreateDataChannel(ISceneData data)
        {
            return new CscDataChannel() { SceneData = data };
        }

        protected override Door CreateDoor(ISceneData data)
        {
            return new CscDoor() { SceneData = data };
        }

        protected override Indicator CreateIndicator(ISceneData data)
        {
            return new CscIndicator() { SceneData = data };
        }

        protected override MapLink CreateMapLink(ISceneData data)
        {
            return new CscMapLink() { SceneData = data };
        }

        protected override SharedLayout CreateSharedLayout(ISceneData data)
        {
            return new CscSharedLayout() { SceneData = data };
        }

        protected override UserButton CreateUserButton(ISceneData data)
        {
            return new CscUserButton() { SceneData = data };
        }

        protected override Webpage CreateWebpage(ISceneData data)
        {
            return new CscWebpage() { SceneData = data };
        }

        protected override Zone CreateZone(ISceneData data)
        {
            return new CscZone() { SceneData = data };
        }
    }
}
