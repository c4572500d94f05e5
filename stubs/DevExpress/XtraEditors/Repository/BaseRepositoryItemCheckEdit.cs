// Stand-in for DevExpress XtraEditors.Repository BaseRepositoryItemCheckEdit: caption and glyph settings shared by check editors.
using System.Drawing;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository
{
    public class BaseRepositoryItemCheckEdit : RepositoryItem
    {
        private string _caption = string.Empty;

        public string Caption
        {
            get => _caption;
            set { _caption = value ?? string.Empty; OnPropertiesChanged(); }
        }

        public bool AutoWidth { get; set; }

        public bool FullFocusRect { get; set; }

        public HorzAlignment GlyphAlignment { get; set; }

        public VertAlignment GlyphVAlignment { get; set; }

        public CheckStyles CheckStyle { get; set; }

        public Image ImageChecked { get; set; }

        public Image ImageUnchecked { get; set; }

        public Image ImageGrayed { get; set; }

        /// <summary>
        /// In this stub, Assign does not copy ImageChecked, ImageUnchecked or ImageGrayed, which
        /// DevExpress copies along with the other settings.
        /// </summary>
        public override void Assign(RepositoryItem item)
        {
            base.Assign(item);
            if (item is BaseRepositoryItemCheckEdit source)
            {
                _caption = source._caption;
                AutoWidth = source.AutoWidth;
                FullFocusRect = source.FullFocusRect;
                GlyphAlignment = source.GlyphAlignment;
                GlyphVAlignment = source.GlyphVAlignment;
                CheckStyle = source.CheckStyle;
            }
        }
    }
}
