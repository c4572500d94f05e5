using System.ComponentModel;
using System.Globalization;

namespace Garvanex.Shell.Views.DetailViews
{
	/// <summary>
	/// ExpandableObjectConverter that shows an empty string for its display text.
	/// </summary>
	public class EmptyExpandableObjectConverter : ExpandableObjectConverter
	{
		#region Methods

		/// <summary>
		/// Converts the given value object to the specified type, using the specified context and culture information.
		/// </summary>
		/// <param name="context">An <see cref="T:System.ComponentModel.ITypeDescriptorContext"/> that provides a format context.</param>
		/// <param name="culture">A <see cref="T:System.Globalization.CultureInfo"/>. If null is passed, the current culture is assumed.</param>
		/// <param name="value">The <see cref="T:System.Object"/> to convert.</param>
		/// <param name="destinationType">The <see cref="T:System.Type"/> to convert the <paramref name="value"/> parameter to.</param>
		/// <returns>
		/// An <see cref="T:System.Object"/> that represents the converted value.
		/// </returns>
		/// <exception cref="T:System.ArgumentNullException">The <paramref name="destinationType"/> parameter is null.</exception>
		public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, System.Type destinationType)
		{
			// An empty display string leaves the collapsed row blank, so only the expanded child
			// properties or the custom display editor show values.
			if (destinationType == typeof(string))
				return string.Empty;

			return base.ConvertTo(context, culture, value, destinationType);
		}

		#endregion
	}
}
