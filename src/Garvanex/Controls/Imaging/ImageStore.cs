using System;
using System.Collections.Generic;
using System.Drawing;
using DevExpress.Utils;

namespace Garvanex.Controls.Imaging
{
    /// <summary>
    /// Images of one size by key, kept in an <see cref="DevExpress.Utils.ImageCollection"/> so that
    /// grids and HTML texts can name them by index or tag. A store made with a factory creates the
    /// images of its keys (of an enum: all of them at once, else each the first time it is asked for).
    /// </summary>
    public class ImageStore<TKey>
    {
        private readonly Dictionary<TKey, int> _indexes = new Dictionary<TKey, int>();
        private readonly Func<TKey, Image> _factory;

        public ImageStore(Size imageSize) : this(imageSize, null)
        {
        }

        public ImageStore(Size imageSize, Func<TKey, Image> factory)
        {
            ImageCollection = new ImageCollection { ImageSize = imageSize };
            _factory = factory;
            // HTML texts name the images of the collection: each key the factory can make is there from the start
            if (factory != null && typeof(TKey).IsEnum)
                foreach (TKey key in Enum.GetValues(typeof(TKey)))
                    IndexOf(key);
        }

        public ImageCollection ImageCollection { get; }

        public Image this[TKey key]
        {
            get { return GetImage(key); }
        }

        /// <summary>
        /// Adds <paramref name="image"/> under <paramref name="key"/>, named <paramref name="tag"/> in
        /// the collection; returns its index.
        /// </summary>
        public int Add(TKey key, Image image, string tag)
        {
            int index = ImageCollection.AddImage(image, tag ?? Convert.ToString(key));
            _indexes[key] = index;
            return index;
        }

        public bool TryGetIndexOf(TKey key, out int index)
        {
            if (_indexes.TryGetValue(key, out index))
                return true;
            if (_factory == null)
                return false;
            var image = _factory(key);
            if (image == null)
                return false;
            index = Add(key, image, null);
            return true;
        }

        /// <summary>The index of the key's image, -1 when there is none.</summary>
        public int IndexOf(TKey key)
        {
            int index;
            return TryGetIndexOf(key, out index) ? index : -1;
        }

        public bool Contains(TKey key)
        {
            return IndexOf(key) >= 0;
        }

        /// <summary>The key's image, null when there is none.</summary>
        public Image GetImage(TKey key)
        {
            int index = IndexOf(key);
            return index >= 0 ? ImageCollection.Images[index] : null;
        }
    }
}
