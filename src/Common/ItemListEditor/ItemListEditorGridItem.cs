/*
 * Holds one row of an item list editor grid: the wrapped data object, its selection and
 * availability flags, and HTML and plain-text forms of its label.
 */
using Csc.Infrastructure.Extensions;
using Csc.Infrastructure.Validation;
using Csc.Views.Grids;

namespace Garvanex.Shell.Views.Common.ItemListEditor
{
    public class ItemListEditorGridItem
    {
        public object  DataItem { get; set; }

        public bool    IsSelected { get; set; }

        public string HtmlText { get; set; }

        public string PlainText { get; set; }

        public bool IsAvailable { get; set; }
    }
}
