/*
 * Presents a server map item as an access control icon on a geo map scene, keeping its linked
 * resource ids in that server item. Initialize must run before the linked id properties are read,
 * since they read and write MapItem directly. Initialize sets a numbered fallback title, refreshes
 * the icon and title from the resource cache, and then restores the saved layout from UIData.
 * UpdateCSObject writes the current layout back into UIData before saving. A nested property grid
 * class shows both linked ids and a geographic coordinate, and setting the first id there can also
 * set the second.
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
using Garvanex.Controls.CustomRepositoryItem.Generic;
using static Garvanex.Shell.Views.DetailViews.Map.Editors.ResourceIdEditor;
using Csc.Infrastructure.Utililities;
using System.Linq;
using MapItem = CentralServer.MapItem;

namespace Garvanex.Shell.Views.DetailViews.GeoMap.Data
{
    public class CscAccessControlMapIconItem : AccessControlMapIconItem, ICscMapObject
    {
        /// <summary>The icon of an item whose linked resource is not cached (the editor's access control icon).</summary>
        public static readonly ImageType DefaultImageType = ImageType.CertificateBlue;

        public CscAccessControlMapIconItem()
        {
        }

        /// <summary>
        /// Only DefaultTitle and MapItem are taken here; anything else comes from the base copy
        /// constructor, and the icon and title are not recomputed.
        /// </summary>
        public CscAccessControlMapIconItem(CscAccessControlMapIconItem other) : base(other)
        {
            DefaultTitle = other.DefaultTitle;
            MapItem = other.MapItem;
        }

        public string DefaultTitle { get; set; }

        public int LinkedResourceId
        {
            get => MapItem.LinkedResourceId;
            // Setting this id refreshes the icon and title, while LinkedResourceId2 does not, so
            // only the first id affects what is drawn.
            set
            {
                MapItem.LinkedResourceId = value;
                UpdateTitle();
            }
        }

        public int LinkedResourceId2
        {
            get => MapItem.LinkedResourceId2;
            set
            {
                MapItem.LinkedResourceId2 = value;
            }
        }

        public MapItem MapItem { get; private set; }

        public void Initialize(MapData data, MapItem mapItem)
        {
            MapItem = mapItem;

            // The number counts every item already in the scene, of any type; with 4 items present
            // the format receives 5.
            DefaultTitle = string.Format(Csc.Maps.Properties.Resources.Item_DefaultTitle_Format, data.GetAllItems().Count() + 1);

            UpdateTitle();

            // Empty or whitespace UIData means there is no saved layout, so SetUiData is skipped
            // and the base defaults stay.
            if (string.IsNullOrWhiteSpace(mapItem.UIData))
                return;

            SetUiData(data, mapItem.UIData);
        }

        public ICSObject CSObject => MapItem;

        /// <summary>
        /// Call this before MapItem is sent to the server, or position and appearance changes stay
        /// only in the scene.
        /// </summary>
        public void UpdateCSObject(MapData scene)
        {
            MapItem.UIData = GetUiData(scene);
        }

        public override object Clone()
        {
            return new CscAccessControlMapIconItem(this);
        }

        public bool IsCloneable { get; } = true;

        protected override IUiProperties CreateUiProperties()
        {
            return new CscGeoAccessControlMapIconItemUiProperties(this);
        }

        /// <summary>
        /// The icon uses the cached resource's image type, or DefaultImageType when the id is not
        /// cached (id 0 included). The title uses the formatted display name for any nonzero id,
        /// even an uncached one, and DefaultTitle for 0.
        /// </summary>
        private void UpdateTitle()
        {
            var linkedResource = Globals.CurrentSession.DataReader.GetCachedItem<Resource>(LinkedResourceId);
            var imageType = linkedResource?.GetImageType() ?? DefaultImageType;

            DefaultIconId = ImageHelpers.GetId(imageType);

            Title = MapItem.LinkedResourceId != 0 ? MapItem.LinkedResourceId.FormatWith(Globals.Formatters.ResourceDisplayNameFormatter) : DefaultTitle;
        }

        private class CscGeoAccessControlMapIconItemUiProperties : GarvanexUiMapIconItemProperties<CscAccessControlMapIconItem>
        {
            public CscGeoAccessControlMapIconItemUiProperties(CscAccessControlMapIconItem owner) : base(owner)
            {
            }

            [UsedImplicitly]
            [Category("Appearance")]
            [Display(Name = nameof(Resources.UiProperties_LinkedResource_DisplayName), ResourceType = typeof(Resources), Order = 200)]
            [EditorControl(typeof(CustomRepositoryItem<GeneralSecurityLinkedResourceIdEditor>), true, true, DevExpress.Utils.DefaultBoolean.Default, DevExpress.Utils.DefaultBoolean.Default)]
            public int LinkedResourceId
            {
                get => Owner.LinkedResourceId;

                set
                {
                    // This setter also refreshes the owner's title.
                    Owner.LinkedResourceId = value;

                    // When the resource is cached, the second id becomes the same id if its info
                    // marks it as a color source, and 0 otherwise. An uncached id leaves the
                    // second id unchanged. OnUpdated then runs once for both changes.
                    if (Globals.CurrentSession.DataReader.Cache.TryGetItem(value, out Resource resource))
                    {
                        Owner.LinkedResourceId2 = Globals.CurrentSession.DataReader.Cache.GetResourceInfo(value)?.IsColorSource == true ? value : 0;
                    }

                    OnUpdated();
                }
            }

            [UsedImplicitly]
            [Category("Appearance")]
            [Display(Name = nameof(Resources.GarvanexCameraUiProperties_LinkedIndicator), ResourceType = typeof(Resources), Order = 1700)]
            [EditorControl(typeof(CustomRepositoryItem<ColorSourceLinkedResourceIdEditor>), true, true, DevExpress.Utils.DefaultBoolean.Default, DevExpress.Utils.DefaultBoolean.Default)]
            public int LinkedResourceId2
            {
                get => Owner.LinkedResourceId2;

                set
                {
                    Owner.LinkedResourceId2 = value;

                    OnUpdated();
                }
            }

            [Category("Appearance")]
            [Display(Name = nameof(Resources.UiProperties_Coordinate), ResourceType = typeof(Resources), Order = 2000)]
            [UsedImplicitly]
            public GeoCoordinate Coordinate
            {
                // The coordinate is derived from the pixel Location relative to the scene bounds,
                // so it needs SceneData. The setter converts back using the same bounds.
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
