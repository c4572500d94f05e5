/*
 * Narrows the resource-id editor to triggers, with captions taken from the user-button editor.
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
        public class UserButtonIdEditor : ResourceIdEditor
        {
            protected override bool SelectResource(ref int resourceId)
            {
                // Only Trigger resources pass the filter, and the default entry is a Trigger-typed
                // item with id 0 and the None label; the helper's boolean is returned unchanged to
                // the button handler.
                return Garvanex.Shell.Views.Common.Utils.SelectAddableResource(ref resourceId, PrivateResx.UserButtonEditor_SelectAddableResource_Caption,
                    PrivateResx.UserButtonEditor_SelectAddableResource_TableCaption, () => Globals.CurrentSession.DataReader.GetData<Resource>().Values.Where(x => x.Type == ResourceType.Trigger),
                    new DefaultResource(CSObjectTypes.Trigger, ResourceType.Trigger,
                    PublicResx.None, 0));
            }
        }
    }
}
