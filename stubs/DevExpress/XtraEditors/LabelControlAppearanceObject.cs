// Stand-in for DevExpress XtraEditors LabelControlAppearanceObject: a label's appearance with the images it shows while disabled, hovered and pressed.
using System.Drawing;
using DevExpress.Utils;

namespace DevExpress.XtraEditors
{
    public class LabelControlAppearanceObject : AppearanceObject
    {
        private Image _disabledImage;
        private Image _hoverImage;
        private Image _pressedImage;

        public Image DisabledImage
        {
            get => _disabledImage;
            set { _disabledImage = value; OnChanged(); }
        }

        public Image HoverImage
        {
            get => _hoverImage;
            set { _hoverImage = value; OnChanged(); }
        }

        public Image PressedImage
        {
            get => _pressedImage;
            set { _pressedImage = value; OnChanged(); }
        }
    }
}
