/*
 * Shows a Modbus client's ServerId and IsEnabled as columns, read from the wrapped Resource on
 * every access.
 */
using CentralServer;

namespace Garvanex.Shell.Views.TableViews.Configuration.ModbusClients
{
  public class ModbusClientsTableItem : ResourceTableItem
  {
    public ModbusClientsTableItem(ModbusClient modbusClient) : base(modbusClient)
    {
    }

    public int ServerId => ((ModbusClient)Resource).ServerId;

    public bool IsEnabled => ((ModbusClient)Resource).IsEnabled;
  }
}
