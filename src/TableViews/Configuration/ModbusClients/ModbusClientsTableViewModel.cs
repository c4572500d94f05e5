/*
 * Supplies the Modbus clients table. It fetches Modbus clients and dataflow components from the
 * server, turns each ModbusClient into a row, and registers create, edit and delete actions. Rows
 * are ordered by ItemType, then by Title.
 */
using Csc.Infrastructure.Annotations;
using System;
using System.Collections.Generic;
using System.Linq;
using CentralServer;
using Csc.Data;
using Csc.Infrastructure.Bindings.Commands;
using Garvanex.Shell.Data;
using System.Threading.Tasks;
using System.Threading;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Views.Common;

namespace Garvanex.Shell.Views.TableViews.Configuration.ModbusClients
{
  [Id("{8F017ACB-A3D2-459A-AA1F-D0553242FDB5}")]
  public class ModbusClientsTableViewModel : ConfigurationResourceTableViewModel<ModbusClientsTableItem>
  {
    public ModbusClientsTableViewModel() : base(true, true)
    {
      // The create action is the default action and is restricted to ModbusClient objects.
      Actions.Add(new UserAction(ExecuteCreateModbusClientCommand) { Text = ServerModelHelpers.GetCsObjectInfo(CSObjectTypes.ModbusClient).NewItemCommandTitle, ActionType = UserActionType.Create, IsDefault = true, Restrictions = { new ObjectTypesRestriction(CSObjectTypes.ModbusClient) } });
      AddDefaultEditAction();
      AddDefaultDeleteAction();
    }

    protected override async Task<GetDataResponse> GetResourceData(GetDataOptions options, CancellationToken cancellationToken)
    {
      var eset = await GetServerDataAsync(new List<CSObjectTypes>()
      {
        CSObjectTypes.ModbusClient,
        CSObjectTypes.DataflowComponent
      }, cancellationToken);

      // Null server data gives a null response rather than an empty list.
      if (eset == null)
        return null;

      // Only ModbusClient entities become rows; the DataflowComponent objects fetched alongside
      // are not turned into rows here.
      var deviceTypeSets = eset.GetReadOnlyEntityMap<ModbusClient>();

      var items = new List<ModbusClientsTableItem>();

      items.AddRange(
        deviceTypeSets
        .Select(x => new ModbusClientsTableItem(x.Value))
        );

      return new GetDataResponse(items.OrderBy(x => x.ItemType).ThenBy(x => x.Title).ToList());
    }

    private async void ExecuteCreateModbusClientCommand()
    {
      // The table refreshes only when the creation is applied; the new client is placed under the
      // context's parent group.
      if (Common.Utils.CreateResource<ModbusClient>(new ResourceContext() { ParentGroup = Context.ParentGroup }).IsApplied)
      {
        await RefreshAsync();
      }
    }
  }
}
