/*
 * Represents a map link element on a map scene, backed by a server-side MapItem whose
 * LinkedResourceId is picked with a map-id editor. Initialize stores the MapItem, numbers a
 * default title, derives Title from the linked resource and then applies any stored UIData;
 * UpdateCSObject writes the scene state back into MapItem.UIData. The linked-resource property
 * reads and writes MapItem directly, so Initialize or the copy constructor must have set it.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using CentralServer;
using Garvanex.Controls.CustomRepositoryItem.Generic;
using Garvanex.Controls.Grids.CustomPropertyGrid;
using Csc.D2D;
using Csc.D2D.Maps;
using Csc.Infrastructure;
using Csc.Infrastructure.Annotations;
using Csc.Infrastructure.Serialization;
using Csc.Infrastructure.Utililities;
using Garvanex.Shell.Properties;
using static Garvanex.Shell.Views.DetailViews.Map.Editors.ResourceIdEditor;
using DevExpress.XtraEditors.Repository;

namespace Garvanex.Shell.Views.DetailViews.Map.Data
{
	public class CscMapLink : MapLink, ICscMapObject
    {
		public bool IsCloneable { get; } = true;

        public CscMapLink()
        {
        }

        /// <summary>
        /// Also copies Title, so the clone shows the same caption without recomputing it.
        /// </summary>
        public CscMapLink(CscMapLink other) : base(other)
        {
            DefaultTitle = other.DefaultTitle;
            MapItem = other.MapItem;
            Title = other.Title;
        }
        
		public string DefaultTitle { get; set; }

        /// <summary>
        /// Setting the link recomputes Title; 0 falls back to DefaultTitle.
        /// </summary>
        public int LinkedResourceId
        {
            get { return MapItem.LinkedResourceId; }
            set { MapItem.LinkedResourceId = value; UpdateTitle(); }
        }
        public CentralServer.MapItem MapItem { get; private set; }
        public CentralServer.ICSObject CSObject => MapItem;

        public void Initialize(MapData data, CentralServer.MapItem mapItem)
        {
            MapItem = mapItem;
            // Counts the map links already in the scene plus one, so with one link present the new
            // one is numbered 2.
            DefaultTitle =
                string.Format(Csc.Maps.Properties.Resources.MapLink_DefaultTitle_Format,
                    data.GetAllItems().OfType<MapLink>().Count() + 1);
            UpdateTitle();
            // With blank UIData the element keeps its default layout.
            if (string.IsNullOrWhiteSpace(mapItem.UIData))
                return;
            SetUiData(data, mapItem.UIData);
        }

        public void UpdateCSObject(MapData scene)
        {
            MapItem.UIData = GetUiData(scene);
        }

        public override object Clone()
        {
            return new CscMapLink(this);
        }

        protected override IUiProperties CreateUiProperties()
        {
            return new CscMapLinkUiProperties(this);
        }

        private void UpdateTitle()
        {
            Title = MapItem.LinkedResourceId != default(int)
                ? MapItem.LinkedResourceId.FormatWith(Globals.Formatters.ResourceDisplayNameFormatter)
                : DefaultTitle;
        }

		/// <summary>
		/// Adds the linked resource to the grid at order 200, edited through MapIdEditor.
		/// </summary>
		private class CscMapLinkUiProperties : GarvanexUiMapIconItemProperties<CscMapLink>
        {
            public CscMapLinkUiProperties(CscMapLink owner)
                : base(owner)
            {
            }

            [UsedImplicitly]
            [Category("Appearance")]
            [Display(Name = "CscMapLinkUiProperties_LinkedResource", ResourceType = typeof(Resources), Order = 200)]
			[EditorControl(typeof(CustomRepositoryItem<MapIdEditor>))]
			public int LinkedResourceId { get { return Owner.LinkedResourceId; } set { Owner.LinkedResourceId = value; } }
		}
    }
}
