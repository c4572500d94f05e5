/*
 * Grid view for failover clusters, pairing FailoverClustersTableItem rows with
 * FailoverClustersTableViewModel through the TableView base. The constructor sets up the columns
 * and a banner factory. Data loading and actions live in the view model.
 */
namespace Garvanex.Shell.Views.TableViews.Configuration.FailoverClusters;

using System.Windows.Forms;
using Garvanex.Controls;
using Csc.Infrastructure.Annotations;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Utililities.Controls;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.Common;
using DevExpress.XtraEditors;
using CentralServer;


public class FailoverClustersTableView : TableView<FailoverClustersTableItem, FailoverClustersTableViewModel>
{
    #region Constructors

    public FailoverClustersTableView()
    {
        // Only the base resource columns are added, because FailoverClustersTableItem exposes no
        // properties of its own.
        this.GridViewBinder.AddResourceColumns<FailoverClustersTableItem>();

        // This is a delegate rather than a built instance, so each invocation yields a fresh
        // TableViewBannerView. The information and limitation panels both take the
        // FailoverClusters display name as title, with a resource string passed through ToUi as
        // content.
        BannerDelegate = () => new TableViewBannerView()
                              {
                                  ViewModel
                                      = new TableViewBannerViewModel(
                                                                     new
                                                                         InformationViewModel(ViewType
                                                                                                 .FailoverClusters
                                                                                                 .GetEnumDisplayName(),
                                                                                              Resources
                                                                                                 .FailoverClustersTableView_TableBanner_Infomration_Content
                                                                                                 .ToUi()),
                                                                     new
                                                                         LimitiationViewModel(ViewType
                                                                                                 .FailoverClusters
                                                                                                 .GetEnumDisplayName(),
                                                                                              Resources
                                                                                                 .FailoverClustersTableView_TableBanner_Limitiation_Content
                                                                                                 .ToUi()))
                              };
    }
    #endregion
}
