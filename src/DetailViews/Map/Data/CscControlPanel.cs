/*
 * Wraps a central-server MapItem as a control panel on a map. Initialize must run first: it stores
 * the MapItem behind LinkedResourceId, numbers a default title among the map's existing control
 * panels and applies any stored UI data. The title follows the linked resource id, and
 * UpdateCSObject writes the UI data back. A nested property-grid wrapper exposes only the linked
 * id for editing.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using Garvanex.Controls.CustomRepositoryItem.Generic;
using Garvanex.Controls.Grids.CustomPropertyGrid;
using Csc.D2D;
using Csc.D2D.Maps;
using Csc.Infrastructure.Annotations;
using Csc.Infrastructure.Utililities;
using Garvanex.Shell.Helpers;
using static Garvanex.Shell.Views.DetailViews.Map.Editors.ResourceIdEditor;
using CentralServer;

namespace Garvanex.Shell.Views.DetailViews.Map.Data
{
    using ControlPanel = Csc.D2D.Maps.ControlPanel;

    public class CscControlPanel : ControlPanel, ICscMapObject
    {
        #region ICscMapObject Members

        public bool IsCloneable { get; } = true;

        #endregion
        #region Fields

        /// <summary>
        /// Grid wrapper with a single editable property; its setter writes straight to the owner,
        /// whose own setter then refreshes the title.
        /// </summary>
        private class CscControlPanelUiProperties : GarvanexUiMapIconItemProperties<CscControlPanel>
        {
            #region Constructors

            public CscControlPanelUiProperties(CscControlPanel owner) : base(owner)
            {
            }

            #endregion

            #region Public Properties

            [UsedImplicitly]
            [Category("Appearance")]
            [Display(Name = "CscControlPanelUiProperties_LinkedResource",
                ResourceType = typeof (Properties.Resources), Order = 200)]
            [EditorControl(typeof (CustomRepositoryItem<ControlPanelIdEditor>), true, true)]
            public int LinkedResourceId
            {
                get { return Owner.LinkedResourceId; }
                set
                {
                    Owner.LinkedResourceId = value;
                }
            }

            #endregion
        }

        #endregion

        #region Constructors

        public CscControlPanel()
        {
        }

        /// <summary>
        /// Copy constructor behind Clone; after the base copy it takes over the other panel's
        /// MapItem reference, default title and title.
        /// </summary>
        public CscControlPanel(CscControlPanel other) : base(other)
        {
            DefaultTitle = other.DefaultTitle;
            MapItem = other.MapItem;
            Title = other.Title;
        }

        #endregion

        #region Public Properties

        public string DefaultTitle { get; set; }

        /// <summary>
        /// Stored on MapItem, so it throws until Initialize has run; each set recomputes Title from
        /// the new id.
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

        public CentralServer.MapItem MapItem { get; private set; }

        #endregion

        #region ICscMapObject Members

        public ICSObject CSObject
        {
            get { return MapItem; }
        }

        /// <summary>
        /// Only existing ControlPanel items are counted, so with two panels already in the map the
        /// default title is formatted with 3. DefaultTitle is assigned before UpdateTitle because a
        /// zero link falls back to it. UI data is applied only when it is not blank.
        /// </summary>
        public void Initialize(MapData data, CentralServer.MapItem mapItem)
        {
            MapItem = mapItem;

            DefaultTitle = string.Format(Csc.Maps.Properties.Resources.ControlPanel_DefaultTitle_Format,
                data.GetAllItems().OfType<ControlPanel>().Count() + 1);
            UpdateTitle();
            if (!string.IsNullOrWhiteSpace(mapItem.UIData))
                SetUiData(data, mapItem.UIData);
        }


        /// <summary>
        /// Stores GetUiData's result in UIData, the string that Initialize hands back to SetUiData.
        /// </summary>
        public void UpdateCSObject(MapData scene)
        {
            MapItem.UIData = GetUiData(scene);
        }

        #endregion

        #region Non-public Methods

        public override object Clone()
        {
            return new CscControlPanel(this);
        }

        protected override IUiProperties CreateUiProperties()
        {
            return new CscControlPanelUiProperties(this);
        }

        /// <summary>
        /// A non-zero link shows the resource display name from the shared formatter; 0 shows
        /// DefaultTitle.
        /// </summary>
        private void UpdateTitle()
        {
            Title = MapItem.LinkedResourceId != 0
                ? MapItem.LinkedResourceId.FormatWith(Globals.Formatters.ResourceDisplayNameFormatter, null)
                : DefaultTitle;
        }

        #endregion
    }
}
