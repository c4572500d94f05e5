// Stand-in for DevExpress XtraEditors.ViewInfo BaseListBoxViewInfo: measures the size a list box needs for all its items.
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.XtraEditors.ViewInfo
{
    public class BaseListBoxViewInfo
    {
        private readonly ListBox _listBox;

        public BaseListBoxViewInfo(ListBox listBox)
        {
            _listBox = listBox;
        }

        /// <summary>The size that shows every item without scrolling.</summary>
        public Size CalcBestFit(Graphics graphics)
        {
            var width = 0;
            foreach (var item in _listBox.Items)
            {
                width = Math.Max(width, (int)Math.Ceiling(graphics.MeasureString(_listBox.GetItemText(item), _listBox.Font).Width));
            }
            var border = _listBox.Height - _listBox.ClientSize.Height;
            return new Size(width + border + 4, _listBox.ItemHeight * Math.Max(1, _listBox.Items.Count) + border);
        }
    }
}
