/*
 * Attaches a map webpage item to a server MapItem that carries its linked resource id and
 * serialized UI state. Initialize sets the MapItem, numbers a default title, picks the shown title
 * and restores saved UI data. UpdateCSObject stores the UI data back. A nested property class
 * exposes the linked resource and a geographic coordinate for editing.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using Garvanex.Controls.CustomRepositoryItem.Generic;
using Garvanex.Controls.Grids.CustomPropertyGrid;
using Csc.D2D;
using static Csc.D2D.Helpers;
using Csc.D2D.Maps;
using Csc.Infrastructure.Annotations;
using Csc.Infrastructure.Ui;
using Csc.Infrastructure.Utililities;
using Csc.Maps;
using Csc.Maps.Properties;
using static Garvanex.Shell.Views.DetailViews.Map.Editors.ResourceIdEditor;
using CentralServer;
using MapItem = CentralServer.MapItem;
using Point = System.Windows.Point;

namespace Garvanex.Shell.Views.DetailViews.GeoMap.Data
{
	public class GarvanexWebpage : Webpage, ICscMapObject
	{
		public bool IsCloneable { get; } = true;

		public GarvanexWebpage() { }

		/// <summary>
		/// The base copy constructor runs first; this one then takes DefaultTitle and MapItem from
		/// the source.
		/// </summary>
		public GarvanexWebpage(GarvanexWebpage other) : base(other)
		{
			DefaultTitle = other.DefaultTitle;
			MapItem = other.MapItem;
		}

		public string DefaultTitle { get; set; }

		/// <summary>
		/// Delegates to MapItem, which must already be set, and refreshes Title on write.
		/// </summary>
		public int LinkedResourceId
		{
			get => MapItem.LinkedResourceId;
			set
			{
				MapItem.LinkedResourceId = value;
				UpdateTitle();
			}
		}

		public MapItem MapItem { get; private set; }

		public void Initialize(MapData data, MapItem mapItem)
		{
			MapItem = mapItem;
			// Counts the webpages already in the data plus one, so three existing gives 4. This
			// must come before UpdateTitle, which can fall back to it.
			DefaultTitle = string.Format(Resources.Webpage_DefaultTitle_Format, data.GetAllItems().OfType<Webpage>().Count() + 1);
			UpdateTitle();
			if (string.IsNullOrWhiteSpace(mapItem.UIData))
				return;
			SetUiData(data, mapItem.UIData);
		}

		public ICSObject CSObject => MapItem;

		/// <summary>
		/// Mirrors SetUiData in Initialize by serializing the current UI state into MapItem.UIData.
		/// </summary>
		public void UpdateCSObject(MapData scene) => MapItem.UIData = GetUiData(scene);

		public override object Clone()
		{
			return new GarvanexWebpage(this);
		}

		protected override IUiProperties CreateUiProperties()
		{
			return new GarvanexGeoWebpageUiProperties(this);
		}

		private void UpdateTitle()
		{
			// With id zero the default title shows; otherwise the resource display-name formatter
			// renders the id.
			Title = MapItem.LinkedResourceId != 0
				? MapItem.LinkedResourceId.FormatWith(Globals.Formatters.ResourceDisplayNameFormatter)
				: DefaultTitle;
		}

		private class GarvanexGeoWebpageUiProperties : GarvanexUiMapIconItemProperties<GarvanexWebpage>
		{
			public GarvanexGeoWebpageUiProperties(GarvanexWebpage owner) : base(owner) { }

			[UsedImplicitly]
			[Category("Appearance")]
			[Display(Name = "GarvanexWebpageUiProperties_LinkedResource", ResourceType = typeof(Properties.Resources), Order = 200)]
			[EditorControl(typeof(CustomRepositoryItem<CrossLinkIdEditor>))]
			public int LinkedResourceId
			{
				get => Owner.LinkedResourceId;

				set => Owner.LinkedResourceId = value;
			}

			[Category("Appearance")]
			[Display(Name = "UiProperties_Coordinate", ResourceType = typeof(Properties.Resources), Order = 2000)]
			[UsedImplicitly]
			public GeoCoordinate Coordinate
			{
				get => Owner.Location.ToGeoCoordinate(Owner.SceneData.TryCast<IScene>()?.Bounds);

				set
				{
					// Bounds come from SceneData only when it is an IScene, matching the getter's
					// conversion.
					Point point = value.ToPoint(Owner.SceneData.TryCast<IScene>()?.Bounds);
					Owner.Location = point;
				}
			}
		}
	}
}
