/*
 * Narrows the resource-id editor to cross links, using the webpage editor's captions for the
 * dialog and its table.
 */
using System;
using System.Linq;
using CentralServer;
using Csc.Data;
using Garvanex.Shell.Views.Common;
using PublicResx= Garvanex.Shell.Properties.Resources;
using PrivateResx = Garvanex.Shell.Properties.Resources;


namespace Garvanex.Shell.Views.DetailViews.Map.Editors
{
    public partial class ResourceIdEditor
    {
        public class CrossLinkIdEditor : ResourceIdEditor
        {
            protected override bool SelectResource(ref int resourceId)
            {
                // Only CrossLink resources are listed, read from the current session when the
                // lambda runs; the default entry is a CrossLink-typed item with id 0 and the None
                // label.
                return Garvanex.Shell.Views.Common.Utils.SelectAddableResource(ref resourceId, PrivateResx.WebpageEditor_SelectAddableResource_Caption,
                    PrivateResx.WebpageEditor_SelectAddableResource_TableCaption,
                    () => Globals.CurrentSession.DataReader.GetData<Resource>().Values.Where(x => x.Type == ResourceType.CrossLink), 
                        new DefaultResource(CSObjectTypes.CrossLink, ResourceType.CrossLink,
                        PublicResx.None, 0));
            }
        }
    }
}
