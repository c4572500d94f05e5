/*
 * Represents a user button on a map scene, backed by a server-side MapItem whose LinkedResourceId
 * is chosen with a user-button editor. Initialize stores the MapItem, gives a numbered default
 * title, derives Title from the linked resource and applies any stored UIData; UpdateCSObject
 * writes the scene state back into MapItem.UIData. The LinkedResourceId property goes straight to
 * MapItem, so it is usable only after Initialize or the copy constructor has set it.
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
	using UserButton = Csc.D2D.Maps.UserButton;

	public class CscUserButton : UserButton, ICscMapObject
    {
		public bool IsCloneable { get; } = true;

        public CscUserButton()
        {
        }

        /// <summary>
        /// Copies Title as well, so the clone shows the same caption as the source.
        /// </summary>
        public CscUserButton(CscUserButton other) : base(other)
        {
            DefaultTitle = other.DefaultTitle;
            MapItem = other.MapItem;
            Title = other.Title;
        }
        
		public string DefaultTitle { get; set; }

        /// <summary>
        /// Each assignment recomputes Title from the new id, falling back to DefaultTitle when it
        /// is 0.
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
            // The count covers every UserButton already in the scene; the alias makes this the
            // Csc.D2D.Maps type, so two existing buttons give index 3.
            DefaultTitle =
                string.Format(Csc.Maps.Properties.Resources.UserButton_DefaultTitle_Format,
                    data.GetAllItems().OfType<UserButton>().Count() + 1);
            UpdateTitle();
            // Blank UIData leaves the default layout untouched.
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
            return new CscUserButton(this);
        }

        protected override IUiProperties CreateUiProperties()
        {
            return new CscUserButtonUiProperties(this);
        }

        /// <summary>
        /// A nonzero id shows the resource's display name; 0 means unlinked and shows DefaultTitle.
        /// </summary>
        private void UpdateTitle()
        {
            Title = MapItem.LinkedResourceId != default(int)
                ? MapItem.LinkedResourceId.FormatWith(Globals.Formatters.ResourceDisplayNameFormatter)
                : DefaultTitle;
        }

		private class CscUserButtonUiProperties : GarvanexUiMapIconItemProperties<CscUserButton>
        {
            public CscUserButtonUiProperties(CscUserButton owner)
                : base(owner)
            {
            }

            [UsedImplicitly]
            [Category("Appearance")]
            [Display(Name = "CscUserButtonUiProperties_LinkedResource", ResourceType = typeof(Resources), Order = 200)]
			[EditorControl(typeof(CustomRepositoryItem<UserButtonIdEditor>))]
			public int LinkedResourceId { get { return Owner.LinkedResourceId; } set { Owner.LinkedResourceId = value; } }
		}
    }
}
