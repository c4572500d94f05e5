/*
 * Table row for the web pages view. It wraps either a ClientUnit or a ClientUnitGroup, and each
 * constructor just passes the resource to the base class.
 */
using CentralServer;
using Csc.Data;
using Csc.Infrastructure.Annotations;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Data;
using Garvanex.Shell.Views.DetailViews;
using JetBrains.Annotations;

namespace Garvanex.Shell.Views.TableViews.Configuration.WebPages
{
    public class WebPagesTableItem : ResourceTableItem
    {
        public WebPagesTableItem(ClientUnit clientUnit) : base(clientUnit)
        {

        }

        public WebPagesTableItem(ClientUnitGroup clientUnit) : base(clientUnit)
        {

        }
    }
}
