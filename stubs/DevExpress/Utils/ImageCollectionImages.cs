// Stand-in for DevExpress Utils Images: the keyed image list of an ImageCollection.
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public class ImageCollectionImages : IEnumerable<Image>
    {
        private readonly List<Image> _images = new List<Image>();
        private readonly List<string> _keys = new List<string>();

        public int Count => _images.Count;

        public Image this[int index] => index >= 0 && index < _images.Count ? _images[index] : null;

        public Image this[string key]
        {
            get
            {
                var index = _keys.IndexOf(key);
                return index < 0 ? null : _images[index];
            }
        }

        public IList<string> Keys => _keys;

        public int Add(Image image) => Add(image, string.Empty);

        public int Add(Image image, string key)
        {
            _images.Add(image);
            _keys.Add(key ?? string.Empty);
            return _images.Count - 1;
        }

        public void SetKeyName(int index, string key)
        {
            while (_keys.Count <= index)
            {
                _keys.Add(string.Empty);
                _images.Add(null);
            }
            _keys[index] = key;
        }

        public int IndexOf(string key) => _keys.IndexOf(key);

        public void Clear()
        {
            _images.Clear();
            _keys.Clear();
        }

        public IEnumerator<Image> GetEnumerator() => _images.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
