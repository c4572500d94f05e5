/*
 * Grid view for the MQTT clients table, bound to MqttClientsTableItem rows and
 * MqttClientsTableViewModel. Its constructor adds the configuration resource columns and a
 * 200-wide server column formatted as a resource display name and compared as strings. It also
 * adds a 50-wide boolean enabled column using the enabled/disabled formatter. BannerDelegate
 * builds a new information-and-limitation banner, titled with the MqttClients view type's display
 * name, on every invocation.
 */
using System;
using CentralServer;
using Garvanex.Controls;
using Garvanex.Controls.Grids.Helpers;
using Csc.Infrastructure.Utililities.Controls;
using Garvanex.Shell.Views.Common;

namespace Garvanex.Shell.Views.TableViews.Configuration.MqttClients
{
  public class MqttClientsTableView : TableView<MqttClientsTableItem, MqttClientsTableViewModel>
  {
    public MqttClientsTableView()
    {
      GridViewBinder
        .AddResourceColumns(DatabaseType.Configuration)
        .AddColumn(c => c.NewTextColumn(Shell.Properties.Resources.DevicesGridView_ServerIdColumn_Caption, 200, x => x.ServerId).AlignText(DevExpress.Utils.HorzAlignment.Near).FormatWith(Globals.Formatters.ResourceDisplayNameFormatter).CompareWith(UiGlobals.Comparers.DefaultStringComparer))
        .AddColumn(c => c.NewColumn(GridColumnType.Boolean, Shell.Properties.Resources.UserTableView_IsEnabledColumn_Caption, 50, x => x.IsEnabled).AlignText(DevExpress.Utils.HorzAlignment.Near).FormatWith(Globals.Formatters.EnabledDisabledFormatter))
        ;

      BannerDelegate = () => new TableViewBannerView
      {
        ViewModel = new TableViewBannerViewModel(
          new InformationViewModel(ViewType.MqttClients.GetEnumDisplayName(),
          UiGlobals.ToUi(Shell.Properties.Resources.MqttClientsTableView_TableViewBanner_Infomration_Content)),
          new LimitiationViewModel(ViewType.MqttClients.GetEnumDisplayName(),
          UiGlobals.ToUi(Shell.Properties.Resources.MqttClientsTableView_TableViewBanner_Limitiation_Content)))
      };
    }
  }
}
