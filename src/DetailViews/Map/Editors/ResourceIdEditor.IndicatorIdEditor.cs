/*
 * Narrows the resource-id editor to indicators; the browse button lists only Indicator resources.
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
        public class IndicatorIdEditor : ResourceIdEditor
        {
            protected override bool SelectResource(ref int resourceId)
            {
                // Pairs the indicator dialog caption with the generic available-resources table
                // caption and passes an Indicator-typed default entry with id 0; the helper's
                // result becomes this override's result.
                return Garvanex.Shell.Views.Common.Utils.SelectAddableResource(ref resourceId, PrivateResx.IndicatorEditor_SelectAddableResource_Caption,
                    PrivateResx.Utils_TableCaption_AvailableResources, () => Globals.CurrentSession.DataReader.GetData<Resource>().Values.Where(x => x.Type == ResourceType.Indicator),
                    new DefaultResource(CSObjectTypes.Indicator, ResourceType.Indicator,
                    PublicResx.None, 0));

            }
        }
    }
}
