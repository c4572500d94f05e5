/*
 * Narrows the resource-id editor to security outputs, with a generic select caption and the plural
 * outputs label from the data library's resources.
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
        public class SecurityOutputIdEditor : ResourceIdEditor
        {
            protected override bool SelectResource(ref int resourceId)
            {
               // CommonResx comes from the Csc.Data resources rather than the shell's; the filter
               // keeps only SecurityOutput resources and the default entry is of that type with id
               // 0.
               return Garvanex.Shell.Views.Common.Utils.SelectAddableResource(ref resourceId, PrivateResx.Utils_SelectResource_Caption, CommonResx.Plurals_Outputs,
                    () => Globals.CurrentSession.DataReader.GetData<Resource>().Values.Where(x => x.Type == ResourceType.SecurityOutput),
                    new DefaultResource(CSObjectTypes.SecurityOutput, ResourceType.SecurityOutput,
                    PublicResx.None, 0));
            }
        }
    }
}
