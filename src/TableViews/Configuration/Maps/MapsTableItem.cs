/*
 * Wraps a geographic map, a plain map or a map group as a grid row that holds only base resource
 * data.
 */
namespace Garvanex.Shell.Views.TableViews.Configuration.Maps
{
    public class MapsTableItem : ResourceTableItem
    {
        public MapsTableItem(CentralServer.GeoMap map)
            : base(map)
        {
        }

        public MapsTableItem(CentralServer.Map map)
            : base(map)
        {
        }

        public MapsTableItem(CentralServer.MapGroup group)
            : base(group)
        {
        }
    }
}
