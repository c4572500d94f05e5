/*
 * Narrows the resource-id editor to security-related link targets: zones, partitions, outputs,
 * variables and doors, without the triggers or indicators that the sibling link editors add.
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
        public class GeneralSecurityLinkedResourceIdEditor : ResourceIdEditor
        {
            protected override bool SelectResource(ref int resourceId)
            {
                // A resource is shown when its type equals any of these five; the default entry
                // uses the Indicator types with id 0 and the None label.
                return Garvanex.Shell.Views.Common.Utils.SelectAddableResource(ref resourceId, PrivateResx.Utils_AssignResource_Caption, PrivateResx.Utils_TableCaption_AvailableResources,
                     () => Globals.CurrentSession.DataReader.GetData<Resource>().Values.Where(x => x.Type == ResourceType.SecurityZone ||
                     x.Type == ResourceType.SecurityPartition ||
                     x.Type == ResourceType.SecurityOutput ||
                     x.Type == ResourceType.Variable ||
                     x.Type == ResourceType.Door),
                     new DefaultResource(CSObjectTypes.Indicator, ResourceType.Indicator, PublicResx.None, 0));

            }
        }
    }
}
