/*
 * Binds a map indicator to a server MapItem, which holds two linked ids and the serialized UI
 * state. Initialize stores the MapItem, derives a numbered default title, chooses the shown title
 * and restores any saved UI data. UpdateCSObject stores the UI data back on the record. Only the
 * first linked id affects the title. A nested property class shows both ids, the state flag and a
 * geographic coordinate in the property grid.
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
using DevExpress.XtraEditors.Repository;
using MapItem = CentralServer.MapItem;
using Point = System.Windows.Point;

namespace Garvanex.Shell.Views.DetailViews.GeoMap.Data
{
	using Indicator = Csc.D2D.Maps.Indicator;

	public class GarvanexIndicator : Indicator, ICscMapObject
	{
		public bool IsCloneable { get; } = true;

		/// <summary>
		/// Only new indicators get this state title here; copies rely on the base copy constructor.
		/// </summary>
		public GarvanexIndicator()
		{
			StateTitle = "Indicator state";
		}

		/// <summary>
		/// Copies DefaultTitle and MapItem from the source after the base copy constructor.
		/// </summary>
		public GarvanexIndicator(GarvanexIndicator other) : base(other)
		{
			DefaultTitle = other.DefaultTitle;
			MapItem = other.MapItem;
		}

		public string DefaultTitle { get; set; }

		/// <summary>
		/// Needs MapItem to be set. Writing it updates the record and then recomputes Title.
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

		/// <summary>
		/// Passes straight through to MapItem and, unlike LinkedResourceId, leaves Title unchanged.
		/// </summary>
		public int LinkedResourceId2
		{
			get => MapItem.LinkedResourceId2;
			set => MapItem.LinkedResourceId2 = value;
		}

		public MapItem MapItem { get; private set; }

		public void Initialize(MapData data, MapItem mapItem)
		{
			MapItem = mapItem;
			// Counts the indicators already in the data plus one, so the first indicator gets 1.
			// This runs before UpdateTitle, which needs the default as its fallback.
			DefaultTitle = string.Format(Resources.Indicator_DefaultTitle_Format, data.GetAllItems().OfType<Indicator>().Count() + 1);
			UpdateTitle();
			// Blank or whitespace UI data leaves the base defaults in place.
			if (string.IsNullOrWhiteSpace(mapItem.UIData))
				return;
			SetUiData(data, mapItem.UIData);
		}

		public ICSObject CSObject => MapItem;

		public void UpdateCSObject(MapData scene) => MapItem.UIData = GetUiData(scene);

		public override object Clone()
		{
			return new GarvanexIndicator(this);
		}

		protected override IUiProperties CreateUiProperties()
		{
			return new GarvanexGeoIndicatorUiProperties(this);
		}

		private void UpdateTitle()
		{
			// Zero stands for no linked resource and selects DefaultTitle. Otherwise the id is
			// formatted as a resource display name.
			Title = MapItem.LinkedResourceId != 0
				? MapItem.LinkedResourceId.FormatWith(Globals.Formatters.ResourceDisplayNameFormatter)
				: DefaultTitle;
		}

		/// <summary>
		/// The Display Order values sort the rows: linked resource at 200, state flag at 1000,
		/// channel at 1100, coordinate at 2000.
		/// </summary>
		private class GarvanexGeoIndicatorUiProperties : GarvanexUiMapIconItemProperties<GarvanexIndicator>
		{
			public GarvanexGeoIndicatorUiProperties(GarvanexIndicator owner) : base(owner) { }

			[UsedImplicitly]
			[Category("Appearance")]
			[Display(Name = "GarvanexIndicatorUiProperties_LinkedResource", ResourceType = typeof(Properties.Resources), Order = 200)]
			[EditorControl(typeof(CustomRepositoryItem<IndicatorIdEditor>))]
			public int LinkedResourceId
			{
				get => Owner.LinkedResourceId;

				set => Owner.LinkedResourceId = value;
			}

			[UsedImplicitly]
			[Category("Appearance")]
			[Display(Name = "GarvanexIndicatorUiProperties_ShowState", ResourceType = typeof(Properties.Resources), Order = 1000)]
			[EditorControl(typeof(RepositoryItemCheckEdit), false)]
			public bool ShowState
			{
				get => Owner.ShowState;

				set => Owner.ShowState = value;
			}

			[UsedImplicitly]
			[Category("Appearance")]
			[Display(Name = "GarvanexUiProperties_LinkedChannel", ResourceType = typeof(Properties.Resources), Order = 1100)]
			[EditorControl(typeof(CustomRepositoryItem<ChannelIdEditor>))]
			public int LinkedResourceId2
			{
				get => Owner.LinkedResourceId2;

				set => Owner.LinkedResourceId2 = value;
			}

			[Category("Appearance")]
			[Display(Name = "UiProperties_Coordinate", ResourceType = typeof(Properties.Resources), Order = 2000)]
			[UsedImplicitly]
			public GeoCoordinate Coordinate
			{
				// Uses the scene's bounds when SceneData casts to IScene and null otherwise. The
				// setter converts the point back with the same bounds.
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
