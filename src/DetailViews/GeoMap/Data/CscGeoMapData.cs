/*
 * Holds the geographic map being edited, with its saved home position and lock state, and builds
 * the editable scene from a server map and its items. Create asks a factory for the map data,
 * attaches the server map, then turns each server item into a scene item, initializes it and adds
 * it. The Map setter reads the saved positions from the map's XML UI data, and UpdateCSObject
 * writes them back, so the two form a round trip. Property grid values come from a cached nested
 * properties object, which reads zoom and lock from the editor controller.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using Garvanex.Controls.Grids.CustomPropertyGrid;
using Csc.D2D;
using Csc.D2D.Maps;
using Csc.D2D.Maps.GeoMap;
using Csc.Infrastructure.Annotations;
using Csc.Infrastructure.Serialization;
using Csc.Maps.GeoMap;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.Common;
using CentralServer;
using ICSObject = CentralServer.ICSObject;
using CategoryAttribute = System.ComponentModel.CategoryAttribute;

namespace Garvanex.Shell.Views.DetailViews.GeoMap.Data
{
    public class CscGeoMapData : GeoMapData, ICscMapObject, IUiPropertiesProvider
    {
        /// <summary>
        /// Handed on to the property grid object so it can read zoom and lock state from the
        /// editor.
        /// </summary>
        private readonly GeoMapMapEditorController _controller;
        private CentralServer.GeoMap _map;
        private CscGeoMapUiProperties _uiProperties;

        public CscGeoMapData(GeoMapMapEditorController controller)
        {
            Attribution = new Attribution();
            _controller = controller;
        }

        public CscGeoMapData(CscGeoMapData other) : base(other)
        {
        }

        public int Id
        {
            get { return Map.Id; }
        }

        public CentralServer.GeoMap Map
        {
            get { return _map; }
            set
            {
                // The map is stored before any check, so a null map or one with blank UI data is
                // still kept. In that case HomePosition and LockPosition keep whatever values they
                // already had.
                _map = value;
                if (value == null || String.IsNullOrWhiteSpace(value.UIData))
                    return;

                GeoMapUiData uiData;
                // XML that fails to deserialize is skipped the same way, leaving the earlier
                // positions in place.
                if (!value.UIData.TryDeserializeXml(out uiData))
                    return;
                HomePosition = uiData.HomePosition;
                LockPosition = uiData.LockPosition;
            }
        }

        /// <summary>
        /// Nothing assigns it, so it stays false.
        /// </summary>
        public bool IsCloneable { get; }

        public ICSObject CSObject
        {
            get { return Map; }
        }

        public void UpdateCSObject(MapData scene)
        {
            // Only HomePosition and LockPosition are saved. This XML replaces any earlier UIData
            // on the map, and it is what the Map setter reads back.
            string strData = new GeoMapUiData
                {
                    HomePosition = HomePosition,
                    LockPosition = LockPosition
                }.SerializeXml();
            Map.UIData = strData;
        }

        public void Initialize(MapData data, CentralServer.MapItem mapItem)
        {
        }

        IUiProperties IUiPropertiesProvider.GetUiProperties()
        {
            // Created on the first request and cached, so every later call returns the same
            // object.
            return _uiProperties ?? (_uiProperties = new CscGeoMapUiProperties(this, _controller));
        }

        public override object Clone()
        {
            return new CscGeoMapData(this);
        }

        public static CscGeoMapData Create(IMapDataFactory factory, CentralServer.GeoMap map, IEnumerable<CentralServer.MapItem> mapItems)
        {
            // The cast needs a factory whose CreateMapData returns CscGeoMapData, as
            // CscGeoMapDataFactory does. Any other type throws InvalidCastException.
            var newData = (CscGeoMapData) factory.CreateMapData();
            newData.Map = map;

            foreach (CentralServer.MapItem mapItem in mapItems)
            {
                // Converts by numeric value, so the server's item type numbers must match those of
                // Csc.D2D.Maps.MapItemType.
                var mapItemType = (Csc.D2D.Maps.MapItemType) mapItem.Type;
                Csc.D2D.Maps.MapItem newItem = factory.CreateMapItem(newData, mapItemType);
                // Item types the factory does not build are dropped rather than failing the whole
                // load.
                if (newItem == null)
                    continue;
                ((ICscMapObject) newItem).Initialize(newData, mapItem);
                newData.Items.Add(newItem);
            }

            return newData;
        }

        private class CscGeoMapUiProperties : UiProperties<CscGeoMapData>
        {
            private readonly GeoMapMapEditorController _controller;

            public CscGeoMapUiProperties(CscGeoMapData geoMapOwner, object controller)
                : base(geoMapOwner)
            {
                // If the controller is of any other type, this field is null.
                _controller = controller as GeoMapMapEditorController;
            }

            [Category("Appearance")]
            [System.ComponentModel.DataAnnotations.Display(Name = "UiProperties_Center", ResourceType = typeof (Resources), Order = 0)]
            [UsedImplicitly]
            public Csc.Infrastructure.Ui.GeoCoordinate Center
            {
                get { return Owner.CenterCoordinate; }
                set { Owner.CenterCoordinate = value; }
            }

            [Category("Appearance")]
            [System.ComponentModel.DataAnnotations.Display(Name = "UiProperties_Zoom", ResourceType = typeof (Resources), Order = 1)]
            [UsedImplicitly]
            public int ZoomLevel
            {
                // There is no setter, so the grid shows the zoom level as read-only.
                get { return _controller.ZoomLevel; }
            }


            [Category("Appearance")]
            [System.ComponentModel.DataAnnotations.Display(Name = "UiProperties_Locked", ResourceType = typeof (Resources), Order = 2)]
            [UsedImplicitly]
            [EditorControl(typeof (DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit))]
            public bool Locked
            {
                // Reads and writes the controller's lock state rather than this map's own
                // LockPosition.
                get { return _controller.LockPosition; }
                set { _controller.LockPosition = value; }
            }
        }
    }
}
