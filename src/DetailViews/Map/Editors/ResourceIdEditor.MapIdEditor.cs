/*
 * Narrows the resource-id editor to maps, listing both Map and MapTour resources in the same
 * picker.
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
        public class MapIdEditor : ResourceIdEditor
        {
            protected override bool SelectResource(ref int resourceId)
            {
                // Map tours pass the filter alongside maps, but the default entry is Map-typed
                // with id 0; the captions are the same ones the control-panel editor uses.
                return Garvanex.Shell.Views.Common.Utils.SelectAddableResource(ref resourceId, PrivateResx.MapLinkEditor_SelectAddableResource_Caption,
                    PrivateResx.MapLinkEditor_SelectAddableResource_TableCaption, () => Globals.CurrentSession.DataReader.GetData<Resource>().Values.Where(x => x.Type == ResourceType.Map ||
                    x.Type == ResourceType.MapTour),
                    new DefaultResource(CSObjectTypes.Map, ResourceType.Map,
                    PublicResx.None, 0));
            }
        }
    }
}
