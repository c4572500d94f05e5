/*
 * Turns an enum value into text for users. A DisplayAttribute name comes first, then a
 * DescriptionAttribute text, and when neither gives a non-empty text the member name is split into
 * words. A value with no field of its own, such as a combination of flags or an undefined number,
 * goes straight to splitting.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Reflection;
using System.Text;

namespace Csc.Data.Localization
{
    /// <summary>
    /// Names of server enum values for the user.
    /// </summary>
    public static partial class Utils
    {
        /// <summary>
        /// The value's Display or Description name when it has one, else its name split into words
        /// ("DeviceAdvancedEvent" gives "Device advanced event"); null for null.
        /// </summary>
        public static string GetDisplayName(this Enum value)
        {
            if (value == null)
            {
                return null;
            }

            var name = value.ToString();
            // GetField looks for the member whose name equals ToString's result; a flags
            // combination gives a name like "A, B" and so finds no field.
            var field = value.GetType().GetField(name, BindingFlags.Public | BindingFlags.Static);
            if (field != null)
            {
                var display = field.GetCustomAttribute<DisplayAttribute>();
                // GetName can read from a resource type named on the attribute, so the text may be
                // localized.
                var text = display?.GetName();
                if (!string.IsNullOrEmpty(text))
                {
                    return text;
                }

                var description = field.GetCustomAttribute<DescriptionAttribute>()?.Description;
                if (!string.IsNullOrEmpty(description))
                {
                    return description;
                }
            }

            return SplitWords(name);
        }

        private static string SplitWords(string name)
        {
            var builder = new StringBuilder(name.Length + 8);
            for (var i = 0; i < name.Length; i++)
            {
                var c = name[i];
                if (c == '_')
                {
                    builder.Append(' ');
                    continue;
                }

                // A capital starts a word after a lower-case letter, or when it is the last
                // capital before a lower-case letter: "HTTPServer" gives "HTTP server", with the S
                // starting the word.
                var startsWord = i > 0 && char.IsUpper(c) && (char.IsLower(name[i - 1]) || (i + 1 < name.Length && char.IsLower(name[i + 1]) && char.IsUpper(name[i - 1])));
                // A word start gets a space and a lowered letter only when no space comes before
                // it already: "fooBar" gives "foo bar".
                if (startsWord && builder.Length > 0 && builder[builder.Length - 1] != ' ')
                {
                    builder.Append(' ');
                    builder.Append(char.ToLowerInvariant(c));
                }
                else
                {
                    builder.Append(c);
                }
            }

            return builder.ToString();
        }
    }
}
