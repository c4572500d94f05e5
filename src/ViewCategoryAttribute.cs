/*
 * Field-only attribute that stores one CategoryType, fixed at construction and read-only from
 * outside.
 */
using System;

namespace Garvanex.Shell.Views
{
	[AttributeUsage(AttributeTargets.Field)]
	public class ViewCategoryAttribute : Attribute
	{
		public CategoryType CategoryType { get; private set; }

		public ViewCategoryAttribute(CategoryType categoryType)
		{
			CategoryType = categoryType;
		}
	}
}
