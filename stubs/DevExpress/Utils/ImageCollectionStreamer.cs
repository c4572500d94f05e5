// Stand-in for DevExpress Utils ImageCollectionStreamer: carries the images of an ImageCollection stored in resources.
using System;
using System.Collections.Generic;
using System.Drawing;

namespace DevExpress.Utils
{
    [Serializable]
    public class ImageCollectionStreamer
    {
        public ImageCollectionStreamer()
        {
        }

        public ImageCollectionStreamer(IEnumerable<Image> images)
        {
            Images.AddRange(images);
        }

        public List<Image> Images { get; } = new List<Image>();
    }
}
