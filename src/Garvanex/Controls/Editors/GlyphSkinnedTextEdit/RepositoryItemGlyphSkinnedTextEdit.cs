using System.ComponentModel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;

namespace Garvanex.Controls.Editors.GlyphSkinnedTextEdit
{
    /// <summary>
    /// Text cell editor whose images take the text colour (AllowGlyphSkinning), with HTML text
    /// and the images it names (HtmlImages). With <see cref="IsInstantUpdate"/> set, each keystroke
    /// is passed on at once rather than when the cell is left.
    /// </summary>
    public class RepositoryItemGlyphSkinnedTextEdit : RepositoryItemTextEdit
    {
        [DefaultValue(DefaultBoolean.Default)]
        public DefaultBoolean AllowGlyphSkinning { get; set; }
    }
}
