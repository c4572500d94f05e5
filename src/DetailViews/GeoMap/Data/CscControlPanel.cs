/*
 * Presents a server map item as a control panel on a geo map scene, with one linked resource id
 * and a title but no icon logic. Initialize stores the MapItem, picks a numbered fallback title,
 * sets Title, and restores the layout from UIData when there is one. UpdateCSObject writes the
 * layout back into UIData before saving. A nested property grid class shows the linked id and a
 * geographic coordinate.
 */
using System.ComponentModel;
using CentralServer;
using Garvanex.Controls.Grids.CustomPropertyGrid;
using Csc.Data;
using Csc.Infrastructure.Annotations;
using Csc.Infrastructure.Ui;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;
using Csc.D2D;
using System.ComponentModel.DataAnnotations;
using Csc.Maps;
using Csc.D2D.Maps;
using System.Linq;
using Garvanex.Controls.CustomRepositoryItem.Generic;
using static Garvanex.Shell.Views.DetailViews.Map.Editors.ResourceIdEditor;
using Csc.Infrastructure.Utililities;
using MapItem = CentralServer.MapItem;

namespace Garvanex.Shell.Views.DetailViews.GeoMap.Data
{
    using ControlPanel = Csc.D2D.Maps.ControlPanel;

    public class CscControlPanel : ControlPanel, ICscMapObject
    {
        public CscControlPanel()
        {
        }

        public CscControlPanel(CscControlPanel other) : base(other)
        {
            // Title is copied here along with DefaultTitle and MapItem, so a clone shows the same
            // title without calling UpdateTitle.
            DefaultTitle = other.DefaultTitle;
            MapItem = other.MapItem;
            Title = other.Title;
        }

        public string DefaultTitle { get; set; }

        public int LinkedResourceId
        {
            get => MapItem.LinkedResourceId;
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

            var controlPanels = data.GetAllItems().OfType<ControlPanel>().ToArray();
            // Only control panels are counted; with 2 panels and any number of other items, the
            // format receives 3.
            DefaultTitle = string.Format(Csc.Maps.Properties.Resources.ControlPanel_DefaultTitle_Format, controlPanels.Count() + 1);

            UpdateTitle();

            // Without saved UIData, the item keeps its base defaults.
            if (string.IsNullOrWhiteSpace(mapItem.UIData))
                return;

            SetUiData(data, mapItem.UIData);
        }

        public ICSObject CSObject => MapItem;

        public void UpdateCSObject(MapData scene)
        {
            MapItem.UIData = GetUiData(scene);
        }

        public override object Clone()
        {
            return new CscControlPanel(this);
        }

        public bool IsCloneable { get; } = true;

        protected override IUiProperties CreateUiProperties()
        {
            return new CscGeoControlPanelUiProperties(this);
        }

        private void UpdateTitle()
        {
            // A nonzero id shows the resource's formatted display name, and 0 falls back to
            // DefaultTitle.
            Title = MapItem.LinkedResourceId != 0 ? MapItem.LinkedResourceId.FormatWith(Globals.Formatters.ResourceDisplayNameFormatter) : DefaultTitle;
        }

        private class CscGeoControlPanelUiProperties : GarvanexUiMapIconItemProperties<CscControlPanel>
        {
            public CscGeoControlPanelUiProperties(CscControlPanel owner) : base(owner)
            {
            }

            [UsedImplicitly]
            [Category("Appearance")]
            [Display(Name = nameof(Resources.GarvanexControlPanelUiProperties_LinkedResource), ResourceType = typeof(Resources), Order = 200)]
            [EditorControl(typeof(CustomRepositoryItem<ControlPanelIdEditor>), true, true, DevExpress.Utils.DefaultBoolean.Default, DevExpress.Utils.DefaultBoolean.Default)]
            public int LinkedResourceId {
                get => Owner.LinkedResourceId;
                // This setter calls no OnUpdated; the only side effect is the owner's title
                // refresh.
                set => Owner.LinkedResourceId = value;
            }

            [Category("Appearance")]
            [Display(Name = nameof(Resources.UiProperties_Coordinate), ResourceType = typeof(Resources), Order = 2000)]
            [UsedImplicitly]
            public GeoCoordinate Coordinate
            {
                // The value is converted between the pixel Location and a geographic coordinate
                // using the scene bounds, so SceneData must be set.
                get { return Owner.Location.PointToGeoCoordinate(Owner.SceneData.Bounds); }
                set
                {
                    var item = value.GeoCoordinateToPoint(Owner.SceneData.Bounds);
                    Owner.Location = item;
                }
            }
        }
    }
}
