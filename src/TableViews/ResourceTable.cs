/*
 * Grid view model whose rows are ResourceTableItem objects; the base constructor is called with
 * null.
 */
using CentralServer;

using Garvanex.Controls.Grids.Helpers;
using Csc.Infrastructure.Tools;
using Garvanex.Shell.Properties;
using Csc.Views.Grids;
using Csc.Infrastructure.Utililities;

namespace Garvanex.Shell.Views.TableViews
{
    public class ResourceTable : BaseGridViewModel<ResourceTableItem>
    {
        public ResourceTable()
            : base(null)
        {          
        }
    }
}
