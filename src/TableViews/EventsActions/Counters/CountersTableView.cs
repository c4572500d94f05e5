/*
 * Shows software counters and VcaCounter objects together in one grid, with create, edit, delete
 * and counter-data actions. CountersTableView sets the columns and the banner.
 * CountersTableViewModel owns the actions, and through GetResourceData it loads both counter types
 * from the server, wraps each as a CountersTableItem and sorts them. The create commands open the
 * resource editor under the current parent group and pass its result to ProcessResult.
 */
using CentralServer;
using Garvanex.Controls;
using Garvanex.Controls.Grids.Helpers;
using Csc.Data;
using Csc.Infrastructure.Annotations;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Utililities;
using Csc.Infrastructure.Utililities.Controls;
using Garvanex.Shell.Data;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.Common;
using Garvanex.Shell.Views.DetailViews;
using DevExpress.Utils;
using System;
using System.Linq;
using Threading = System.Threading;

namespace Garvanex.Shell.Views.TableViews.EventsActions.Counters
{
    public class CountersTableView : TableView<CountersTableItem, CountersTableViewModel>
    {
        #region Constructor

        public CountersTableView() : base()
        {
            // Adds the shared resource columns for OtherDB, then a parent id column formatted with
            // FormatAsHtmlResource, then a VcaCounterName column; software counter rows leave
            // VcaCounterName null.
            GridViewBinder
                // Add Resource columns
                .AddResourceColumns<CountersTableItem>(DatabaseType.OtherDB)
                .AddColumn(c => c.NewTextColumn<CountersTableItem, int?>(Resources.Table_ParentIdColumn_Caption, 200, x => x.ParentId, null).FormatAsHtmlResource())
                .AddColumn(c => c.NewTextColumn<CountersTableItem, string>(Resources.Table_VcaCounterColumn_Caption, 200, x => x.VcaCounterName, null));

            // Set banner
            BannerDelegate = delegate
            {
                // Built on demand by BannerDelegate: an information panel and a limitation panel,
                // each titled with the Counters display name and filled with its own resource
                // text.
                return new TableViewBannerView
                {
                    ViewModel = new TableViewBannerViewModel(
                        informationViewModel: new InformationViewModel(ViewType.Counters.GetEnumDisplayName(), UiGlobals.ToUi(Resources.CountersTableView_TableViewBanner_Infomration_Content)),
                        limitiationViewModel: new LimitiationViewModel(ViewType.Counters.GetEnumDisplayName(), UiGlobals.ToUi(Resources.CountersTableView_TableViewBanner_Limitiation_Content)))
                };
            };
        }

        #endregion Constructor
    }

    [Id("{01CC34FD-C774-43F4-89B8-523B190BA6A9}")]
    public class CountersTableViewModel : EventsActionsTableViewModel<CountersTableItem>
    {
        #region Constructor

        /// <summary>
        /// Folder filtering is on here. Two create actions are added, one per counter type, and
        /// each is limited by an ObjectTypesRestriction to its own object type.
        /// </summary>
        public CountersTableViewModel() : base(isFolderFilterAvailable: true)
        {
            Actions.Add(new UserAction(ExecuteCreateSoftwareCounterCommand)
            {
                Text = ServerModelHelpers.GetCsObjectInfo(CSObjectTypes.SoftwareCounter).NewItemCommandTitle,
                ActionType = UserActionType.Create,
                IsDefault = true,
                Restrictions =
                {
                    new ObjectTypesRestriction(CSObjectTypes.SoftwareCounter)
                }
            });

            Actions.Add(new UserAction(ExecuteCreateVcaCounterCommand)
            {
                Text = ServerModelHelpers.GetCsObjectInfo(CSObjectTypes.VcaCounter).NewItemCommandTitle,
                ActionType = UserActionType.Create,
                IsDefault = true,
                Restrictions =
                {
                    new ObjectTypesRestriction(CSObjectTypes.VcaCounter)
                }
            });

            // Opens the counter data dialog. Its can-execute check returns true, so the action
            // stays enabled.
            Actions.Add(new UserAction(ExecuteManageCounterDataCommand, CanExecuteManageCounterDataCommand)
            {
                Text = Resources.CountersTableViewModel_Manage_counter_data,
                ActionType = UserActionType.Other,
            });

            AddDefaultEditAction();
            AddDefaultDeleteAction();
        }

        #endregion Constructor

        #region Protected Methods

        protected override async Threading.Tasks.Task<GetDataResponse> GetResourceData(GetDataOptions options, Threading.CancellationToken cancellationToken)
        {
            // Requests both counter types, plus Channel, in one server call; only the two counter
            // maps are turned into rows. A null set makes the method return null rather than an
            // empty response.
            var entitySet = await GetServerDataAsync(new System.Collections.Generic.List<CSObjectTypes>
            {
                CSObjectTypes.SoftwareCounter,
                CSObjectTypes.VcaCounter,
                CSObjectTypes.Channel
            }, cancellationToken);
            if (entitySet == null)
                return null;

            // Extract entitites
            var softEntityMap = entitySet.GetReadOnlyEntityMap<SoftwareCounter>();
            var vcaEntityMap = entitySet.GetReadOnlyEntityMap<VcaCounter>();

            var items = new System.Collections.Generic.List<CountersTableItem>();
            // Software counters are added first, then VcaCounter rows; this order does not matter
            // because the list is sorted before it is returned.
            items.AddRange(softEntityMap.Select(x => new CountersTableItem(x.Value)));
            items.AddRange(vcaEntityMap.Select(x => new CountersTableItem(x.Value)));

            // Sorts by ItemType first, then by Title using the UI's default string comparer, so
            // rows that share an ItemType appear in title order.
            return new GetDataResponse(items
                .OrderBy(x => x.ItemType)
                .ThenBy(x => x.Title, UiGlobals.Comparers.DefaultStringComparer)
                .ToList());
        }

        #endregion Protected Methods

        #region Private Methods

        private bool CanExecuteManageCounterDataCommand()
        {
            return true;
        }

        private void ExecuteCreateSoftwareCounterCommand()
        {
            // Opens the creation flow for a new SoftwareCounter placed in the view's current
            // parent group; ProcessResult then handles whatever it returns.
            var resultData = Common.Utils.CreateResource<SoftwareCounter>(new ResourceContext
            {
                ParentGroup = Context.ParentGroup
            });

            ProcessResult(resultData);
        }

        private void ExecuteCreateVcaCounterCommand()
        {
            var resultData = Common.Utils.CreateResource<VcaCounter>(new ResourceContext
            {
                ParentGroup = Context.ParentGroup
            });

            ProcessResult(resultData);
        }

        private void ExecuteManageCounterDataCommand()
        {
            // The table model starts loading before the dialog wraps it. RefreshAsync is not
            // awaited, so the dialog opens while the load runs.
            var tableViewModel = new CounterDataTableViewModel();
            tableViewModel.RefreshAsync();

            var viewModel = new CounterDataDetailDialogViewModel(tableViewModel);

            var content = new CounterDataDetailView
            {
                ViewModel = viewModel
            };

            DialogUtils.ShowDialogView(content);
        }

        #endregion Private Methods
    }
}
