/*
 * Wraps a shared layout map element so it can be loaded from and saved to a server-side MapItem
 * and edited in the property grid. Initialize must run before LinkedResourceId or UpdateCSObject,
 * since MapItem is null until then. Initialize restores saved UI data and UpdateCSObject writes it
 * back to MapItem.UIData, while UpdateTitle keeps Title in step with the linked layout id.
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
    public class CscSharedLayout : SharedLayout, ICscMapObject
    {
        #region Public Properties

        public new bool IsCloneable { get; } = true;

        #endregion //Properties

        #region Constructors

        public CscSharedLayout()
        {
        }

        public CscSharedLayout(CscSharedLayout other) : base(other)
        {
            DefaultTitle = other.DefaultTitle;
            MapItem      = other.MapItem;
            // The clone shares the source's MapItem reference and copies Title, so it shows the
            // same caption without calling UpdateTitle.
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
                // Recomputing here keeps Title matched to the id; with an id of 0 Title returns to
                // DefaultTitle.
                UpdateTitle();
            }
        }

        public MapItem MapItem { get; private set; }

        public ICSObject CSObject => MapItem;

        public void Initialize(MapData data, MapItem mapItem)
        {
            MapItem      = mapItem;
            // Counts the SharedLayout items already in the scene: with none present the format
            // receives 1.
            DefaultTitle = string.Format(Csc.Maps.Properties.Resources.SharedLayout_DefaultTitle_Format, data.GetAllItems().OfType<SharedLayout>().Count() + 1);

            UpdateTitle();

            // Without saved UI data only MapItem and the title are set.
            if (string.IsNullOrWhiteSpace(mapItem.UIData))
            {
                return;
            }

            SetUiData(data, mapItem.UIData);
        }

        /// <summary>
        /// Serialises the current state into UIData; it is the counterpart to the SetUiData call in
        /// Initialize.
        /// </summary>
        public void UpdateCSObject(MapData scene) { MapItem.UIData = GetUiData(scene); }

        #endregion //ICscMapObject Members

        #region Clone

        public override object Clone() { return new CscSharedLayout(this); }

        #endregion //Clone

        #region UiProperties

        /// <summary>
        /// The grid edits this nested object, whose LinkedResourceId setter goes through the owner
        /// so Title updates too.
        /// </summary>
        protected override IUiProperties CreateUiProperties() { return new CscSharedLayoutUiProperties(this); }

        #endregion //UiProperties

        #region Private Methods

        private void UpdateTitle()
        {
            Title = MapItem.LinkedResourceId != 0 ? MapItem.LinkedResourceId.FormatWith(Globals.Formatters.ResourceDisplayNameFormatter) : DefaultTitle;
        }

        #endregion //Private Methods

        #region CscSharedLayoutUiProperties

        private class CscSharedLayoutUiProperties : GarvanexUiMapIconItemProperties<CscSharedLayout>
        {
            #region Constructors

            public CscSharedLayoutUiProperties(CscSharedLayout owner) : base(owner)
            {
            }

            #endregion //Constructors

            #region Public Properties

            [UsedImplicitly]
            [Category("Appearance")]
            [Display(Name        = nameof(Properties.Resources.GarvanexSharedLayoutUiProperties_LinkedResource),
                     ResourceType = typeof(Properties.Resources),
                     Order        = 200)]
            [EditorControl(typeof(CustomRepositoryItem<Editors.ResourceIdEditor.LayoutIdEditor>),
                                                    true,
                                                    true,
                                                    DefaultBoolean.Default,
                                                    DefaultBoolean.Default)]
            public int LinkedResourceId
            {
                // Uses the layout id picker and shares the owner's value with no copy of its own.
                get { return Owner.LinkedResourceId; }
                set { Owner.LinkedResourceId = value; }
            }

            #endregion //Properties
        }

        #endregion //CscSharedLayoutUiProperties
    }
}
