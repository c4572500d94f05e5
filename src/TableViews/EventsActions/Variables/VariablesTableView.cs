/*
 * Lists Variable objects with create, edit and delete actions, plus parent id and name columns.
 * VariablesTableView sets the columns and the banner. VariablesTableViewModel loads the variables
 * from the server, wraps each as a VariablesTableItem and sorts them by type and title.
 */
using CentralServer;
using Garvanex.Controls;
using Csc.Infrastructure.Annotations;
using Csc.Infrastructure.Utililities.Controls;
using Garvanex.Shell.Data;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.Common;
using Garvanex.Shell.Views.DetailViews;
using DevExpress.XtraEditors.Repository;
using System;
using System.Linq;
using Threading = System.Threading;

namespace Garvanex.Shell.Views.TableViews.EventsActions.Variables
{
    public class VariablesTableView : TableView<VariablesTableItem, VariablesTableViewModel>
    {
        #region Constructor

        public VariablesTableView() : base()
        {
            // Adds the shared resource columns bound to OtherDB, then a parent id column formatted
            // by FormatAsHtmlResource and a VariableName column, both 200 wide.
            GridViewBinder
                // Add Resource columns
                .AddResourceColumns<VariablesTableItem>(DatabaseType.OtherDB)
                .AddColumn(c => c.NewTextColumn<VariablesTableItem, int?>(Resources.Table_ParentIdColumn_Caption, 200, x => x.ParentId, null).FormatAsHtmlResource())
                .AddColumn(c => c.NewTextColumn<VariablesTableItem, string>(Resources.Table_VariableNameColumn_Caption, 200, x => x.VariableName, null));

            // Set banner
            BannerDelegate = delegate
            {
                return new TableViewBannerView
                {
                    ViewModel = new TableViewBannerViewModel(
                        informationViewModel: new InformationViewModel(ViewType.Variables.GetEnumDisplayName(), UiGlobals.ToUi(Resources.VariablesTableView_TableViewBanner_Infomration_Content)),
                        limitiationViewModel: new LimitiationViewModel(ViewType.Variables.GetEnumDisplayName(), UiGlobals.ToUi(Resources.VariablesTableView_TableViewBanner_Limitiation_Content)))
                };
            };
        }

        #endregion Constructor
    }

    [Id("{F8B287BB-64A6-42B4-A18F-40E3F8D79EAA}")]
    public class VariablesTableViewModel : EventsActionsTableViewModel<VariablesTableItem>
    {
        #region Constructor

        /// <summary>
        /// Folder filtering is on. A create action for Variable is added before the shared edit and
        /// delete actions.
        /// </summary>
        public VariablesTableViewModel() : base(isFolderFilterAvailable: true)
        {
            AddDefaultCreateUserActions(CSObjectTypes.Variable);
            AddDefaultEditAction();
            AddDefaultDeleteAction();
        }

        #endregion Constructor

        #region Protected Methods

        protected override async Threading.Tasks.Task<GetDataResponse> GetResourceData(GetDataOptions options, Threading.CancellationToken cancellationToken)
        {
            // Goes through GetServerDataAsync, as the counters view does. Channel is requested
            // alongside Variable, but only Variable objects are turned into rows.
            var entitySet = await GetServerDataAsync(new System.Collections.Generic.List<CSObjectTypes>
            {
                CSObjectTypes.Variable,
                CSObjectTypes.Channel
            }, cancellationToken);
            // A null set makes the method return null rather than an empty response.
            if (entitySet == null)
                return null;

            var entityMap = entitySet.GetReadOnlyEntityMap<Variable>();

            var items = new System.Collections.Generic.List<VariablesTableItem>();
            items.AddRange(entityMap.Select(x => new VariablesTableItem(x.Value)));

            // Sorted by ItemType, then by Title using the UI's default string comparer.
            return new GetDataResponse(items
                .OrderBy(x => x.ItemType)
                .ThenBy(x => x.Title, UiGlobals.Comparers.DefaultStringComparer)
                .ToList());
        }

        #endregion Protected Methods
    }
}
