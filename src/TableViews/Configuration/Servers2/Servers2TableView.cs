/*
 * Grid for the servers in a failover cluster, adding one failover server column to the base
 * resource columns.
 */
namespace Garvanex.Shell.Views.TableViews.Configuration.Servers2;

using Csc.Data;
using Csc.Infrastructure.Annotations;
using Garvanex.Shell.Properties;
using CentralServer;
using DevExpress.Data;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using Garvanex.Controls.Grids.Helpers;

public class Servers2TableView : TableView<Servers2TableItem, Servers2TableViewModel>
{
    #region Constructors

    public Servers2TableView()
    {
        // The column binds the nullable FailoverServerId and is passed through
        // FormatAsHtmlResource, so rows without a failover server carry null.
        this.GridViewBinder.AddResourceColumns<Servers2TableItem>()
            .AddColumn(c => TableExtensions.FormatAsHtmlResource(c.NewTextColumn<Servers2TableItem, int?>(Resources.Servers2TableView_FailoverServerTitleColumn_Caption, 200, x => x.FailoverServerId)));
    }
    #endregion
}
