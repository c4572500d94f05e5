/*
 * Builds the mail server table: the shared resource columns, then a host column and a port column,
 * plus a banner with an information and a limitation message. The constructor does all the setup.
 * Each row is a MailServersTableItem, whose Host and Port properties feed the two extra columns.
 */
using DevExpress.Utils;
using DevExpress.XtraGrid;
using Garvanex.Controls.Grids.Helpers;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Utililities.Controls;
using Garvanex.Shell.Views.Common;
using CServer = CentralServer;
using Properties = Garvanex.Shell.Properties;
using static Garvanex.Controls.UiGlobals;

namespace Garvanex.Shell.Views.TableViews.EventsActions.MailServers
{
    public class MailServersTableView : TableView<MailServersTableItem, MailServersTableViewModel>
    {
        public MailServersTableView()
        {
            // Host (width 200) sorts by its displayed text through a natural string comparer. Port
            // (width 100) is a nullable int shown as text and right-aligned like a number.
            GridViewBinder
                .AddResourceColumns<MailServersTableItem>()
                .AddColumn(c => c.NewColumn<MailServersTableItem, string>(Properties.Resources.MailServersTableView_HostColumn_Caption, 200, x => x.Host)
                    .CompareWith(Comparers.NaturalStringComparer, ColumnSortMode.DisplayText))
                .AddColumn(c => c.NewTextColumn<MailServersTableItem, int?>(Properties.Resources.MailServersTableView_PortColumn_Caption, 100, x => x.Port)
                    .AlignText(HorzAlignment.Far));

            // Each call of this delegate builds a new banner view. Both messages receive the
            // MailServers display name together with their own resource text.
            BannerDelegate = () => new TableViewBannerView()
            {
                ViewModel = new TableViewBannerViewModel(
                    new InformationViewModel(ViewType.MailServers.GetEnumDisplayName(),
                    Properties.Resources.MailServersTableView_TableViewBanner_Infomration_Content.ToUi()),
                    new LimitiationViewModel(ViewType.MailServers.GetEnumDisplayName(),
                    Properties.Resources.MailServersTableView_TableViewBanner_Limitiation_Content.ToUi()))
            };
        }
    }
}
