/*
 * Grid view for the Modbus clients table, bound to ModbusClientsTableItem rows and
 * ModbusClientsTableViewModel. Its constructor adds the configuration resource columns and a
 * 200-wide server column formatted as a resource display name and compared as strings. It also
 * adds a 50-wide boolean enabled column shown through the enabled/disabled formatter.
 * BannerDelegate builds a new information-and-limitation banner, titled with the ModbusClients
 * view type's display name, each time it is invoked.
 */
using System;
using CentralServer;
using Garvanex.Controls;
using Garvanex.Controls.Grids.Helpers;
using Csc.Infrastructure.Utililities.Controls;
using Garvanex.Shell.Views.Common;

namespace Garvanex.Shell.Views.TableViews.Configuration.ModbusClients
{
  public class ModbusClientsTableView : TableView<ModbusClientsTableItem, ModbusClientsTableViewModel>
  {
    public ModbusClientsTableView()
    {
      GridViewBinder
        .AddResourceColumns(DatabaseType.Configuration)
        .AddColumn(c => c.NewTextColumn(Shell.Properties.Resources.DevicesGridView_ServerIdColumn_Caption, 200, x => x.ServerId).AlignText(DevExpress.Utils.HorzAlignment.Near).FormatWith(Globals.Formatters.ResourceDisplayNameFormatter).CompareWith(UiGlobals.Comparers.DefaultStringComparer))
        .AddColumn(c => c.NewColumn(GridColumnType.Boolean, Shell.Properties.Resources.UserTableView_IsEnabledColumn_Caption, 50, x => x.IsEnabled).AlignText(DevExpress.Utils.HorzAlignment.Near).FormatWith(Globals.Formatters.EnabledDisabledFormatter))
        ;

      BannerDelegate = () => new TableViewBannerView
      {
        ViewModel = new TableViewBannerViewModel(
          new InformationViewModel(ViewType.ModbusClients.GetEnumDisplayName(),
          UiGlobals.ToUi(Shell.Properties.Resources.ModbusClientsTableView_TableViewBanner_Infomration_Content)),
          new LimitiationViewModel(ViewType.ModbusClients.GetEnumDisplayName(),
          UiGlobals.ToUi(Shell.Properties.Resources.ModbusClientsTableView_TableViewBanner_Limitiation_Content)))
      };
    }
  }
}
