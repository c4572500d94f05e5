/*
 * Wraps a data channel map element so it can be loaded from and saved to a server-side MapItem and
 * edited in the property grid. Initialize must run before LinkedResourceId or UpdateCSObject,
 * since MapItem is null until Initialize assigns it or the copy constructor copies it. Initialize
 * restores saved UI data from MapItem.UIData and UpdateCSObject writes the current state back,
 * while UpdateTitle keeps Title in step with the linked resource id. The nested properties class
 * exposes that id to the grid and routes edits back through the owner.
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
    using DataChannel = Csc.D2D.Maps.DataChannel;

    public class CscDataChannel : DataChannel, ICscMapObject
    {
        #region Public Properties

        /// <summary>
        /// Declared with new, so it hides the base member instead of overriding it; code reading
        /// IsCloneable through a DataChannel reference gets the base value, not this true.
        /// </summary>
        public new bool IsCloneable { get; } = true;

        #endregion //Properties

        #region Constructors

        public CscDataChannel()
        {
        }

        /// <summary>
        /// The copy shares the same MapItem reference as the source, so an id set on either one
        /// changes the MapItem the other one reads.
        /// </summary>
        public CscDataChannel(CscDataChannel other) : base(other)
        {
            DefaultTitle = other.DefaultTitle;
            MapItem      = other.MapItem;
        }

        #endregion //Constructors

        #region ICscMapObject Members

        public string DefaultTitle { get; set; }

        public int LinkedResourceId
        {
            get { return MapItem.LinkedResourceId; }
            // Writes through to the MapItem and then recomputes Title, so the grid shows the new
            // resource name at once.
            set
            {
                MapItem.LinkedResourceId = value;
                UpdateTitle();
            }
        }

        public MapItem MapItem { get; private set; }

        public ICSObject CSObject => MapItem;

        public void Initialize(MapData data, MapItem mapItem)
        {
            MapItem      = mapItem;
            // Numbers the default title from how many DataChannel items the scene already holds:
            // with two present, the format receives 3.
            DefaultTitle = string.Format(Csc.Maps.Properties.Resources.DataChannel_DefaultTitle_Format, data.GetAllItems().OfType<DataChannel>().Count() + 1);

            UpdateTitle();

            // With no saved UI data the element keeps its constructor defaults and only the title
            // is set.
            if (string.IsNullOrWhiteSpace(mapItem.UIData))
            {
                return;
            }

            SetUiData(data, mapItem.UIData);
        }

        public void UpdateCSObject(MapData scene) { MapItem.UIData = GetUiData(scene); }

        #endregion //ICscMapObject Members

        #region Clone

        public override object Clone() { return new CscDataChannel(this); }

        #endregion //Clone

        #region UiProperties

        protected override IUiProperties CreateUiProperties() { return new CscDataChannelUiProperties(this); }

        #endregion //UiProperties

        #region Private Methods

        private void UpdateTitle()
        {
            Title = MapItem.LinkedResourceId != 0 ? MapItem.LinkedResourceId.FormatWith(Globals.Formatters.ResourceDisplayNameFormatter) : DefaultTitle;
        }

        #endregion //Private Methods

        #region CscDataChannelUiProperties

        private class CscDataChannelUiProperties : GarvanexUiMapIconItemProperties<CscDataChannel>
        {
            #region Constructors

            public CscDataChannelUiProperties(CscDataChannel owner) : base(owner)
            {
            }

            #endregion //Constructors

            #region Public Properties

            [UsedImplicitly]
            [Category("Appearance")]
            [Display(Name        = nameof(Properties.Resources.GarvanexDataChannelUiProperties_LinkedResource),
                     ResourceType = typeof(Properties.Resources),
                     Order        = 200)]
            [EditorControl(typeof(CustomRepositoryItem<Editors.ResourceIdEditor.DataChannelIdEditor>),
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

        #endregion //CscDataChannelUiProperties
    }
}
