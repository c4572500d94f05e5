/*
 * Wraps a central-server MapItem as an access control icon on a map. Initialize must run first: it
 * stores the MapItem that every linked-id property reads and writes, builds a numbered default
 * title and applies any stored UI data. The title and icon are then recomputed whenever the main
 * linked resource changes. UpdateCSObject writes the UI data back into the MapItem. A nested
 * property-grid wrapper routes edits through the owner and picks the indicator id from the
 * session's resource cache.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using Garvanex.Controls.CustomRepositoryItem.Generic;
using Garvanex.Controls.Grids.CustomPropertyGrid;
using Csc.D2D;
using Csc.D2D.Maps;
using Csc.Data;
using Csc.Infrastructure.Annotations;
using Csc.Infrastructure.Utililities;
using Garvanex.Shell.Helpers;
using static Garvanex.Shell.Views.DetailViews.Map.Editors.ResourceIdEditor;
using CentralServer;

namespace Garvanex.Shell.Views.DetailViews.Map.Data
{
    public class CscAccessControlMapIconItem : AccessControlMapIconItem, ICscMapObject
    {
        /// <summary>The icon of an item whose linked resource is not cached (the editor's access control icon).</summary>
        public static readonly ImageType DefaultImageType = ImageType.CertificateBlue;

        #region Fields

        /// <summary>
        /// Property-grid view of the owner's two linked ids; each setter writes through to the
        /// owner before it calls OnUpdated.
        /// </summary>
        private class CscGeneralMapIconItemUiProperties : GarvanexUiMapIconItemProperties<CscAccessControlMapIconItem>
        {
            #region Constructors

            public CscGeneralMapIconItemUiProperties(CscAccessControlMapIconItem owner) : base(owner)
            {
            }

            #endregion

            #region Public Properties

            [UsedImplicitly]
            [Category("Appearance")]
            [Display(Name = "UiProperties_LinkedResource_DisplayName",
                ResourceType = typeof (Properties.Resources), Order = 200)]
            [EditorControl(typeof (CustomRepositoryItem<GeneralSecurityLinkedResourceIdEditor>), true, true)]
            public int LinkedResourceId
            {
                get { return Owner.LinkedResourceId; }
                // Setting the main resource also chooses the indicator id when the id is in the
                // resource cache. A color source gives LinkedResourceId2 the same id, so picking
                // cached color source 42 sets both ids to 42. A cached resource that is not a
                // color source resets the indicator to 0. An id that is not cached leaves the
                // indicator id unchanged.
                set
                {
                    Owner.LinkedResourceId = value;
                    Resource resource;
                    if (Globals.CurrentSession.DataReader.Cache.TryGetItem<Resource>(value, out resource))
                    {
                        int resource2Id;
                        // A missing resource info counts as not a color source.
                        if (Globals.CurrentSession.DataReader.Cache.GetResourceInfo(value)?.IsColorSource ?? false)
                            resource2Id = value;
                        else
                            resource2Id = 0;
                        Owner.LinkedResourceId2 = resource2Id;
                    }
                    OnUpdated();
                }
            }
            [UsedImplicitly]
            [Category("Appearance")]
            [Display(Name = "CscCameraUiProperties_LinkedIndicator",
                ResourceType = typeof (Properties.Resources), Order = 1700)]
            [EditorControl(typeof (CustomRepositoryItem<ColorSourceLinkedResourceIdEditor>), true, true)]
            public int LinkedResourceId2
            {
                get { return Owner.LinkedResourceId2; }
                set
                {
                    Owner.LinkedResourceId2 = value;
                    OnUpdated();
                }
            }

            #endregion
        }

        #endregion

        #region ICscMapObject Members

        public bool IsCloneable { get; } = true;

        #endregion

        #region Constructors

        public CscAccessControlMapIconItem()
        {
        }

        /// <summary>
        /// Copy constructor behind Clone; after the base copy it takes over the other item's
        /// MapItem reference, default title and title.
        /// </summary>
        public CscAccessControlMapIconItem(CscAccessControlMapIconItem other) : base(other)
        {
            DefaultTitle = other.DefaultTitle;
            MapItem = other.MapItem;
            Title = other.Title;
        }

        #endregion

        #region Public Properties

        public string DefaultTitle { get; set; }

        /// <summary>
        /// Backed by MapItem, so it throws until Initialize has assigned one; every set recomputes
        /// the icon and the title.
        /// </summary>
        public int LinkedResourceId
        {
            get { return MapItem.LinkedResourceId; }
            set
            {
                MapItem.LinkedResourceId = value;
                UpdateTitle();
            }
        }

        public int LinkedResourceId2
        {
            get { return MapItem.LinkedResourceId2; }
            set { MapItem.LinkedResourceId2 = value; }
        }

        public CentralServer.MapItem MapItem { get; private set; }

        #endregion

        #region ICscMapObject Members

        public ICSObject CSObject
        {
            get { return MapItem; }
        }
        /// <summary>
        /// DefaultTitle must exist before UpdateTitle, which falls back to it when no resource is
        /// linked. The count covers every item in the map, not only access control icons, so with 3
        /// items present the format receives 4. Stored UI data is applied only when it is not
        /// blank.
        /// </summary>
        public void Initialize(MapData data, CentralServer.MapItem mapItem)
        {
            MapItem = mapItem;

            DefaultTitle = string.Format(Csc.Maps.Properties.Resources.Item_DefaultTitle_Format,
                data.GetAllItems().Count() + 1);
            UpdateTitle();
            if (!string.IsNullOrWhiteSpace(mapItem.UIData))
                SetUiData(data, mapItem.UIData);
        }


        /// <summary>
        /// Stores GetUiData's result in UIData, the same string that Initialize later passes to
        /// SetUiData.
        /// </summary>
        public void UpdateCSObject(MapData scene)
        {
            MapItem.UIData = GetUiData(scene);
        }

        #endregion

        #region Non-public Methods

        public override object Clone()
        {
            return new CscAccessControlMapIconItem(this);
        }

        protected override IUiProperties CreateUiProperties()
        {
            return new CscGeneralMapIconItemUiProperties(this);
        }

        /// <summary>
        /// The icon comes from the cached resource's image type, or DefaultImageType when the id is
        /// not cached. The title is the formatted resource display name for a non-zero id,
        /// otherwise DefaultTitle.
        /// </summary>
        private void UpdateTitle()
        {
            var resource = Globals.CurrentSession.DataReader.GetCachedItem<Resource>(LinkedResourceId);
            var ico = resource != null ? resource.GetImageType() : DefaultImageType;
            DefaultIconId = ImageHelpers.GetId(ico);

            Title = MapItem.LinkedResourceId != 0
                ? MapItem.LinkedResourceId.FormatWith(Globals.Formatters.ResourceDisplayNameFormatter, null)
                : DefaultTitle;
        }

        #endregion
    }
}
