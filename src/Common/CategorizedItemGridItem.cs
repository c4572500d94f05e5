/*
 * Holds one row of a categorized grid: the id, text and image kind are fixed at construction,
 * while the category value and its HTML caption can be changed afterwards.
 */
using System;
using Csc.Infrastructure.Validation;
using Csc.Views.Grids;
using Csc.Data;

namespace Garvanex.Shell.Views.Common
{
    public class CategorizedItemGridItem : ValidatableGridItem
    {
        public CategorizedItemGridItem(Object id, String text, ImageType imageType, Object category, String categoryHtmlText)
            : base(null)
        {
            Id = id;
            Text = text;
            ImageType = imageType;
            Category = category;
            CategoryHtmlText = categoryHtmlText;
        }

        public Object Id
        {
            get;
            private set;
        }

        public ImageType ImageType
        {
            get;
            private set;
        }

        /// <summary>
        /// The grid view groups rows by this value, counts a group's members with Object.Equals on
        /// it, and sorts null categories after non-null ones.
        /// </summary>
        public Object Category
        {
            get;
            set;
        }

        public String CategoryHtmlText
        {
            get;
            set;
        }

        public String Text
        {
            get;
            private set;
        }
    }
}
