using Csc.D2D;
using Csc.D2D.Maps;

namespace Garvanex.Shell.Views.DetailViews
{
    /// <summary>
    /// Maps a MapItemType to the matching abstract creation method; subclasses supply the concrete
    /// item types.
    /// </summary>
    public abstract class GarvanexMapDataFactory : IMapDataFactory
    {
        #region Methods

        /// <summary>
        /// Creates the <see cref="MapData"/>.
        /// </summary>
        /// <returns></returns>
        public abstract MapData CreateMapData();

        /// <summary>
        /// Creates the access control map icon item.
        /// </summary>
        /// <param name="data">The data.</param>
        /// <returns></returns>
        protected abstract AccessControlMapIconItem CreateAccessControlMapIconItem(ISceneData data);

        /// <summary>
        /// Creates the camera.
        /// </summary>
        /// <param name="data">The data.</param>
        /// <returns></returns>
        protected abstract Camera CreateCamera(ISceneData data);

        /// <summary>
        /// Creates the control panel.
        /// </summary>
        /// <param name="data">The data.</param>
        /// <returns></returns>
        protected abstract Csc.D2D.Maps.ControlPanel CreateControlPanel(ISceneData data);

        /// <summary>
        /// Creates the data channel.
        /// </summary>
        /// <param name="data">The data.</param>
        /// <returns></returns>
        protected abstract Csc.D2D.Maps.DataChannel CreateDataChannel(ISceneData data);

        /// <summary>
        /// Creates the door.
        /// </summary>
        /// <param name="data">The data.</param>
        /// <returns></returns>
        protected abstract Door CreateDoor(ISceneData data);

        /// <summary>
        /// Creates the indicator.
        /// </summary>
        /// <param name="data">The data.</param>
        /// <returns></returns>
        protected abstract Csc.D2D.Maps.Indicator CreateIndicator(ISceneData data);

        /// <summary>
        /// Creates the map link.
        /// </summary>
        /// <param name="data">The data.</param>
        /// <returns></returns>
		protected abstract MapLink CreateMapLink(ISceneData data);

        /// <summary>
        /// Creates the shared layout.
        /// </summary>
        /// <param name="data">The data.</param>
        /// <returns></returns>
        protected abstract SharedLayout CreateSharedLayout(ISceneData data);

        /// <summary>
        /// Creates the user button.
        /// </summary>
        /// <param name="data">The data.</param>
        /// <returns></returns>
        protected abstract Csc.D2D.Maps.UserButton CreateUserButton(ISceneData data);

        /// <summary>
        /// Creates the webpage.
        /// </summary>
        /// <param name="data">The data.</param>
        /// <returns></returns>
        protected abstract Webpage CreateWebpage(ISceneData data);

        /// <summary>
        /// Creates the zone.
        /// </summary>
        /// <param name="data">The data.</param>
        /// <returns></returns>
        protected abstract Zone CreateZone(ISceneData data);

        /// <summary>
        /// Returns null for any type without a case below, so callers must handle null; a new
        /// MapItemType needs both a case here and a creation method.
        /// </summary>
        public virtual MapItem CreateMapItem(MapData data, MapItemType type)
        {
            // MapData is passed where ISceneData is expected, so each creation method receives the
            // map being built as its scene data.
            switch (type)
            {
                case MapItemType.Camera:
                    return CreateCamera(data);

                case MapItemType.MapLink:
                    return CreateMapLink(data);

                case MapItemType.UserButton:
                    return CreateUserButton(data);

                case MapItemType.SharedLayout:
                    return CreateSharedLayout(data);

                case MapItemType.Door:
                    return CreateDoor(data);

                case MapItemType.Indicator:
                    return CreateIndicator(data);

                case MapItemType.Webpage:
                    return CreateWebpage(data);

                case MapItemType.DataChannel:
                    return CreateDataChannel(data);

                case MapItemType.Zone:
                    return CreateZone(data);

                case MapItemType.AccessControlIcon:
                    return CreateAccessControlMapIconItem(data);

                case MapItemType.ControlPanel:
                    return CreateControlPanel(data);

                default:
                    return null;
            }
        }

        #endregion

    }
}
