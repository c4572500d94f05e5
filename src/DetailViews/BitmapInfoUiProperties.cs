/*
 * Holds an icon id and icon color for a property grid. Both setters go through the base class's
 * SetProperty with the property's name. The color is normalized on the way in, while the id is
 * kept as given.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using Garvanex.Controls.Controls;
using Garvanex.Controls.CustomRepositoryItem.Generic;
using Garvanex.Controls.Grids.CustomPropertyGrid;
using Csc.D2D;
using Csc.Infrastructure.Annotations;
using Csc.Infrastructure.Bindings;
using Garvanex.Shell.Views.DetailViews.Map.Editors;
using DevExpress.Utils;

namespace Garvanex.Shell.Views.DetailViews
{
	/// <summary>
	/// ExpandableObjectConverter lets a property grid show this object as an expandable node with
	/// its browsable properties beneath it.
	/// </summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class BitmapInfoUiProperties : PropertyChangedNotifier
	{
		#region Fields

		/// <summary>
		/// Only ever assigned the result of HelpersD2D.ToUnknownColor, never the raw color a caller
		/// passed.
		/// </summary>
		private System.Drawing.Color _iconColor;
		private string _iconId;

		#endregion


		#region Properties

		/// <summary>
		/// Display the <see cref="MapIconItem.IconColor"/> setting.
		/// </summary>
		[UsedImplicitly]
		[Category("Appearance")]
		[Display(Name = "GarvanexUiProperties_IconColor", ResourceType = typeof(Properties.Resources), Order = 1)]
		[EditorControl(typeof(CscRepositoryItemSolidColorEdit), true, true,
			DefaultBoolean.Default, DefaultBoolean.Default)]
		public System.Drawing.Color IconColor
		{
			get
			{
				return _iconColor;
			}
			set
			{
				// The converted color, not the caller's value, is what SetProperty receives and
				// stores.
				SetProperty(ref _iconColor, HelpersD2D.ToUnknownColor(value), "IconColor");
			}
		}

		/// <summary>
		/// Display the <see cref="MapIconItem.IconId"/> setting.
		/// </summary>
		[UsedImplicitly]
		[Category("Appearance")]
		[Display(Name = "GarvanexUiProperties_Icon", ResourceType = typeof(Properties.Resources),
			 Order = 0)]
		[EditorControl(typeof(CustomRepositoryItem<DynamicIconEditor>), true, true, DefaultBoolean.Default, DefaultBoolean.Default)]
		[Browsable(false)]
		public string IconId
		{
			get { return _iconId; }
			set 
			{ 
				// Unlike IconColor, the id is stored with no conversion, so null or empty ids pass
				// straight through.
				SetProperty(ref _iconId, value, "IconId"); 
			}
		}
		#endregion
	}
}
