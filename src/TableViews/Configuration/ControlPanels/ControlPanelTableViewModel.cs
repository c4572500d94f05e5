/*
 * Builds the table of control panels and control panel groups, with one filter per row type, a
 * root-objects filter for groups, and the create, edit, delete and group actions. The table is
 * enabled only when the ControlPanels feature is present. Data loading fetches several object
 * types in one server request and turns only the panel and group maps into rows.
 */
using CentralServer;
using Csc.Data;
using Csc.Infrastructure.Annotations;
using Csc.Infrastructure.Bindings;
using Garvanex.Shell.Properties;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace Garvanex.Shell.Views.TableViews.Configuration.ControlPanels
{
    [Id("{E5D26E9B-E0FE-42BE-9E40-6F020FCBACB2}")]
    public class ControlPanelTableViewModel : ConfigurationResourceTableViewModel<ControlPanelTableItem>
    {
        public ControlPanelTableViewModel() : base(true, true)
        {
            // Each filter keeps rows whose ItemType matches, and ComposeText fills the row count
            // into a resource format string for the filter label.
            Filters.Add(new TableFilter<ControlPanelTableItem>
            {
                GetIsVisible = x => x.ItemType == ResourceType.ControlPanelGroup,
                ComposeText = count => string.Format(Resources.Filters_Group_Format, count)
            });

            Filters.Add(new TableFilter<ControlPanelTableItem>
            {
                GetIsVisible = x => x.ItemType == ResourceType.ControlPanel,
                ComposeText = count => string.Format(Resources.ControlPanelTableViewModel_Filters_ControlPanel_Format, count)
            });

            AddRootObjectsFilter(ResourceType.ControlPanelGroup);

            AddDefaultCreateUserActions(CSObjectTypes.ControlPanel);
            AddDefaultCreateUserActions(CSObjectTypes.ControlPanelGroup);
            AddDefaultEditAction();
            AddDefaultDeleteAction();
            AddAssignGroupAction(ResourceType.ControlPanel);
            AddRemoveFromGroupAction();

            IsEnabled = Globals.Features.Contains(Csc.Data.Feature.ControlPanels);
        }

        protected override async Task<GetDataResponse> GetResourceData(GetDataOptions options, CancellationToken cancellationToken)
        {
            var result = await GetServerDataAsync(new List<CSObjectTypes>
            {
                CSObjectTypes.ControlPanel, CSObjectTypes.ControlPanelSettings, CSObjectTypes.ControlPanelGroup, CSObjectTypes.Resource,
            }, cancellationToken);

            // A null server result is passed on as a null response instead of an empty list.
            if (result == null)
                return null;

            IReadOnlyEntityMap<ControlPanel> controlPanels = result.GetReadOnlyEntityMap<ControlPanel>();
            IReadOnlyEntityMap<ControlPanelGroup> controlPanelGroups = result.GetReadOnlyEntityMap<ControlPanelGroup>();

            var resultItems = new List<ControlPanelTableItem>();
            resultItems.AddRange(controlPanels.Select(x => new ControlPanelTableItem(x.Value)));
            resultItems.AddRange(controlPanelGroups.Select(x => new ControlPanelTableItem(x.Value)));

            // Rows are ordered by the ItemType enum value first, then by Title within each type,
            // so panels and groups form two contiguous blocks.
            return new GetDataResponse(resultItems.OrderBy(x => x.ItemType).ThenBy(x => x.Title).ToList());
        }
    }
}
