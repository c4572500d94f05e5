/*
 * Narrows the resource-id editor to control panels, reusing the map-link captions for the dialog
 * title and table heading.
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
        public class ControlPanelIdEditor : ResourceIdEditor
        {
            protected override bool SelectResource(ref int resourceId)
            {
                // Only ControlPanel resources pass the filter; the default entry carries the
                // ControlPanel type with id 0, and this override leaves the ref id to the helper.
                return Garvanex.Shell.Views.Common.Utils.SelectAddableResource(ref resourceId, PrivateResx.MapLinkEditor_SelectAddableResource_Caption,
                    PrivateResx.MapLinkEditor_SelectAddableResource_TableCaption, () => Globals.CurrentSession.DataReader.GetData<Resource>().Values.Where(x => x.Type == ResourceType.ControlPanel),
                    new DefaultResource(CSObjectTypes.ControlPanel, ResourceType.ControlPanel,
                    PublicResx.None, 0));
            }
        }
    }
}
