/*
 * Supplies the MQTT clients table. It requests MQTT clients and dataflow components from the
 * server, wraps each MqttClient entity in a row, and registers create, edit and delete actions.
 * GetResourceData is the only data path, and it returns rows ordered by ItemType, then by Title.
 */
using Csc.Infrastructure.Annotations;
using System;
using System.Collections.Generic;
using System.Linq;
using CentralServer;
using Csc.Data;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Csc.Infrastructure.Tools;
using Csc.Infrastructure.Utililities;
using Csc.Infrastructure.Utililities.Controls;
using Garvanex.Shell.Data;
using System.Threading.Tasks;
using System.Threading;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Views.Common;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.TableViews.Configuration.MqttClients
{
  [Id("{41BE8466-CABE-4F1A-9089-8B85DF046A14}")]
  public class MqttClientsTableViewModel : ConfigurationResourceTableViewModel<MqttClientsTableItem>
  {
    public MqttClientsTableViewModel() : base(true, true)
    {
      // The create action is the default action and is restricted to MqttClient objects; its
      // caption comes from the object type's new-item title.
      Actions.Add(new UserAction(ExecuteCreateMqttClientCommand) { Text = ServerModelHelpers.GetCsObjectInfo(CSObjectTypes.MqttClient).NewItemCommandTitle, ActionType = UserActionType.Create, IsDefault = true, Restrictions = { new ObjectTypesRestriction(CSObjectTypes.MqttClient) } });
      AddDefaultEditAction();
      AddDefaultDeleteAction();
    }

    protected override async Task<GetDataResponse> GetResourceData(GetDataOptions options, CancellationToken cancellationToken)
    {
      var eset = await GetServerDataAsync(new List<CSObjectTypes>()
      {
        CSObjectTypes.MqttClient,
        CSObjectTypes.DataflowComponent
      }, cancellationToken);

      // Null server data gives a null response rather than an empty list.
      if (eset == null)
        return null;

      // Only MqttClient entities become rows; the DataflowComponent objects fetched alongside are
      // not turned into rows here.
      var deviceTypeSets = eset.GetReadOnlyEntityMap<MqttClient>();

      var items = new List<MqttClientsTableItem>();

      items.AddRange(
        deviceTypeSets
        .Select(x => new MqttClientsTableItem(x.Value))
        );

      // ThenBy keeps the ItemType grouping and sorts by Title only within each group.
      return new GetDataResponse(items.OrderBy(x => x.ItemType).ThenBy(x => x.Title).ToList());
    }

    private async void ExecuteCreateMqttClientCommand()
    {
      // The table refreshes only when the creation is applied; the new client is placed under the
      // current context's parent group.
      if (Common.Utils.CreateResource<MqttClient>(new ResourceContext() { ParentGroup = Context.ParentGroup }).IsApplied)
      {
        await RefreshAsync();
      }
    }
  }
}
