/*
 * Wraps a webpage map element so it can be loaded from and saved to a server-side MapItem and
 * edited in the property grid, where its linked id is picked with the cross-link editor.
 * Initialize must run before LinkedResourceId or UpdateCSObject, as MapItem is null until then.
 * Initialize restores saved UI data from MapItem.UIData and UpdateCSObject writes it back, while
 * UpdateTitle keeps Title in step with the linked id.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using CentralServer;
using Clt.DomainResources;
using Csc.D2D;
using Csc.D2D.Maps;
using Csc.Infrastructure.Annotations;
using Csc.Infrastructure.Utililities;
using Garvanex.Controls.CustomRepositoryItem.Generic;
using DefaultBoolean = DevExpress.Utils.DefaultBoolean;
using Grids = Garvanex.Controls.Grids;
using MapItem = CentralServer.MapItem;

namespace Garvanex.Shell.Views.DetailViews.Map.Data
{
    public class CscWebpage : Webpage, ICscMapObject
    {
        #region Public Properties

        public new bool IsCloneable { get; } = true;

        #endregion //Properties

        #region Constructors

        public CscWebpage() {}

        public CscWebpage(CscWebpage other) : base(other)
        {
            DefaultTitle = other.DefaultTitle;
            MapItem      = other.MapItem;
            // Title is copied along with a shared MapItem reference, so the clone needs no title
            // recomputation.
            Title        = other.Title;
        }

        #endregion //Constructors

        #region ICscMapObject Members

        public string DefaultTitle { get; set; }

        public int LinkedResourceId
        {
            get { return MapItem.LinkedResourceId; }
            set
            {
                MapItem.LinkedResourceId = value;
                // Only this element's title is refreshed, even when a clone shares the same
                // MapItem.
                UpdateTitle();
            }
        }

        public MapItem MapItem { get; private set; }

        public ICSObject CSObject => MapItem;

        public void Initialize(MapData data, MapItem mapItem)
        {
            MapItem      = mapItem;
            // With one Webpage already in the scene the format receives 2.
            DefaultTitle = string.Format(Csc.Maps.Properties.Resources.Webpage_DefaultTitle_Format, data.GetAllItems().OfType<Webpage>().Count() + 1);

            UpdateTitle();

            // Blank UI data means the element keeps its defaults apart from the title.
            if (string.IsNullOrWhiteSpace(mapItem.UIData))
            {
                return;
            }

            SetUiData(data, mapItem.UIData);
        }

        /// <summary>
        /// Stores the current UI state as a string in MapItem.UIData for saving.
        /// </summary>
        public void UpdateCSObject(MapData scene) { MapItem.UIData = GetUiData(scene); }

        #endregion //ICscMapObject Members

        #region Clone

        public override object Clone() { return new CscWebpage(this); }

        #endregion //Clone

        #region UiProperties

        protected override IUiProperties CreateUiProperties() { return new CscWebpageUiProperties(this); }

        #endregion //UiProperties

        #region Private Methods

        private void UpdateTitle()
        {
            // A linked id of 0 means no link and shows DefaultTitle; any other id shows the
            // formatted display name.
            Title = MapItem.LinkedResourceId != 0 ? MapItem.LinkedResourceId.FormatWith(Globals.Formatters.ResourceDisplayNameFormatter) : DefaultTitle;
        }

        #endregion //Private Methods

        #region CscWebpageUiProperties

        private class CscWebpageUiProperties : GarvanexUiMapIconItemProperties<CscWebpage>
        {
            #region Constructors

            public CscWebpageUiProperties(CscWebpage owner) : base(owner)
            {
            }

            #endregion //Constructors

            #region Public Properties

            /// <summary>
            /// Order 100 sets this entry's place in the Appearance category; edits pass to the
            /// owner, which updates MapItem and Title.
            /// </summary>
            [UsedImplicitly]
            [Category("Appearance")]
            [Display(Name        = nameof(Properties.Resources.GarvanexWebpageUiProperties_LinkedResource),
                     ResourceType = typeof(Properties.Resources),
                     Order        = 100)]
            [EditorControl(typeof(CustomRepositoryItem<Editors.ResourceIdEditor.CrossLinkIdEditor>),
                                                    true,
                                                    true,
                                                    DefaultBoolean.Default,
                                                    DefaultBoolean.Default)]
            public int LinkedResourceId
            {
                get { return Owner.LinkedResourceId; }
                set { Owner.LinkedResourceId = value; }
            }

            #endregion //Properties
        }

        #endregion //CscWebpageUiProperties
    }
}
