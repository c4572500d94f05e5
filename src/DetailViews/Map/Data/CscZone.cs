/*
 * Wraps a central-server MapItem as a zone shape on a map, with a title, a linked resource and a
 * second linked id that serves as an indicator color source. Initialize stores the MapItem,
 * numbers a default title among existing zones and applies stored UI data. After that, it clears
 * the indicator id when UseIndicatorColor is off. The nested property-grid wrapper keeps
 * UseIndicatorColor equal to whether the indicator id is non-zero. UpdateCSObject writes the UI
 * data back into the MapItem.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using Garvanex.Controls.CustomRepositoryItem;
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
    public class CscZone : Zone, ICscMapObject
    {
        #region ICscMapObject Members

        public bool IsCloneable { get; } = true;

        #endregion

        #region Fields

        /// <summary>
        /// Exposes the editable properties of a zone.
        /// </summary>
        private class CscZoneUiProperties : GarvanexUiMapShapeItemProperties<CscZone>
        {
            #region Constructors

            /// <summary>
            /// Initializes a new instance of the <see cref="CscZoneUiProperties"/> class.
            /// </summary>
            /// <param name="owner">The <see cref="CscZone" />, which is represented by the current instance.</param>
            public CscZoneUiProperties(CscZone owner)
                : base(owner)
            {

            }

            #endregion

            /// <summary>
            /// Gets or sets display title.
            /// </summary>
            [Category("Appearance")]
            [Display(Name = "CscUiProperties_Title", ResourceType = typeof(Properties.Resources), Order = 100)]
            [UsedImplicitly]
            public string Title
            {
                get { return Owner.Title; }
                // Sets the title directly; a later change of LinkedResourceId runs UpdateTitle and
                // replaces this text with the resource name or DefaultTitle.
                set
                {
                    Owner.Title = value;
                    OnUpdated();
                }
            }

            [UsedImplicitly]
            [Category("Appearance")]
            [Display(Name = "CscCameraUiProperties_LinkedIndicator",
                ResourceType = typeof(Properties.Resources), Order = 1700)]
            [EditorControl(typeof(CustomRepositoryItem<ColorSourceLinkedResourceIdEditor>), true, true)]
            public int LinkedResourceId2
            {
                get { return Owner.LinkedResourceId2; }
                set
                {
                    Owner.LinkedResourceId2 = value;
                    // Ties the flag to the id: 0 turns indicator coloring off and any other id
                    // turns it on. The owner's own LinkedResourceId2 setter does not touch the
                    // flag, so edits that bypass this wrapper must set it themselves.
                    Owner.UseIndicatorColor = value != 0;
                    OnUpdated();
                }
            }

            [UsedImplicitly]
            [Category("Appearance")]
            [Display(Name = "UiProperties_LinkedResource_DisplayName",
                ResourceType = typeof(Properties.Resources), Order = 150)]
            [EditorControl(typeof(CustomRepositoryItem<GeneralLinkedResourceIdEditor>), true, true)]
            public int LinkedResourceId
            {
                get { return Owner.LinkedResourceId; }
                // A cached color source becomes both ids and turns UseIndicatorColor on; for
                // example, picking cached color source 42 sets both ids to 42 with the flag on. A
                // cached resource that is not a color source sets the indicator to 0 and turns the
                // flag off. An uncached id leaves the indicator id and the flag as they were.
                set
                {
                    Owner.LinkedResourceId = value;
                    Resource resource;
                    if (Globals.CurrentSession.DataReader.Cache.TryGetItem<Resource>(value, out resource))
                    {
                        int resource2Id;
                        // A missing resource info is treated as not a color source.
                        if (Globals.CurrentSession.DataReader.Cache.GetResourceInfo(value)?.IsColorSource ?? false)
                            resource2Id = value;
                        else
                            resource2Id = 0;
                        Owner.LinkedResourceId2 = resource2Id;
                        Owner.UseIndicatorColor = resource2Id != 0;
                    }
                    OnUpdated();
                }
            }
        }

        #endregion

        #region Constructors

        public CscZone()
        {
        }

        /// <summary>
        /// Copy constructor behind Clone; after the base copy it takes over the other zone's
        /// MapItem reference, default title and title.
        /// </summary>
        public CscZone(CscZone other)
            : base(other)
        {
            DefaultTitle = other.DefaultTitle;
            MapItem = other.MapItem;
            Title = other.Title;
        }

        #endregion

        #region Public Properties

        public string DefaultTitle { get; set; }

        /// <summary>
        /// Backed by MapItem, so it throws before Initialize; each set recomputes Title.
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
        /// Only existing Zone items are counted, so two zones give 3 to the format. The
        /// UseIndicatorColor check runs after any stored UI data has been applied. If the flag is
        /// false at that point, the MapItem's indicator id is reset to 0, so a stale indicator is
        /// not kept.
        /// </summary>
        public void Initialize(MapData data, CentralServer.MapItem mapItem)
        {
            MapItem = mapItem;

            DefaultTitle = string.Format(Csc.Maps.Properties.Resources.Zone_DefaultTitle_Format, data.GetAllItems().OfType<Zone>().Count() + 1);
            UpdateTitle();
            if (!string.IsNullOrWhiteSpace(mapItem.UIData))
                SetUiData(data, mapItem.UIData);

            if (!UseIndicatorColor)
                LinkedResourceId2 = 0;
        }

        public void UpdateCSObject(MapData scene)
        {
            // Stores GetUiData's result in UIData, the string Initialize passes to SetUiData when
            // the zone is rebuilt.
            MapItem.UIData = GetUiData(scene);
        }

        #endregion
        #region Non-public Methods

        public override object Clone()
        {
            return new CscZone(this);
        }

        protected override IUiProperties CreateUiProperties()
        {
            return new CscZoneUiProperties(this);
        }

        private void UpdateTitle()
        {
            // A non-zero link shows the formatted resource display name; 0 shows DefaultTitle.
            Title = MapItem.LinkedResourceId != 0 ? MapItem.LinkedResourceId.FormatWith(Globals.Formatters.ResourceDisplayNameFormatter, null) : DefaultTitle;
        }

        #endregion
    }
}
