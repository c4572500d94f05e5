/*
 * Holds one severity row: a severity value, a color, and an HTML icon tag tinted with that color
 * for the grid's icon column. The icon is rebuilt each time Color actually changes.
 */
using System.Drawing;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Tools;
using Csc.Infrastructure.Validation;
using Csc.Views.Grids;
using Csc.Data;

namespace Garvanex.Shell.Views.DetailViews.Server.BookmarkPolicy
{
    public class SeverityTableItem : ValidatableGridItem
    {
        private System.Drawing.Color _color;

        public SeverityTableItem()
            : base(null)
        {
            // Built from the default Color, so a fresh row has an icon before any color is
            // assigned.
            HtmlIcon = DxHtmlTools.Color(DxHtmlTools.CreateImageTag(ImageType.IconPlaceholder), Color);
        }

        public System.Drawing.Color Color
        {
            get => _color;
            set
            {
                // When SetField returns false, both the icon rebuild and Update are skipped.
                if (!SetField(ref _color, value)) return;
                HtmlIcon = DxHtmlTools.Color(DxHtmlTools.CreateImageTag(ImageType.IconPlaceholder), Color);
                Update();
            }
        }

        public string HtmlIcon { get; set; }
        public bool IsNew { get; set; }
        public bool IsVisible => true;

        public CentralServer.Severity Severity { get; set; }
    }
}
