/*
 * Turns a sequence of struct values into grid rows, either as a flat list tagged with categories
 * or as a tree of category nodes nested by parent category. Both builders read each value's
 * display name, description and category through GetEnumData. The tree builder also calls it on
 * each category to find that category's own parent. A dictionary keeps one node per category,
 * however many values share it.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Csc.Infrastructure.Tools;
using Csc.Infrastructure.Utililities;
using Csc.Data;

namespace Garvanex.Shell.Views.Common
{
    internal static partial class EventActionTreeUtils
    {
        /// <summary>
        /// Builds one flat row per input value, in input order; duplicate inputs give duplicate
        /// rows.
        /// </summary>
        internal static IList<CategorizedItemGridItem> GetItemDescriptionGridItems<T, TCategory>(IEnumerable<T> eventTypes, ImageType imageType, string other)
            where T : struct
            where TCategory : struct
        {
            var categories = new List<CategorizedItemGridItem>();
            foreach (var type in eventTypes)
            {
                string displayName;
                string description;
                TCategory category;
                GetEnumData(type, out displayName, out description, out category);

                var categoryText = Conversion.FormatWith(category, Globals.Formatters.EnumDisplayNameFormatter, null);

                // Blank category text falls back to the caller's label, so the row still gets a
                // caption.
                if (string.IsNullOrWhiteSpace(categoryText)) categoryText = other;

                categoryText = DxHtmlTools.AppendImageTag("", ImageType.Code, DxHtmlTools.ImageVerticalAlignment.None, default(Size)) + " " + categoryText;
                // Wraps the caption between line breaks sized at 3 em, giving it space above and
                // below.
                categoryText = DxHtmlTools.Size("\r\n", 3, DxHtmlTools.SizeKind.Em) + categoryText + DxHtmlTools.Size("\r\n", 3, DxHtmlTools.SizeKind.Em);

                // The description is appended, on its own gray line at reduced size, only if text
                // remains after trimming.
                description = string.IsNullOrWhiteSpace(description) ? null : description.Trim();
                if (!string.IsNullOrWhiteSpace(description))
                {
                    displayName += "\r\n" + DxHtmlTools.Size(DxHtmlTools.Color(description, Color.Gray), -1, DxHtmlTools.SizeKind.Percent);
                }
                displayName = DxHtmlTools.Size("\r\n", 3, DxHtmlTools.SizeKind.Em) + displayName + DxHtmlTools.Size("\r\n", 3, DxHtmlTools.SizeKind.Em);

                var categorizedItemGridItem = new CategorizedItemGridItem(
                    type,
                    displayName,
                    ImageType.None,
                    Equals(category, default(TCategory)) ? null : (object) category,
                    categoryText);
                categories.Add(categorizedItemGridItem);
            }
            return categories;
        }

        /// <summary>
        /// Returns category nodes and value rows together, sorted by Text; a value whose category
        /// is the default gets no parent.
        /// </summary>
        internal static IList<ItemDescriptionTreeGridItem> GetItemDescriptionTreeGridItems<T, TCategory>(IEnumerable<T> eventTypes, ImageType imageType)
            where T : struct
            where TCategory : struct
        {
            var categories = new Dictionary<TCategory, ItemDescriptionTreeGridItem>();
            var items = new List<ItemDescriptionTreeGridItem>();

            foreach (var type in eventTypes)
            {
                string displayName;
                string description;
                TCategory category;
                GetEnumData(type, out displayName, out description, out category);

                var parent = ProcessCategory(categories, category);

                var item = new ItemDescriptionTreeGridItem(type, displayName, imageType, description, parent?.Id, true);
                items.Add(item);
            }

            return categories.Select(x => x.Value).Concat(items).OrderBy(x => x.Text).ToList();
        }

        /// <summary>
        /// Returns the node for a category, creating it and any missing ancestors, or null for the
        /// default value. Example: for B with parent A, and A with a default parent, B is built
        /// with parent id A, then A is built with none, and B is returned.
        /// </summary>
        private static ItemDescriptionTreeGridItem ProcessCategory<T>(Dictionary<T, ItemDescriptionTreeGridItem> categories, T category)
            where T : struct
        {
            if (Equals(category, default(T)))
            {
                return null;
            }

            if (categories.ContainsKey(category))
            {
                return categories[category];
            }

            string categoryDisplayName;
            string categoryDescription;
            T parentCategory;
            GetEnumData(category, out categoryDisplayName, out categoryDescription, out parentCategory);
            var parentId = !Equals(parentCategory, default(T)) ? (object)parentCategory : null;
            var found = new ItemDescriptionTreeGridItem(category, categoryDisplayName, ImageType.Code, categoryDescription, parentId, false);
            // Stored before recursing, so a category met again on its own parent chain is found
            // here and the recursion stops.
            categories[category] = found;

            if (parentId != null)
            {
                ProcessCategory(categories, parentCategory);
            }
            return found;
        }
    }
}
