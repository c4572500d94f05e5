using System.ComponentModel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;

namespace Garvanex.Controls.Editors.GlyphSkinnedMemoEdit
{
    /// <summary>
    /// Multi-line cell editor whose images take the text colour.
    /// </summary>
    public class RepositoryItemGlyphSkinnedMemoEdit : RepositoryItemMemoEdit
    {
        [DefaultValue(DefaultBoolean.Default)]
        public DefaultBoolean AllowGlyphSkinning { get; set; }
    }
}
