/*
 * Resource view model for Modbus clients in the system database, registering only the Details
 * page.
 */
using CentralServer;

namespace Garvanex.Shell.Views.DetailViews.ModbusClient
{
    public class ModbusClientViewModel : ResourceViewModel<CentralServer.ModbusClient>
    {
        public ModbusClientViewModel() : base(DatabaseType.System)
        {
            PageViewModelInfos.Register(new PageViewModelInfo(PageViewType.Details));
        }
    }
}
