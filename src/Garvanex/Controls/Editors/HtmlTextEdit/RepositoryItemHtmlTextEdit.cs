using System.ComponentModel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;

namespace Garvanex.Controls.Editors.HtmlTextEdit
{
    /// <summary>
    /// Cell editor that shows HTML-formatted text with the images it names (HtmlImages).
    /// </summary>
    public class RepositoryItemHtmlTextEdit : RepositoryItemTextEdit
    {
        public RepositoryItemHtmlTextEdit()
        {
            AllowHtmlDraw = DefaultBoolean.True;
        }

        [DefaultValue(DefaultBoolean.Default)]
        public DefaultBoolean AllowGlyphSkinning { get; set; }

        [DefaultValue(null)]
        public ImageCollection HtmlImages { get; set; }
    }
}
