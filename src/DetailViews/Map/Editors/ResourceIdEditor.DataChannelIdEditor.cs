/*
 * Narrows the resource-id editor to data channels; the browse button offers only DataChannel
 * resources.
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
        public class DataChannelIdEditor : ResourceIdEditor
        {
            protected override bool SelectResource(ref int resourceId)
            {
                // The result comes straight from the shared helper, which receives the current id
                // by reference along with the captions, the filtered query and a DataChannel-typed
                // default entry with id 0.
                return Garvanex.Shell.Views.Common.Utils.SelectAddableResource(ref resourceId, PrivateResx.DataChannelEditor_SelectAddableResource_Caption,
                    PrivateResx.DataChannelEditor_SelectAddableResource_TableCaption, () => Globals.CurrentSession.DataReader.GetData<Resource>().Values.Where(x => x.Type == ResourceType.DataChannel),
                    new DefaultResource(CSObjectTypes.DataChannel, ResourceType.DataChannel,
                    PublicResx.None, 0));
            }
        }
    }
}
