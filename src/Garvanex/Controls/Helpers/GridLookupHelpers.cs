using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;

namespace Garvanex.Controls.Helpers
{
    /// <summary>
    /// The console's usual settings of drop-down grids whose rows are lookup entries (a Key and the
    /// Text shown for it).
    /// </summary>
    public static class GridLookupHelpers
    {
        /// <summary>
        /// Shows the entries' HTML-formatted Text in one column and keeps their Key as the value.
        /// </summary>
        public static RepositoryItemGridLookUpEdit FormatForLookupEntryHtmlDraw(this RepositoryItemGridLookUpEdit properties)
        {
            properties.DisplayMember = "Text";
            properties.ValueMember = "Key";
            properties.AllowHtmlDraw = DefaultBoolean.True;
            properties.View.Columns.Clear();
            properties.View.Columns.AddVisible("Text");
            return properties;
        }
    }
}
