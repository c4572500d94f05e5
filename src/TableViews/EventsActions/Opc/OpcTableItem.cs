/*
 * Wraps an Opc client config as a grid row that exposes its server id, with a 0 id stored as null.
 */
using CentralServer;
using System.ComponentModel.DataAnnotations;

namespace Garvanex.Shell.Views.TableViews.EventsActions.Opc
{
    public class OpcTableItem : ResourceTableItem
    {
        public OpcTableItem(OpcClientConfig config) : base(config)
        {
            if (config.ServerId != 0)
            {
                ServerId = config.ServerId;
            }
        }
        public int? ServerId { get; private set; }
    }
}
