using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Reflection;
using Garvanex.Controls;

namespace Csc.Infrastructure.Utililities.Controls
{
    /// <summary>
    /// Texts as the user sees them: product placeholders filled in, enum values by their display
    /// names.
    /// </summary>
    public static class UiTextExtensions
    {
        /// <summary>
        /// The text with each [Key] placeholder replaced by the product's string for it.
        /// </summary>
        public static string ToUi(this string text)
        {
            return UiGlobals.ToUi(text);
        }

        /// <summary>
        /// The value's [Display] name (read from its resource type when it has one), else its
        /// [Description], else its name; flags combinations list the names of their parts.
        /// </summary>
        public static string GetEnumDisplayName(this Enum value)
        {
            if (value == null)
            {
                return null;
            }

            var type = value.GetType();
            var field = type.GetField(value.ToString(), BindingFlags.Public | BindingFlags.Static);
            if (field == null)
            {
                if (type.GetCustomAttribute<FlagsAttribute>() != null)
                {
                    var parts = value.ToString().Split(new[] { ", " }, StringSplitOptions.RemoveEmptyEntries);
                    return string.Join(", ", Array.ConvertAll(parts, x => GetEnumDisplayName((Enum)Enum.Parse(type, x))));
                }

                return value.ToString();
            }

            var display = field.GetCustomAttribute<DisplayAttribute>(false);
            if (display != null)
            {
                try
                {
                    var name = display.GetName();
                    if (!string.IsNullOrEmpty(name))
                    {
                        return name.ToUi();
                    }
                }
                catch (InvalidOperationException)
                {
                    // A resource key that is missing falls back to the plain name.
                }
            }

            var description = field.GetCustomAttribute<DescriptionAttribute>(false);
            return description != null ? description.Description.ToUi() : value.ToString();
        }
    }
}
