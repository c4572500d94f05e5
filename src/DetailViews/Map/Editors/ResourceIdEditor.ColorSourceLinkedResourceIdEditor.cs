/*
 * Narrows the resource-id editor to sources for a color link, offering indicators, security zones,
 * partitions and outputs, variables and doors in one picker.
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
        public class ColorSourceLinkedResourceIdEditor : ResourceIdEditor
        {
            protected override bool SelectResource(ref int resourceId)
            {
                // A resource is shown when its type matches any of the six listed types; the
                // default entry is an Indicator-typed item with id 0 labelled with the None
                // string, and the helper's boolean result is passed through as this override's
                // result.
                return Garvanex.Shell.Views.Common.Utils.SelectAddableResource(ref resourceId, PrivateResx.Utils_SelectSource_Caption,
                    PrivateResx.Utils_TableCaption_AvailableResources, 
                    () =>
                    Globals.CurrentSession.DataReader.GetData<Resource>().Values.Where(x => x.Type == ResourceType.Indicator ||
                        x.Type == ResourceType.SecurityZone ||
                        x.Type == ResourceType.SecurityPartition ||
                        x.Type == ResourceType.SecurityOutput ||
                        x.Type == ResourceType.Variable ||
                        x.Type == ResourceType.Door),
                    new DefaultResource(CSObjectTypes.Indicator, ResourceType.Indicator, PublicResx.None, 0));
            }
        }
    }
}
