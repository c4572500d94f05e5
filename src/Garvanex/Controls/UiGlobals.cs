using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;

namespace Garvanex.Controls
{
    /// <summary>
    /// Values the console's screens share: colours, the loading image, the dialog icon, the
    /// bitmap cache and the product strings that texts name as [Tag].
    /// </summary>
    public static partial class UiGlobals
    {
        private static readonly Regex TagPattern = new Regex(@"\[(\w+)\]", RegexOptions.Compiled);
        private static Bitmap _loadingImage16;
        private static Icon _defaultDialogIcon;

        public static Color FooterBackColor { get; set; } = Color.FromArgb(240, 240, 240);
        public static Color DisabledTextColor { get; set; } = Color.Gray;
        public static Color UpdatedFieldColor { get; set; } = Color.FromArgb(0, 102, 204);
        public static Color WarningNotificationColor { get; set; } = Color.FromArgb(255, 192, 0);
        public static Color CriticalNotificationColor { get; set; } = Color.FromArgb(220, 50, 50);
        public static Color OutlineColor { get; set; } = Color.White;
        public static Color LineColor { get; set; } = Color.FromArgb(200, 200, 200);

        /// <summary>
        /// Bitmaps of the icons that users pick for map items and buttons, by icon id: the console's images by
        /// <see cref="Csc.Data.ImageType"/> name (blank placeholders, as in ImageStore16).
        /// </summary>
        public static Dictionary<string, Bitmap> BitmapCache { get; } = Enum.GetNames(typeof(Csc.Data.ImageType))
            .Where(x => x != nameof(Csc.Data.ImageType.None))
            .ToDictionary(x => x, x => new Bitmap(16, 16), StringComparer.OrdinalIgnoreCase);

        /// <summary>
        /// The product strings keyed by their tag "[Key]" (see <see cref="Tag"/> and <see cref="ToUi"/>).
        /// </summary>
        public static IDictionary<string, string> Strings { get; set; } = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        /// <summary>
        /// The image shown while something loads (a 16x16 placeholder).
        /// </summary>
        public static Image LoadingImage16
        {
            get { return _loadingImage16 ?? (_loadingImage16 = new Bitmap(16, 16)); }
        }

        public static Icon DefaultDialogIcon
        {
            get { return _defaultDialogIcon ?? (_defaultDialogIcon = SystemIcons.Application); }
            set { _defaultDialogIcon = value; }
        }

        /// <summary>
        /// The placeholder for the product string named <paramref name="key"/>: "[key]".
        /// </summary>
        public static string Tag(string key)
        {
            return "[" + key + "]";
        }

        /// <summary>
        /// Replaces each [Key] in <paramref name="text"/> by the product string of that key; tags
        /// without a string stay as they are.
        /// </summary>
        public static string ToUi(this string text)
        {
            if (string.IsNullOrEmpty(text))
                return text;
            return TagPattern.Replace(text, m =>
            {
                string value;
                return Strings != null && Strings.TryGetValue(m.Value, out value) && value != null ? value : m.Value;
            });
        }

        /// <summary>
        /// Expands the tags within the values of <paramref name="strings"/> (keyed by tag, e.g.
        /// "[ProductName]"), so that a value may name another string. Repeats until nothing changes,
        /// at most as many times as there are strings, so cycles end.
        /// </summary>
        public static void ExpandStrings(IDictionary<string, string> strings)
        {
            if (strings == null)
                return;
            for (int pass = 0; pass < strings.Count; pass++)
            {
                bool changed = false;
                foreach (var key in strings.Keys.ToList())
                {
                    var value = strings[key];
                    if (string.IsNullOrEmpty(value))
                        continue;
                    var expanded = TagPattern.Replace(value, m =>
                    {
                        string other;
                        return strings.TryGetValue(m.Value, out other) && other != null && other != value ? other : m.Value;
                    });
                    if (expanded != value)
                    {
                        strings[key] = expanded;
                        changed = true;
                    }
                }
                if (!changed)
                    break;
            }
        }

        /// <summary>
        /// Whether the icon with this id may be picked by the user (the loading and placeholder
        /// icons, whose ids start with an underscore, may not).
        /// </summary>
        public static bool IsBitmapSelectable(string id)
        {
            return !string.IsNullOrEmpty(id) && !id.StartsWith("_", StringComparison.Ordinal);
        }
    }
}
