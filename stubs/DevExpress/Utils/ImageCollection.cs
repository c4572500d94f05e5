// Stand-in for DevExpress Utils ImageCollection: a component holding images of one size, by index or key.
using System.ComponentModel;
using System.Drawing;

namespace DevExpress.Utils
{
    /// <summary>
    /// ImageSize is only stored here, unlike DevExpress, which fits each added image to that size.
    /// </summary>
    public class ImageCollection : Component, ISupportInitialize
    {
        public ImageCollection()
        {
        }

        public ImageCollection(IContainer container)
        {
            container?.Add(this);
        }

        public ImageCollectionImages Images { get; } = new ImageCollectionImages();

        public Size ImageSize { get; set; } = new Size(16, 16);

        public ImageCollectionStreamer ImageStream
        {
            get => new ImageCollectionStreamer(Images);
            set
            {
                Images.Clear();
                if (value != null)
                {
                    foreach (var image in value.Images)
                    {
                        Images.Add(image);
                    }
                }
            }
        }

        public int AddImage(Image image) => Images.Add(image);

        public int AddImage(Image image, string key) => Images.Add(image, key);

        public void Clear() => Images.Clear();
    
        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}
