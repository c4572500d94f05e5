/*
 * Narrows the shared resource-id editor to channels: the browse button offers only Channel
 * resources and writes the picked id back through the ref argument.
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
        public class ChannelIdEditor : ResourceIdEditor
        {
            protected override bool SelectResource(ref int resourceId)
            {
                // The filter sits in a lambda, so session data is read when the lambda is invoked,
                // not when the editor is built; the helper's result is returned unchanged.
                return Garvanex.Shell.Views.Common.Utils.SelectAddableResource(ref resourceId, 
                    PrivateResx.ChannelEditor_SelectAddableResource_Caption,
                    PrivateResx.ChannelEditor_SelectAddableResource_TableCaption,
                        () => Globals.CurrentSession.DataReader.GetData<Resource>().Values.Where(x => x.Type == ResourceType.Channel), 
                    new DefaultResource(CSObjectTypes.Channel, ResourceType.Channel, PublicResx.None, 0));
            }
        }
    }
}
