using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using Garvanex.Controls.Controls;
using Garvanex.Controls.CustomRepositoryItem.Generic;
using Garvanex.Controls.Grids.CustomPropertyGrid;
using Csc.D2D;
using Csc.Infrastructure.Annotations;
using Garvanex.Shell.Views.DetailViews.Shared.Editors;
using DevExpress.Utils;

namespace Garvanex.Shell.Views.DetailViews
{
	/// <summary>
	/// Color properties with a toggle check edit.
	/// </summary>
	[EditorControl(typeof(CustomRepositoryItem<ToggleColorUiPropertiesDisplayEditor>), true, true,
		DefaultBoolean.Default, DefaultBoolean.False)]
	[TypeConverter(typeof(EmptyExpandableObjectConverter))]
	public class ToggleColorUiProperties
	{
		#region Fields

		/// <summary>
		/// Always assigned through the Color setter, so it holds only normalized colors.
		/// </summary>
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
		[EditorControl(typeof(CscRepositoryItemSolidColorEdit), true, true,
			 DefaultBoolean.Default, DefaultBoolean.Default)]
		[NotifyParentProperty(true)]
		public System.Drawing.Color Color
		{
			get { return _color; }
			// Normalized with HelpersD2D.ToUnknownColor so a value taken from the color editor
			// compares and converts the same way as one built from the owner.
			set { _color = HelpersD2D.ToUnknownColor(value); }
		}

		/// <summary>
		/// Gets or sets a value indicating whether this instance is enabled.
		/// </summary>
		/// <value>
		///   <c>true</c> if this instance is enabled; otherwise, <c>false</c>.
		/// </value>
		[UsedImplicitly]
		[Category("Appearance")]
		[Display(
			Name = "GarvanexUiProperties_Enabled",
			ResourceType = typeof(Properties.Resources),
			Order = 2)]
		[EditorControl(typeof(CscRepositoryItemCheckEdit), true, true,
			DefaultBoolean.Default, DefaultBoolean.Default)]
		[NotifyParentProperty(true)]
		public bool Enabled { get; set; }

		#endregion
	}
}
