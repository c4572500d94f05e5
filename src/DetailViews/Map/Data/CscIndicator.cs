/*
 * Wraps an indicator map element so it can be loaded from and saved to a server-side MapItem and
 * edited in the property grid, including a second linked channel id and a show-state toggle.
 * Initialize must run before the id properties or UpdateCSObject, as MapItem is null until then.
 * Initialize restores saved UI data from MapItem.UIData and UpdateCSObject writes it back; only
 * the primary linked id drives Title. The nested properties class forwards each grid edit to the
 * owner.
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
using Csc.Maps;
using DefaultBoolean = DevExpress.Utils.DefaultBoolean;
using Grids = Garvanex.Controls.Grids;
using MapItem = CentralServer.MapItem;

namespace Garvanex.Shell.Views.DetailViews.Map.Data
{
    using Indicator = Csc.D2D.Maps.Indicator;

    public class CscIndicator : Indicator, ICscMapObject
    {
        #region Public Properties

        /// <summary>
        /// Hides the base member with new, so a reference typed as Indicator reads the base value
        /// instead.
        /// </summary>
        public new bool IsCloneable { get; } = true;

        #endregion //Properties

        #region Constructors

        public CscIndicator()
        {
            // Only new elements get this caption here; the copy constructor skips it.
            StateTitle = "Indicator state";
        }

        public CscIndicator(CscIndicator other) : base(other)
        {
            DefaultTitle = other.DefaultTitle;
            MapItem      = other.MapItem;
            // Title is copied explicitly so the clone shows the same caption as the source even
            // before any id change.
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
                // Updates the shared MapItem and recomputes Title from the new id.
                MapItem.LinkedResourceId = value;
                UpdateTitle();
            }
        }

        public int LinkedResourceId2
        {
            get { return MapItem.LinkedResourceId2; }
            // Unlike LinkedResourceId, setting the second id leaves Title unchanged.
            set { MapItem.LinkedResourceId2 = value; }
        }

        public MapItem MapItem { get; private set; }

        public ICSObject CSObject => MapItem;

        public void Initialize(MapData data, MapItem mapItem)
        {
            MapItem      = mapItem;
            // With four Indicator items already in the scene the format receives 5.
            DefaultTitle = string.Format(Csc.Maps.Properties.Resources.Indicator_DefaultTitle_Format, data.GetAllItems().OfType<Indicator>().Count() + 1);

            UpdateTitle();

            // Blank UI data leaves the constructor defaults, including the state caption,
            // untouched.
            if (string.IsNullOrWhiteSpace(mapItem.UIData))
            {
                return;
            }

            SetUiData(data, mapItem.UIData);
        }

        public void UpdateCSObject(MapData scene) { MapItem.UIData = GetUiData(scene); }

        #endregion //ICscMapObject Members

        #region Clone

        /// <summary>
        /// The clone shares the source's MapItem, so both elements read and write one linked id and
        /// one UI data string.
        /// </summary>
        public override object Clone() { return new CscIndicator(this); }

        #endregion //Clone

        #region UiProperties

        protected override IUiProperties CreateUiProperties() { return new CscIndicatorUiProperties(this); }

        #endregion //UiProperties

        #region Private Methods

        private void UpdateTitle()
        {
            // Zero means no linked resource and shows DefaultTitle; any other id is shown through
            // the resource display name formatter.
            Title = MapItem.LinkedResourceId != 0 ? MapItem.LinkedResourceId.FormatWith(Globals.Formatters.ResourceDisplayNameFormatter) : DefaultTitle;
        }

        #endregion //Private Methods

        #region CscIndicatorUiProperties

        private class CscIndicatorUiProperties : GarvanexUiMapIconItemProperties<CscIndicator>
        {
            #region Constructors

            public CscIndicatorUiProperties(CscIndicator owner) : base(owner)
            {
            }

            #endregion //Constructors

            #region Public Properties

            [UsedImplicitly]
            [Category("Appearance")]
            [Display(Name        = nameof(Properties.Resources.GarvanexIndicatorUiProperties_LinkedResource),
                     ResourceType = typeof(Properties.Resources),
                     Order        = 200)]
            [EditorControl(typeof(CustomRepositoryItem<Editors.ResourceIdEditor.IndicatorIdEditor>),
                                                    true,
                                                    true,
                                                    DefaultBoolean.Default,
                                                    DefaultBoolean.Default)]
            public int LinkedResourceId
            {
                get { return Owner.LinkedResourceId; }
                set { Owner.LinkedResourceId = value; }
            }

            [UsedImplicitly]
            [Category("Appearance")]
            [Display(Name        = nameof(Properties.Resources.GarvanexIndicatorUiProperties_ShowState),
                     ResourceType = typeof(Properties.Resources),
                     Order        = 1000)]
            [EditorControl(typeof(DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit),
                                                    false,
                                                    true,
                                                    DefaultBoolean.Default,
                                                    DefaultBoolean.Default)]
            public bool ShowState
            {
                // Passes straight to the owner, so toggling the check box changes the element
                // directly.
                get { return Owner.ShowState; }
                set { Owner.ShowState = value; }
            }

            [UsedImplicitly]
            [Category("Appearance")]
            [Display(Name = nameof(Properties.Resources.GarvanexUiProperties_LinkedChannel), ResourceType = typeof(Properties.Resources), Order = 1100)]
            [EditorControl(typeof(CustomRepositoryItem<Editors.ResourceIdEditor.ChannelIdEditor>),
                                                    true,
                                                    true,
                                                    DefaultBoolean.Default,
                                                    DefaultBoolean.Default)]
            public int LinkedResourceId2
            {
                // Edited with a channel id picker and stored as the MapItem's second id; the
                // primary id above uses the indicator picker.
                get { return Owner.LinkedResourceId2; }
                set { Owner.LinkedResourceId2 = value; }
            }

            #endregion //Properties
        }

        #endregion //CscIndicatorUiProperties
    }
}
