/*
 * Binds a map zone to a server MapItem holding a linked resource id, a second id for an indicator
 * colour source, and serialized UI state. Initialize sets the MapItem, numbers a default title,
 * restores UI data, and clears the second id unless indicator colour is in use. The nested
 * property class keeps the second id and UseIndicatorColor in step and calls OnUpdated after each
 * edit.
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
using Csc.Maps;
using Csc.Maps.Properties;
using Garvanex.Shell.Helpers;
using static Garvanex.Shell.Views.DetailViews.Map.Editors.ResourceIdEditor;
using CentralServer;
using DevExpress.XtraEditors.Repository;
using MapItem = CentralServer.MapItem;

namespace Garvanex.Shell.Views.DetailViews.GeoMap.Data
{
	public class GarvanexZone : Zone, ICscMapObject
	{
		public bool IsCloneable { get; } = true;

		public GarvanexZone() { }

		/// <summary>
		/// Unlike the other map items, this also copies Title, so a title typed in by hand survives
		/// cloning.
		/// </summary>
		public GarvanexZone(GarvanexZone other) : base(other)
		{
			DefaultTitle = other.DefaultTitle;
			MapItem = other.MapItem;
			Title = other.Title;
		}

		public string DefaultTitle { get; set; }

		public int LinkedResourceId
		{
			get => MapItem.LinkedResourceId;
			set
			{
				MapItem.LinkedResourceId = value;
				UpdateTitle();
			}
		}

		public int LinkedResourceId2
		{
			get => MapItem.LinkedResourceId2;
			set => MapItem.LinkedResourceId2 = value;
		}

		public MapItem MapItem { get; private set; }
		public ICSObject CSObject => MapItem;

		public void Initialize(MapData data, MapItem mapItem)
		{
			MapItem = mapItem;
			// Counts the existing zones plus one, so the first zone gets 1. This comes before
			// UpdateTitle, which may fall back to it.
			DefaultTitle = string.Format(Resources.Zone_DefaultTitle_Format, data.GetAllItems().OfType<Zone>().Count() + 1);
			UpdateTitle();

			if (!string.IsNullOrWhiteSpace(mapItem.UIData))
				SetUiData(data, mapItem.UIData);

			// Runs after SetUiData so it sees any state that call restored. It then drops a
			// colour-source id that is not in use.
			if (!UseIndicatorColor)
				LinkedResourceId2 = 0;
		}

		public void UpdateCSObject(MapData scene) => MapItem.UIData = GetUiData(scene);

		public override object Clone() => new GarvanexZone(this);

		protected override IUiProperties CreateUiProperties() => new GarvanexZoneUiProperties(this);

		/// <summary>
		/// Zero means no linked resource and shows DefaultTitle. Otherwise the id is formatted as a
		/// resource display name.
		/// </summary>
		private void UpdateTitle() => Title = MapItem.LinkedResourceId != 0
			? MapItem.LinkedResourceId.FormatWith(Globals.Formatters.ResourceDisplayNameFormatter)
			: DefaultTitle;

		private class GarvanexZoneUiProperties : GarvanexUiMapShapeItemProperties<GarvanexZone>
		{
			public GarvanexZoneUiProperties(GarvanexZone owner) : base(owner) { }

			[Category("Appearance")]
			[Display(Name = "GarvanexUiProperties_Title", ResourceType = typeof(Properties.Resources), Order = 100)]
			[UsedImplicitly]
			public string Title
			{
				get => Owner.Title;

				set
				{
					Owner.Title = value;
					OnUpdated();
				}
			}

			[UsedImplicitly]
			[Category("Appearance")]
			[Display(Name = "GarvanexCameraUiProperties_LinkedIndicator", ResourceType = typeof(Properties.Resources), Order = 1700)]
			[EditorControl(typeof(CustomRepositoryItem<ColorSourceLinkedResourceIdEditor>))]
			public int LinkedResourceId2
			{
				get => Owner.LinkedResourceId2;

				// A nonzero id turns indicator colour on and zero turns it off, which keeps the
				// flag consistent with the check in Initialize.
				set
				{
					Owner.LinkedResourceId2 = value;
					Owner.UseIndicatorColor = value != 0;
					OnUpdated();
				}
			}

			[UsedImplicitly]
			[Category("Appearance")]
			[Display(Name = "UiProperties_LinkedResource_DisplayName", ResourceType = typeof(Properties.Resources), Order = 150)]
			[EditorControl(typeof(CustomRepositoryItem<GeneralLinkedResourceIdEditor>))]
			public int LinkedResourceId
			{
				get => Owner.LinkedResourceId;

				// If the resource is cached and is a colour source, it also becomes the colour
				// link. For example, setting 42 gives LinkedResourceId2 = 42 and turns colour on.
				// A cached resource that is not a colour source, or has no info, sets the link to
				// 0 and turns colour off. An id that is not cached leaves both unchanged.
				set
				{
					Owner.LinkedResourceId = value;
					if (Globals.CurrentSession.DataReader.Cache.TryGetItem(value, out Resource _))
					{
						var isIndicatorSource = Globals.CurrentSession.DataReader.Cache.GetResourceInfo(value)?.IsColorSource ?? false;
						var linkedId2 = isIndicatorSource ? value : 0;
						Owner.LinkedResourceId2 = linkedId2;
						Owner.UseIndicatorColor = linkedId2 != 0;
					}
					OnUpdated();
				}
			}
		}
	}
}
