/*
 * A grid row for one indicator state. It holds the title, color and position, rebuilds an HTML
 * color icon when the color really changes, and marks the row at index 0 as the default.
 */
using System.Drawing;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Tools;
using Csc.Views.Grids;
using Csc.Infrastructure.Utililities;
using Csc.Data;

namespace Garvanex.Shell.Views.DetailViews.Indicator
{
    public class IndicatorStatesTableItem : ValidatableGridItem
    {
        public IndicatorStatesTableItem()
        {
            // The initial icon is tinted with the unset default Color, because _color has not been
            // assigned yet.
            HtmlIcon = DxHtmlTools.Color(DxHtmlTools.AppendImageTag("", ImageType.ColorUnset16, default(DxHtmlTools.ImageVerticalAlignment), default(Size)), Color);
        }

        private Color _color;

        public Color Color
        {
            get { return _color; }
            set
            {
                // When the new color equals the current one, SetField reports no change and the
                // icon is neither rebuilt nor updated.
                if (!PropertyChangedNotifier.SetField(ref _color, value))
                    return;

                HtmlIcon = DxHtmlTools.Color(DxHtmlTools.AppendImageTag("", ImageType.ColorUnset16, default(DxHtmlTools.ImageVerticalAlignment), default(Size)), Color);
                Update();
            }
        }

        public string HtmlIcon { get; set; }

        public bool IsNew { get; set; }

        public bool IsVisible
        {
            get { return true; }
        }

        public string Title { get; set; }

        public int Index { get; set; }

        public string DisplayTitle
        {
            get
            {
                // For example, Index 0 with Title "Red" shows "Red (default)", while Index 1 shows
                // just "Red".
                return Index == 0 ? $"{Title} (default)" : Title;
            }
        }
    }
}
