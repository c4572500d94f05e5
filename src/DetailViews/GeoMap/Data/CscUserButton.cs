/*
 * Ties a user button on the geographic map to its server map item and to the resource it is linked
 * to. Initialize attaches the server item, sets a numbered default title and applies any saved
 * layout, and UpdateCSObject writes the layout back to the server item. The title shows the linked
 * resource's display name, or the default title when no resource is linked. The property grid
 * edits the linked resource and the button's geographic coordinate.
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
    using UserButton = Csc.D2D.Maps.UserButton;

    public class CscUserButton : UserButton, ICscMapObject
    {
        public bool IsCloneable { get; } = true;

        public CscUserButton()
        {
        }

        /// <summary>
        /// A clone receives the source's default title and server item.
        /// </summary>
        public CscUserButton(CscUserButton other) : base(other)
        {
            DefaultTitle = other.DefaultTitle;
            MapItem = other.MapItem;
        }

        public string DefaultTitle { get; set; }

        public int LinkedResourceId
        {
            get { return MapItem.LinkedResourceId; }
            // Updates the server item first and then the title, so the button's caption follows
            // the chosen resource. Setting 0 shows the default title again.
            set
            {
                MapItem.LinkedResourceId = value;
                UpdateTitle();
            }
        }

        public MapItem MapItem { get; private set; }

        #region ICscMapObject Members

        public ICSObject CSObject
        {
            get { return MapItem; }
        }

        public void Initialize(MapData data, MapItem mapItem)
        {
            MapItem = mapItem;

            // Counts the user buttons already in the scene and adds one: with none yet, the title
            // is numbered 1. It has to precede UpdateTitle, which may fall back to this value.
            DefaultTitle = string.Format(Csc.Maps.Properties.Resources.UserButton_DefaultTitle_Format, data.GetAllItems().OfType<UserButton>().Count() + 1);
            UpdateTitle();

            // Without saved UI data, the button stays at its defaults.
            if (string.IsNullOrWhiteSpace(mapItem.UIData))
                return;
            SetUiData(data, mapItem.UIData);
        }

        public void UpdateCSObject(MapData scene)
        {
            // Stores this button's state for the given scene as the server item's UI data, the
            // text that Initialize later restores.
            MapItem.UIData = GetUiData(scene);
        }

        #endregion

        public override object Clone()
        {
            return new CscUserButton(this);
        }

        protected override IUiProperties CreateUiProperties()
        {
            return new CscGeoUserButtonUiProperties(this);
        }

        private void UpdateTitle()
        {
            // An id of 0 means no linked resource, so the default title is used.
            Title = MapItem.LinkedResourceId != 0
                ? MapItem.LinkedResourceId.FormatWith(Globals.Formatters.ResourceDisplayNameFormatter)
                : DefaultTitle;
        }

        #region Nested type: CscGeoUserButtonUiProperties

        private class CscGeoUserButtonUiProperties : GarvanexUiMapIconItemProperties<CscUserButton>
        {
            public CscGeoUserButtonUiProperties(CscUserButton owner) : base(owner)
            {
            }

            [UsedImplicitly]
            [Category("Appearance")]
            [DisplayAttribute(Name = "CscUserButtonUiProperties_LinkedResource", ResourceType = typeof (Resources), Order = 200)]
            [EditorControl(typeof (CustomRepositoryItem<UserButtonIdEditor>), true)]
            public int LinkedResourceId
            {
                get { return Owner.LinkedResourceId; }
                set { Owner.LinkedResourceId = value; }
            }

            [Category("Appearance")]
            [UsedImplicitly]
            [DisplayAttribute(Name = "UiProperties_Coordinate", ResourceType = typeof (Resources), Order = 2000)]
            public GeoCoordinate Coordinate
            {
                // Converts the button's location to and from a geographic coordinate relative to
                // the scene bounds, so SceneData must be set.
                get { return Owner.Location.PointToGeoCoordinate(Owner.SceneData.Bounds); }
                set { Owner.Location = value.GeoCoordinateToPoint(Owner.SceneData.Bounds); }
            }
        }

        #endregion
    }
}
