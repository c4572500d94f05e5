/*
 * Narrows the resource-id editor to layouts, so only Layout resources appear when the browse
 * button is pressed.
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
        public class LayoutIdEditor : ResourceIdEditor
        {
            protected override bool SelectResource(ref int resourceId)
            {
                // The shared-layout caption is used for both title and table heading; the resource
                // query is deferred in a lambda and the default entry is Layout-typed with id 0.
                return Garvanex.Shell.Views.Common.Utils.SelectAddableResource(ref resourceId, PrivateResx.SharedLayoutEditor_SelectAddableResource_Caption,
                    PrivateResx.SharedLayoutEditor_SelectAddableResource_Caption, () =>
                        Globals.CurrentSession.DataReader.GetData<Resource>().Values.Where(x => x.Type == ResourceType.Layout),
                    new DefaultResource(CSObjectTypes.Layout, ResourceType.Layout, PublicResx.None, 0));
            }
        }
    }
}
