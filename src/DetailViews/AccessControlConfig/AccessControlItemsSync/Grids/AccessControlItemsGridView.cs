using Csc.Data;
using Csc.Views.Grids;

namespace Garvanex.Shell.Views.DetailViews.AccessControlConfig.AccessControlItemsSync.Grids
{
    /// <summary>
    /// Grid of the access control items being imported: type icon, title, the item's id in the
    /// access control system, and the channel, access control and folder it is linked to. Bound to
    /// an <see cref="AccessControlItemsGridViewModel"/>.
    /// </summary>
    public class AccessControlItemsGridView : TableView
    {
        public AccessControlItemsGridView()
        {
            ViewModelType = typeof(AccessControlItemsGridViewModel);
            Name = "AccessControlItemsGridView";

            GridViewBinder
                .AddColumn(c => c.NewColumn<AccessControlItem, ImageType>(string.Empty, 30, x => x.ImageType))
                .AddColumn(c => c.NewColumn<AccessControlItem, string>("Title", 200, x => x.Title))
                .AddColumn(c => c.NewColumn<AccessControlItem, string>("System id", 200, x => x.DisplaySystemId))
                .AddColumn(c => c.NewTextColumn<AccessControlItem, int>("Channel", 150, x => x.ChannelId))
                .AddColumn(c => c.NewTextColumn<AccessControlItem, int>("Access control", 150, x => x.AccessControlId))
                .AddColumn(c => c.NewTextColumn<AccessControlItem, int>("Folder", 150, x => x.FolderId));
        }
    }
}
