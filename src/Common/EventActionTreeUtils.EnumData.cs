using System;
using System.ComponentModel.DataAnnotations;
using System.Reflection;
using Csc.Infrastructure.Utililities.Controls;

namespace Garvanex.Shell.Views.Common
{
    internal static partial class EventActionTreeUtils
    {
        /// <summary>
        /// Reads an enum value's display name, its description and its category from the
        /// [Display] attribute of its field: Name (else the value's display name), Description,
        /// and GroupName, the name of a TCategory value. A value without a group gets the default
        /// category.
        /// </summary>
        private static void GetEnumData<T, TCategory>(T value, out string displayName, out string description, out TCategory category)
            where T : struct
            where TCategory : struct
        {
            Enum enumValue = (Enum)(object)value;
            FieldInfo field = typeof(T).GetField(enumValue.ToString(), BindingFlags.Public | BindingFlags.Static);
            DisplayAttribute display = field?.GetCustomAttribute<DisplayAttribute>(false);

            displayName = enumValue.GetEnumDisplayName();
            description = display?.GetDescription();

            category = default(TCategory);
            string groupName = display?.GetGroupName();
            if (!string.IsNullOrEmpty(groupName) && Enum.TryParse(groupName, out TCategory parsed))
            {
                category = parsed;
            }
        }
    }
}
