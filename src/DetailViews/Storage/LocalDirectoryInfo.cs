/*
 * Wraps a recording disk information record so a grid can show its sizes in bytes. It also defines
 * a single-select grid that lists directories by path, free space and total size. The size
 * properties convert megabyte counts to bytes, and the grid formats those byte values with the
 * shared binary byte formatter.
 */
using System.Windows.Forms;
using CentralServer;
using Garvanex.Controls.Grids.Helpers;
using Garvanex.Controls.Helpers;
using Garvanex.Controls.UserControls;
using Csc.Data;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Csc.Infrastructure.Diagnostics;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.Common;
using Csc.Views;

namespace Garvanex.Shell.Views.DetailViews.Storage
{
    public class LocalDirectoryInfo
    {
        private readonly RecordingDiskInformation _info;

        public LocalDirectoryInfo(RecordingDiskInformation info)
        {
            this._info = info;
        }

        public long FreeSpace
        {
            // Multiplying by the long literal first makes the product 64-bit even if the megabyte
            // count is an int. For example, 3,000,000 MB gives 3,145,728,000,000 bytes, far above
            // int.MaxValue.
            get { return _info.FreeSpaceMB * 1024L * 1024; }
        }

        public string Path
        {
            get { return _info.Path; }
        }

        public RecordingDiskInformation RecordingDiskInformation
        {
            get { return _info; }
        }

        public long TotalSpace
        {
            // Uses the same conversion as FreeSpace: 2,048 MB becomes 2,147,483,648 bytes, one
            // more than int.MaxValue, so this value would not fit in an int.
            get { return _info.TotalSpaceMB * 1024L * 1024; }
        }
    }

    public class LocalDirectorySelectorView : GridSelectorViewBase
    {
        public LocalDirectorySelectorView()
        {
            // The path column is read-only, while the two size columns show the byte values
            // through the binary byte formatter, aligned to the near edge.
            GridViewBinder.AddColumn(c => c.NewColumn<RecordingDiskInformation, string>(GridColumnType.ReadOnly,
                Resources.DirectoriesTableView_PathColumn_Caption, 200, x => x.Path))
                .AddColumn(c => c.NewColumn<LocalDirectoryInfo, long>(Resources.DirectoriesTableView_FreeSpaceColumn_Caption, 100, x => x.FreeSpace)
                .FormatWith(Globals.Formatters.BinaryBytesFormatter)
                .AlignText(DevExpress.Utils.HorzAlignment.Near, true))
                .AddColumn(c => c.NewColumn<LocalDirectoryInfo, long>(Resources.DirectoriesTableView_TotalSizeColumn_Caption, 100, x => x.TotalSpace)
                .FormatWith(Globals.Formatters.BinaryBytesFormatter)
                .AlignText(DevExpress.Utils.HorzAlignment.Near, true));

            _gridView.SingleSelect();
        }
    }
}
