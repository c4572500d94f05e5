/*
 * Ties a map link on the geographic map to its server map item and to the resource it points at.
 * Initialize attaches the server item, gives the link a numbered default title and restores its
 * saved layout, and UpdateCSObject writes that layout back. The title shows the linked resource's
 * display name when one is set and the default title otherwise. The property grid edits the linked
 * resource and the link's geographic coordinate.
 */
using System.Linq;
using System.Windows;
using Garvanex.Controls.CustomRepositoryItem.Generic;
using Garvanex.Controls.Grids.CustomPropertyGrid;
using Csc.D2D;
using Csc.D2D.Maps;
using Csc.Infrastructure.Annotations;
using Csc.Infrastructure.Utililities;
using Csc.Infrastructure.Ui;
using Csc.Maps;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.Common;
using static Garvanex.Shell.Views.DetailViews.Map.Editors.ResourceIdEditor;
using CentralServer;
using DisplayAttribute = System.ComponentModel.DataAnnotations.DisplayAttribute;
using CategoryAttribute = System.ComponentModel.CategoryAttribute;
using MapItem = CentralServer.MapItem;
using ICSObject = CentralServer.ICSObject;

namespace Garvanex.Shell.Views.DetailViews.GeoMap.Data
{
    public class CscMapLink : MapLink, ICscMapObject
    {
        public bool IsCloneable { get; } = true;

        public CscMapLink()
        {
        }

        /// <summary>
        /// Takes over the source's default title, server item and title, so a clone shows the same
        /// name.
        /// </summary>
        public CscMapLink(CscMapLink other) : base(other)
        {
            DefaultTitle = other.DefaultTitle;
            MapItem = other.MapItem;
            Title = other.Title;
        }

        public string DefaultTitle { get; set; }

        public int LinkedResourceId
        {
            get { return MapItem.LinkedResourceId; }
            // Stores the id on the server item and recomputes Title, so a change made in the grid
            // renames the link at once. Setting 0 brings the default title back.
            set
            {
                MapItem.LinkedResourceId = value;
                UpdateTitle();
            }
        }

        public MapItem MapItem { get; private set; }

        public void Initialize(MapData data, MapItem mapItem)
        {
            MapItem = mapItem;

            // Numbers the title from the links already in the scene: with two present, the format
            // gets 3. This must come before UpdateTitle, which falls back to DefaultTitle.
            DefaultTitle = string.Format(Csc.Maps.Properties.Resources.MapLink_DefaultTitle_Format, data.GetAllItems().OfType<MapLink>().Count() + 1);
            UpdateTitle();

            // If the UI data is blank, the link keeps its default layout.
            if (string.IsNullOrWhiteSpace(mapItem.UIData))
                return;
            SetUiData(data, mapItem.UIData);
        }

        #region ICscMapObject Members

        public ICSObject CSObject
        {
            get { return MapItem; }
        }

        public void UpdateCSObject(MapData scene)
        {
            // Serializes the link's current state for this scene into the server item's UI data,
            // the same text that Initialize passes to SetUiData.
            MapItem.UIData = GetUiData(scene);
        }

        #endregion

        public override object Clone()
        {
            return new CscMapLink(this);
        }

        protected override IUiProperties CreateUiProperties()
        {
            return new CscGeoMapLinkUiProperties(this);
        }

        private void UpdateTitle()
        {
            // An id of 0 means no resource is linked.
            Title = MapItem.LinkedResourceId != 0
                ? MapItem.LinkedResourceId.FormatWith(Globals.Formatters.ResourceDisplayNameFormatter)
                : DefaultTitle;
        }

        #region Nested type: CscGeoMapLinkUiProperties

        private class CscGeoMapLinkUiProperties : GarvanexUiMapIconItemProperties<CscMapLink>
        {
            public CscGeoMapLinkUiProperties(CscMapLink owner) : base(owner)
            {
            }

            [UsedImplicitly]
            [Category("Appearance")]
            [DisplayAttribute(Name = "CscMapLinkUiProperties_LinkedResource", ResourceType = typeof (Resources), Order = 200)]
            [EditorControl(typeof (CustomRepositoryItem<MapIdEditor>), true)]
            public int LinkedResourceId
            {
                get { return Owner.LinkedResourceId; }
                set { Owner.LinkedResourceId = value; }
            }

            [Category("Appearance")]
            [DisplayAttribute(Name = "UiProperties_Coordinate", ResourceType = typeof (Resources), Order = 2000)]
            [UsedImplicitly]
            public GeoCoordinate Coordinate
            {
                // Converts between the link's scene point and a geographic coordinate using the
                // scene bounds, so SceneData must already be set.
                get { return Owner.Location.PointToGeoCoordinate(Owner.SceneData.Bounds); }
                set { Owner.Location = value.GeoCoordinateToPoint(Owner.SceneData.Bounds); }
            }
        }

        #endregion
    }
}
