/*
 * Defines the video-wall monitoring table. Each item combines a video wall, a screen index and the
 * session status tied to it, and reads the remote address and user id from that status. The view
 * lists the base resource columns, then the screen index, user id and remote address columns, and
 * attaches a banner that carries information text and limitation text.
 */
using Garvanex.Controls;
using Garvanex.Controls.Grids.Helpers;
using Csc.Data;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Utililities.Controls;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;
using CentralServer;
using Garvanex.Shell.Views.Common;
using DevExpress.XtraGrid;

namespace Garvanex.Shell.Views.TableViews.Monitoring.VideoWalls
{
    /// <summary>
    /// The same video wall can appear in several rows, one for each screen index passed in.
    /// </summary>
    public class VideoWallsResourceTableItem : MonitoringResourceTableItem
    {
        private readonly UserSessionStatus _userSessionStatus;
        /// <summary>
        /// The status is stored, not copied field by field, so RemoteAddress and UserId read it on
        /// every access.
        /// </summary>
        public VideoWallsResourceTableItem(VideoWall videoWall, int screenIndex, UserSessionStatus userSessionStatus) : base(videoWall)
        {
            _userSessionStatus = userSessionStatus;
            ScreenIndex = screenIndex;
        }

        public string RemoteAddress
        {
            get { return _userSessionStatus.RemoteAddress; }
        }

        public int UserId
        {
            get { return _userSessionStatus.UserId; }
        }

        public int ScreenIndex { get; }
    }

    public class VideoWallsTableView : TableView<VideoWallsResourceTableItem, VideoWallsTableViewModel>
    {
        public VideoWallsTableView()
        {
            // The screen index is shown through DisplayIndexFormatter and exported as that display
            // text. The user id is rendered with FormatAsHtmlResource, and the remote address
            // sorts by display text.
            GridViewBinder
                .AddResourceColumns<VideoWallsResourceTableItem>()
                .AddColumn(c => c.NewTextColumn(Resources.VideoWallsTableView_Monitoring_ScreenGuidColumn_Caption, 200, x => x.ScreenIndex)
                                    .FormatWith(Globals.Formatters.DisplayIndexFormatter)
                                    .Do(x => x.GridColumn.ColumnEdit.ExportMode = DevExpress.XtraEditors.Repository.ExportMode.DisplayText)
                   )
                .AddColumn(c => c.NewTextColumn(Resources.VideoWallsTableView_Monitoring_UserIdColumn_Caption, 200, x => x.UserId)
                                    .FormatAsHtmlResource()
                   )
                .AddColumn(c => c.NewColumn(Resources.VideoWallsTableView_Monitoring_RemoteAddressColumn_Caption, 200, x => x.RemoteAddress)
                                    .CompareWith(UiGlobals.Comparers.NaturalStringComparer, ColumnSortMode.DisplayText)
                   );

            // BannerDelegate is a factory: each call builds a new banner view with new view
            // models. Both panels use the MonitorVideoWalls display name as their title.
            BannerDelegate = () => new TableViewBannerView
            {
                ViewModel = new TableViewBannerViewModel(
                    new InformationViewModel(ViewType.MonitorVideoWalls.GetEnumDisplayName(), Resources.VideoWallsTableView_TableViewBanner_Infomration_Content.ToUi()),
                    new LimitiationViewModel(ViewType.MonitorVideoWalls.GetEnumDisplayName(), Resources.VideoWallsTableView_TableViewBanner_Limitiation_Content.ToUi())
                )
            };
        }
    }       
}
