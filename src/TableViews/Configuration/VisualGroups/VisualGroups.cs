/*
 * Defines the row type, grid view and view model for the visual group table. The view registers
 * the standard resource columns and supplies a banner with information and limitation texts. The
 * view model provides create, edit and delete actions and is enabled only when the VisualGroup
 * feature is present. Its GetResourceData fetches visual groups together with resource states and
 * counters, wraps each group in a row and returns null when no data are available. It keeps no
 * snapshot and sets no sorted flag.
 */
using Garvanex.Controls;
using Csc.Infrastructure.Annotations;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Views.Common;
using Garvanex.Shell.Views.DetailViews;
using Csc.Infrastructure.Utililities.Controls;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

using Resources = Garvanex.Shell.Properties.Resources;
using Csc.Data;
using System;

namespace Garvanex.Shell.Views.TableViews.Configuration.VisualGroups
{
    //------------------------------------------------------------------------------------------------//

    public class VisualGroupsTableItem : ResourceTableItem
    {
        public VisualGroupsTableItem(CentralServer.VisualGroup userGroup)
            : base(userGroup)
        {
        }
    }

    //------------------------------------------------------------------------------------------------//

    public class VisualGroupsTableView : TableView<VisualGroupsTableItem, VisualGroupsTableViewModel>
    {
        public VisualGroupsTableView()
            : base()
        {
            GridViewBinder.AddResourceColumns<VisualGroupsTableItem>();
            // The banner is built by a delegate, so a new banner view and view model are created
            // each time it is invoked.
            BannerDelegate = () => new TableViewBannerView
            {
                ViewModel = new TableViewBannerViewModel(
                    new InformationViewModel(ViewType.VisualGroups.GetEnumDisplayName(), UiGlobals.ToUi(Resources.VisualGroupsTableView_TableViewBanner_Infomration_Content)),
                    new LimitiationViewModel(ViewType.VisualGroups.GetEnumDisplayName(), UiGlobals.ToUi(Resources.VisualGroupsTableView_TableViewBanner_Limitiation_Content)))
            };
        }
    }

    //------------------------------------------------------------------------------------------------//
    [Id("{855552B4-73A9-44C2-B8D5-AA4E3729EE37}")]
    public class VisualGroupsTableViewModel : ConfigurationResourceTableViewModel<VisualGroupsTableItem>
    {
        public VisualGroupsTableViewModel()
            : base(true, true)
        {
            // Root objects filter limited to the visual group resource type.
            AddRootObjectsFilter(new[] { CentralServer.ResourceType.VisualGroup });

            #region Actions
            Actions.Add(new UserAction(ExecuteCreateVisualGroupCommand)
            {
                Text = Resources.VisualGroupsTableViewModel_Actions_CreateVisualGroup_Text,
                ActionType = UserActionType.Create,
                IsDefault = true,
                Restrictions = { new ObjectTypesRestriction(CentralServer.CSObjectTypes.VisualGroup) }
            });
            AddDefaultEditAction();
            AddDefaultDeleteAction();
            #endregion

            // Set after all actions are registered. A missing VisualGroup feature disables the
            // whole view model.
            IsEnabled = Globals.Features.Contains(Feature.VisualGroup);
        }

        protected void ExecuteCreateVisualGroupCommand()
        {
            // Places the new group under the current context's parent group. ProcessResult handles
            // the outcome of the dialog.
            CsObjectViewDialogResult result = Utils.CreateResource<CentralServer.VisualGroup>(new ResourceContext() { ParentGroup = Context.ParentGroup });
            ProcessResult(result);
        }

        protected override async Task<GetDataResponse> GetResourceData(GetDataOptions options, CancellationToken cancellationToken)
        {
            var data = await GetServerDataAsync(new List<CentralServer.CSObjectTypes> { CentralServer.CSObjectTypes.VisualGroup, CentralServer.CSObjectTypes.ResourceStates, CentralServer.CSObjectTypes.ResourceCounters }, cancellationToken);

            // Handle the situation where the data are not available if not online.
            if (data == null)
            {
                return null;
            }

            var visualGroupMap = data.GetReadOnlyEntityMap<CentralServer.VisualGroup>();

            var items = new List<VisualGroupsTableItem>();
            // Items follow the map's enumeration order, since no Sort call is made here.
            items.AddRange(visualGroupMap.Select(x => new VisualGroupsTableItem(x.Value)));

            // IsSorted is not set, unlike the devices table.
            return new GetDataResponse(items);
        }
    }
    //------------------------------------------------------------------------------------------------//
}
