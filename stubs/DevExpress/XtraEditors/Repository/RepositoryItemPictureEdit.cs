// Stand-in for DevExpress XtraEditors.Repository RepositoryItemPictureEdit: settings of a picture editor (size mode, alignment, menu).
using System.Drawing;
using DevExpress.XtraEditors.Controls;
using System.Drawing.Drawing2D;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemPictureEdit : RepositoryItem
    {
        private PictureSizeMode _sizeMode;

        public override string EditorTypeName => "PictureEdit";

        public PictureSizeMode SizeMode
        {
            get => _sizeMode;
            set { _sizeMode = value; OnPropertiesChanged(); }
        }

        public ContentAlignment PictureAlignment { get; set; } = ContentAlignment.MiddleCenter;

        public InterpolationMode PictureInterpolationMode { get; set; }

        public bool ShowMenu { get; set; } = true;

        public DevExpress.Utils.DefaultBoolean ShowZoomSubMenu { get; set; }

        public bool ShowScrollBars { get; set; }

        /// <summary>
        /// This stub's Assign skips PictureInterpolationMode, ShowZoomSubMenu and ShowScrollBars,
        /// which the DevExpress Assign copies.
        /// </summary>
        public override void Assign(RepositoryItem item)
        {
            base.Assign(item);
            if (item is RepositoryItemPictureEdit source)
            {
                _sizeMode = source._sizeMode;
                PictureAlignment = source.PictureAlignment;
                ShowMenu = source.ShowMenu;
            }
        }

        public override BaseEdit CreateEditor()
        {
            var edit = new PictureEdit();
            edit.Properties.Assign(this);
            return edit;
        }
    }
}
