/*
 * Narrows the resource-id editor to triggers offered as sources for a zone link, with the generic
 * select-source and available-resources captions.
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
        public class ZoneLinkedResourceIdEditor : ResourceIdEditor
        {
            protected override bool SelectResource(ref int resourceId)
            {
                // Its filter and default entry match the user-button editor's and only the
                // captions differ; the chosen id comes back through the ref argument.
                return Garvanex.Shell.Views.Common.Utils.SelectAddableResource(ref resourceId, PrivateResx.Utils_SelectSource_Caption, PrivateResx.Utils_TableCaption_AvailableResources,
                    () => Globals.CurrentSession.DataReader.GetData<Resource>().Values.Where(x => x.Type == ResourceType.Trigger),
                    new DefaultResource(CSObjectTypes.Trigger, ResourceType.Trigger, PublicResx.None, 0));
            }
        }
    }
}
