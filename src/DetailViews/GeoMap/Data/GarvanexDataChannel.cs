/*
 * Binds a map data channel to a server MapItem, which holds its linked resource id and its
 * serialized UI state. Initialize must run first: it stores the MapItem, builds a numbered default
 * title, picks the shown title and restores saved UI data. UpdateCSObject writes that UI data back
 * later. A nested class exposes the linked resource and a geographic coordinate in the property
 * grid.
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
	using DataChannel = Csc.D2D.Maps.DataChannel;

	public class GarvanexDataChannel : DataChannel, ICscMapObject
	{
		public bool IsCloneable { get; } = true;

		public GarvanexDataChannel() { }

		/// <summary>
		/// Adds DefaultTitle and MapItem to whatever the base copy constructor carries over.
		/// </summary>
		public GarvanexDataChannel(GarvanexDataChannel other) : base(other)
		{
			DefaultTitle = other.DefaultTitle;
			MapItem = other.MapItem;
		}

		public string DefaultTitle { get; set; }

		/// <summary>
		/// Reads and writes through MapItem, so Initialize or the copy constructor must have set it
		/// first. The setter also refreshes Title.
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
			// Numbers the default from the data channels already in the data, so with two present
			// the format gets 3. It is set before UpdateTitle because UpdateTitle falls back to
			// it.
			DefaultTitle = string.Format(Resources.DataChannel_DefaultTitle_Format, data.GetAllItems().OfType<DataChannel>().Count() + 1);
			UpdateTitle();
			if (string.IsNullOrWhiteSpace(mapItem.UIData))
				return;
			SetUiData(data, mapItem.UIData);
		}

		public ICSObject CSObject => MapItem;
		
		/// <summary>
		/// Counterpart of SetUiData in Initialize: it stores the current UI state on the MapItem.
		/// </summary>
		public void UpdateCSObject(MapData scene) => MapItem.UIData = GetUiData(scene);

		public override object Clone()
		{
			return new GarvanexDataChannel(this);
		}

		protected override IUiProperties CreateUiProperties()
		{
			return new GarvanexGeoDataChannelUiProperties(this);
		}

		private void UpdateTitle()
		{
			// A zero id means no linked resource, so the default title is shown. Any other id is
			// shown through the resource display-name formatter.
			Title = MapItem.LinkedResourceId != 0
				? MapItem.LinkedResourceId.FormatWith(Globals.Formatters.ResourceDisplayNameFormatter)
				: DefaultTitle;
		}

		private class GarvanexGeoDataChannelUiProperties : GarvanexUiMapIconItemProperties<GarvanexDataChannel>
		{
			public GarvanexGeoDataChannelUiProperties(GarvanexDataChannel owner) : base(owner) { }

			[UsedImplicitly]
			[Category("Appearance")]
			[Display(Name = "GarvanexDataChannelUiProperties_LinkedResource", ResourceType = typeof(Properties.Resources), Order = 200)]
			[EditorControl(typeof(CustomRepositoryItem<DataChannelIdEditor>))]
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
				// Scene bounds are passed only when SceneData is an IScene; otherwise the
				// conversion gets null bounds. The setter converts back the same way.
				get => Owner.Location.ToGeoCoordinate(Owner.SceneData.TryCast<IScene>()?.Bounds);

				set
				{
					Point point = value.ToPoint(Owner.SceneData.TryCast<IScene>()?.Bounds);
					Owner.Location = point;
				}
			}
		}
	}
}
