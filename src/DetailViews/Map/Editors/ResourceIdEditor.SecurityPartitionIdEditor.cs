/*
 * Narrows the resource-id editor to security partitions, using the data library's plural
 * partitions label as the table caption.
 */
using System;
using System.Linq;
using CentralServer;
using Csc.Data;
using Garvanex.Shell.Views.Common;
using PublicResx = Garvanex.Shell.Properties.Resources;
using PrivateResx = Garvanex.Shell.Properties.Resources;
using CommonResx = Csc.Data.Properties.Resources;

namespace Garvanex.Shell.Views.DetailViews.Map.Editors
{
    public partial class ResourceIdEditor
    {
        public class SecurityPartitionIdEditor : ResourceIdEditor
        {
            protected override bool SelectResource(ref int resourceId)
            {
                // Only SecurityPartition resources pass the filter, read from the current session
                // when the lambda runs; the default entry has that type, the None label and id 0.
                return Garvanex.Shell.Views.Common.Utils.SelectAddableResource(ref resourceId, PrivateResx.Utils_SelectResource_Caption, CommonResx.Plurals_Partitions,
                    () => Globals.CurrentSession.DataReader.GetData<Resource>().Values.Where(x => x.Type == ResourceType.SecurityPartition),
                    new DefaultResource(CSObjectTypes.SecurityPartition, ResourceType.SecurityPartition,
                    PublicResx.None, 0));
            }
        }
    }
}
