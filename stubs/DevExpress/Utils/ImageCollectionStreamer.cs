// Stand-in for DevExpress Utils ImageCollectionStreamer: carries the images of an ImageCollection stored in resources.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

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
