/*
 * View model for the web pages table, which lists web page client units and their folders. The
 * constructor adds two type filters, a root-objects filter and the default create, edit and delete
 * actions. It also adds group assignment and removal actions, and enables the table only when
 * Feature.Hmtl5 is present. GetResourceData fetches the objects, keeps only client units of the
 * WebPage unit type, adds the groups and sorts the rows. Creation requests tagged "WebPage" go
 * through a license check instead of the base handling.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using CentralServer;
using Csc.Data;
using Csc.Infrastructure.Annotations;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Garvanex.Shell.Data;
using Unit = CentralServer.Unit;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.DetailViews;
using Garvanex.Shell.Helpers;

namespace Garvanex.Shell.Views.TableViews.Configuration.WebPages
{
    [IdAttribute("{C380D5F5-2ABB-455E-847B-3192008736B1}")]
    public class WebPagesTableViewModel : ConfigurationResourceTableViewModel<WebPagesTableItem>
    {
        public WebPagesTableViewModel() : base(true, true)
        {
            Filters.Add(new TableFilter<WebPagesTableItem>
            {
                GetIsVisible = x => x.ItemType == ResourceType.WebPagesFolder,
                ComposeText = count => string.Format(Resources.Filters_Group_Format, count)
            });

            Filters.Add(new TableFilter<WebPagesTableItem>
            {
                GetIsVisible = x => x.ItemType == ResourceType.WebPages,
                ComposeText = count => string.Format(Resources.WebPagesTableViewModel_Filters_Crosslink_Format, count)
            });

            // The root-objects filter is keyed on the folder type, the same type the group filter
            // above uses.
            AddRootObjectsFilter(ResourceType.WebPagesFolder);
            AddDefaultCreateUserActions(CSObjectTypes.WebPages);
            AddDefaultCreateUserActions(CSObjectTypes.WebPagesFolder);

            AddDefaultEditAction();
            AddDefaultDeleteAction();
            AddAssignGroupAction(ResourceType.WebPages);
            AddRemoveFromGroupAction();

            IsEnabled = Globals.Features.Contains(Feature.Hmtl5);
        }

        protected override async Task<GetDataResponse> GetResourceData(GetDataOptions options, CancellationToken cancellationToken)
        {
            var response = await GetServerDataAsync(new[]
            {
                CSObjectTypes.WebPages,
                CSObjectTypes.WebPagesFolder,
                CSObjectTypesGlobal.CitectConfigurationEntity
            }, cancellationToken);

            if (response == null)
                return null;

            var clientUnits = response.GetReadOnlyEntityMap<ClientUnit>();
            var clientUnitGroups = response.GetReadOnlyEntityMap<ClientUnitGroup>();

            var items = new List<WebPagesTableItem>();

            // The fetch can return client units of other types. Only those with UnitType WebPage
            // become rows, and every group is kept.
            items.AddRange(clientUnits.Where(x => x.Value.UnitType == ClientUnitType.WebPage).Select(x => new WebPagesTableItem(x.Value)));
            items.AddRange(clientUnitGroups.Select(x => new WebPagesTableItem(x.Value)));

            // Rows are sorted by ItemType first and then by Title, so all rows of one item type
            // appear together in alphabetical order.
            var list = items.OrderBy(x => x.ItemType).ThenBy(x => x.Title).ToList();

            return new GetDataResponse(list);
        }

        protected override bool OnExecuteCreateCsObjectCommand(CsObjectCreationParameters creationParameters)
        {
            // The comparison is ordinal and case-sensitive. Any other tag, including null, falls
            // through to the base implementation.
            if (!"WebPage".Equals(creationParameters.Tag))
                return base.OnExecuteCreateCsObjectCommand(creationParameters);

            return CanAddWebPages();
        }

        /// <summary>
        /// With the default count of 1, the method asks whether one more WebPain license can be
        /// added. If not, it shows the not-enough-licenses warning and returns false.
        /// </summary>
        private bool CanAddWebPages(int count = 1)
        {
            if (Globals.CurrentSession.CanAddLicense(ModelLicenses.WebPain, count))
                return true;

            DialogUtils.ShowWarning(ServerHelpers.GetNotEnoughLicensesMessage(Globals.CurrentSession.License, ModelLicenses.WebPain));
            return false;
        }
    }
}
