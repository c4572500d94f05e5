/*
 * Narrows the resource-id editor to doors, so the browse button lists only Door resources.
 */
using System;
using System.Linq;
using CentralServer;
using Csc.Data;
using Garvanex.Shell.Views.Common;
using PublicResx = Garvanex.Shell.Properties.Resources;
using PrivateResx = Garvanex.Shell.Properties.Resources;
namespace Garvanex.Shell.Views.DetailViews.Map.Editors
{
    public partial class ResourceIdEditor
    {
        public class DoorIdEditor : ResourceIdEditor
        {
            protected override bool SelectResource(ref int resourceId)
            {
                // The same door caption string serves as both the dialog title and the table
                // caption; the default entry is a Door-typed item with id 0.
                return Garvanex.Shell.Views.Common.Utils.SelectAddableResource(ref resourceId, PrivateResx.DoorEditor_SelectAddableResource_Caption,
                    PrivateResx.DoorEditor_SelectAddableResource_Caption, () => Globals.CurrentSession.DataReader.GetData<Resource>().Values.Where(x => x.Type == ResourceType.Door),
                    new DefaultResource(CSObjectTypes.Door, ResourceType.Door,
                    PublicResx.None, 0));
            }
        }
    }
}
