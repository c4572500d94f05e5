using System.Drawing;

namespace Csc.Infrastructure.Bindings
{
    /// <summary>
    /// A BaseProperty shown as an image and a text, as in an icon text box. The owner fills Text
    /// and Image from Value in its Updating handler, which runs on every update, so setting Value
    /// (or Reset) is enough.
    /// </summary>
    public class ImageTextProperty : BaseProperty
    {
        private string _text;
        private Image _image;

        public ImageTextProperty(object value)
            : base(value)
        {
        }

        [NotifyPropertyChanged(false)]
        public string Text
        {
            get => _text;
            set => SetField(ref _text, value);
        }

        [NotifyPropertyChanged(false)]
        public Image Image
        {
            get => _image;
            set => SetField(ref _image, value);
        }

        [NotifyPropertyChanged(false)]
        public bool HasValue => Value != null;

        /// <summary>
        /// Sets the value, makes it the unchanged one and rebuilds Text and Image.
        /// </summary>
        public new void Reset(object value)
        {
            base.Reset(value);
            UpdateState();
        }
    }
}
