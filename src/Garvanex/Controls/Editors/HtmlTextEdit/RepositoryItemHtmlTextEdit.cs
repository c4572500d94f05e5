using System.ComponentModel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;

namespace Garvanex.Controls.Editors.HtmlTextEdit
{
    /// <summary>
    /// Cell editor that shows HTML-formatted text with the images it names (HtmlImages, or found
    /// by the StringImageProvider).
    /// </summary>
    public class RepositoryItemHtmlTextEdit : RepositoryItemTextEdit, IStringImageProviderService
    {
        public RepositoryItemHtmlTextEdit()
        {
            AllowHtmlDraw = DefaultBoolean.True;
        }

        [DefaultValue(DefaultBoolean.Default)]
        public DefaultBoolean AllowGlyphSkinning { get; set; }

        /// <summary>
        /// Finds the images the text names by id (besides those of HtmlImages).
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public DevExpress.Utils.Text.IStringImageProvider StringImageProvider { get; set; }
    }
}
