using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using Garvanex.Controls.CustomRepositoryItem.Generic;
using Garvanex.Controls.Grids.CustomPropertyGrid;
using Csc.Infrastructure.Annotations;
using Csc.Infrastructure.Tools;
using Garvanex.Shell.Views.DetailViews.Shared.Editors;
using DevExpress.Utils;

namespace Garvanex.Shell.Views.DetailViews
{
	/// <summary>
	/// Color properties with an alpha track bar.
	/// </summary>
	[EditorControl(typeof(CustomRepositoryItem<ColorUiPropertiesDisplayEditor>), true, true,
		DefaultBoolean.Default, DefaultBoolean.False)]
	[TypeConverter(typeof(EmptyExpandableObjectConverter))]
	public class ColorUiProperties
	{
		#region Fields

		private System.Drawing.Color _color;

		#endregion

		#region Properties

		/// <summary>
		/// Gets or sets the base <see cref="Color"/>.
		/// </summary>
		/// <value>
		/// The color.
		/// </value>
		[UsedImplicitly]
		[Category("Appearance")]
		[Display(
			Name = "GarvanexUiProperties_Color",
			ResourceType = typeof(Properties.Resources),
			Order = 1)]
		[EditorControl(typeof(Controls.Controls.CscRepositoryItemSolidColorEdit), true, true,
			DefaultBoolean.Default, DefaultBoolean.Default)]
		[NotifyParentProperty(true)]
		[Browsable(false)]
		public System.Drawing.Color Color
		{
			get { return _color; }
			set
			{
				// Stored through DxHtmlTools.ToUnknownColor so every assignment is normalized the
				// same way; RgbColor and Alpha derive from this single field, so changing it
				// changes both.
				_color = DxHtmlTools.ToUnknownColor(value);
			}
		}

		/// <summary>
		/// Gets or sets a value indicating whether [RGB color].
		/// Linked to Color with alpha set to 255.
		/// </summary>
		/// <value>
		///   <c>true</c> if [RGB color]; otherwise, <c>false</c>.
		/// </value>
		[UsedImplicitly]
		[Category("Appearance")]
		[Display(
			Name = "GarvanexUiProperties_Color",
			ResourceType = typeof(Properties.Resources),
			Order = 1)]
		[EditorControl(typeof(Controls.Controls.CscRepositoryItemSolidColorEdit), true, true,
			DefaultBoolean.Default, DefaultBoolean.Default)]
		[NotifyParentProperty(true)]
		public System.Drawing.Color RgbColor
		{
			// Reports the color as fully opaque so the RGB editor ignores the opacity, which is
			// edited separately through Alpha.
			get { return System.Drawing.Color.FromArgb(255, _color); }
			// Keeps the current alpha byte and takes only the RGB channels from the new value, so
			// editing the color never resets the opacity.
			set { _color = System.Drawing.Color.FromArgb(_color.A, value); }
		}

		/// <summary>
		/// Gets or sets the alpha percentage (expected range: 0 to 100).
		/// Linked to Color with Alpha set from 255 to 0.
		/// </summary>
		/// <value>
		/// The alpha.
		/// </value>
		[UsedImplicitly]
		[Category("Appearance")]
		[Display(
			Name = "GarvanexUiProperties_Opacity",
			ResourceType = typeof(Properties.Resources),
			Order = 2)]
		[EditorControl(typeof(Controls.CustomRepositoryItem.Generic.CustomRepositoryItem<OpacityTrackBarEditor>),
			true, true, DefaultBoolean.Default, DefaultBoolean.True)]
		[NotifyParentProperty(true)]
		public int Alpha
		{
			// Converts the 0–255 alpha byte to a percentage, e.g. A = 128 gives round(50.2) = 50.
			get { return (int) Math.Round((_color.A/255.0)*100); }
			// Converts the percentage back to a byte, e.g. 50 gives round(127.5) = 128 (banker's
			// rounding, so not 127); values outside 0–100 give a byte outside 0–255 and FromArgb
			// throws.
			set { _color = System.Drawing.Color.FromArgb((int) Math.Round((value/100.0)*255), _color); }
		}
		#endregion
	}
}
