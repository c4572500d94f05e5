/*
 * Table row for a Tag that adds the tag's colour to the shared resource data.
 */
using System.Drawing;
using CentralServer;
using Csc.Infrastructure.Utililities;
using Csc.Resources;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views;
using DevExpress.Utils;

namespace Garvanex.Shell.Views.TableViews.EventsActions.Tags
{
    public class TagsTableItem : ResourceTableItem
    {
        #region Constructor

        public TagsTableItem(Tag tag) : base(tag)
        {
            // ArgbColor packs alpha, red, green and blue into one int as AARRGGBB; for example,
            // 0xFF00FF00 gives opaque green.
            Color = Color.FromArgb(tag.ArgbColor);
        }

        #endregion Constructor

        #region Public Properties

        public Color Color { get; private set; }

        #endregion Public Properties
    }
}
