// Stand-in for the Direct2D scene library's controller of a video wall: screens are cells of the grid; Add puts the
// selected screens in use (numbered after the used ones), Remove takes them out of use, Merge joins them.
using System.Linq;
using SharpDX;

namespace Csc.D2D.VideoWall
{
    public class VideoWallController : GridController<VideoWallData, Screen>
    {
        /// <summary>
        /// Sets the grid size; with fill, uncovered cells get unused screens.
        /// </summary>
        public void Resize(int columns, int rows, bool fill)
        {
            if (Data == null)
                return;
            if (fill)
            {
                SetGridSize(columns, rows);
                return;
            }
            Data.GridSize = new Size2(columns, rows);
            OnDataUpdated();
        }

        public void Add()
        {
            if (Data == null)
                return;
            var next = Data.Items.Where(x => x.IsUsed).Select(x => x.Index).DefaultIfEmpty(0).Max() + 1;
            foreach (var screen in SelectedItems.Where(x => !x.IsUsed))
            {
                screen.IsUsed = true;
                screen.Index = next++;
            }
            OnDataUpdated();
        }

        public void Remove()
        {
            foreach (var screen in SelectedItems)
            {
                screen.IsUsed = false;
                screen.Index = 0;
                screen.Tag = null;
            }
            OnDataUpdated();
        }

        protected override Screen CreateItem(Rectangle cell)
        {
            return new Screen(cell, Data);
        }

        protected override Screen Merge(System.Collections.Generic.IList<Screen> items, Rectangle cell)
        {
            var merged = base.Merge(items, cell);
            var used = items.Where(x => x.IsUsed).OrderBy(x => x.Index).FirstOrDefault();
            if (used != null)
            {
                merged.IsUsed = true;
                merged.Index = used.Index;
                merged.Tag = used.Tag;
            }
            return merged;
        }
    }
}
