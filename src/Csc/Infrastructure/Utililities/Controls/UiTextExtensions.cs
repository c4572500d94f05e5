using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Reflection;
using Garvanex.Controls;
using Garvanex.Controls.Utils;

namespace Csc.Infrastructure.Utililities.Controls
{
    /// <summary>
    /// Enum values as the user sees them: by their display names (texts are filled in by
    /// <see cref="UiGlobals.ToUi"/>).
    /// </summary>
    public static class UiTextExtensions
    {
        /// <summary>
        /// The name given in <see cref="EnumDisplayNameCache"/>, else the value's [Display] name (read
        /// from its resource type when it has one), else its
        /// [Description], else its name; flags combinations list the names of their parts.
        /// </summary>
        public static string GetEnumDisplayName(this Enum value)
        {
            if (value == null)
            {
                return null;
            }

            if (EnumDisplayNameCache.TryGet(value, out var cached))
            {
                return cached;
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
