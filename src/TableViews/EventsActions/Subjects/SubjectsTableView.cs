/*
 * Lists SubjectLpr and SubjectFr objects from CallDB, with create, edit, delete and a Test action.
 * SubjectsTableView adds only the shared resource columns and a banner. SubjectsTableViewModel
 * reads both subject types and wraps them as SubjectsTableItem rows. Test opens a query dialog,
 * runs the query if it is confirmed, and then shows the results dialog, blocking re-entry while it
 * runs.
 */
using CentralServer;
using Garvanex.Controls;
using Garvanex.Controls.Grids.Helpers;
using Csc.Infrastructure.Annotations;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Utililities.Controls;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.Common;
using DevExpress.Utils;
using System.Linq;
using Threading = System.Threading;

namespace Garvanex.Shell.Views.TableViews.EventsActions.Subjects
{
    public class SubjectsTableView : TableView<SubjectsTableItem, SubjectsTableViewModel>
    {
        #region Constructor

        public SubjectsTableView() : base()
        {
            // Only the shared resource columns are added, bound to CallDB to match where the view
            // model reads from.
            GridViewBinder
                // Add Resource columns
                .AddResourceColumns<SubjectsTableItem>(DatabaseType.CallDB);

            // Set banner
            BannerDelegate = delegate
            {
                return new TableViewBannerView
                {
                    ViewModel = new TableViewBannerViewModel(
                        informationViewModel: new InformationViewModel(ViewType.Subjects.GetEnumDisplayName(), UiGlobals.ToUi(Resources.SubjectsTableView_TableViewBanner_Infomration_Content)),
                        limitiationViewModel: new LimitiationViewModel(ViewType.Subjects.GetEnumDisplayName(), UiGlobals.ToUi(Resources.SubjectsTableView_TableViewBanner_Limitiation_Content)))
                };
            };
        }

        #endregion Constructor
    }

    [Id("{FCB7E7DC-C252-4BBE-8DD7-42D6A5CBAE4F}")]
    public class SubjectsTableViewModel : EventsActionsTableViewModel<SubjectsTableItem>
    {
        #region Private Fields

        /// <summary>
        /// True while Test runs. The Test action's can-execute check reads it, so the action cannot
        /// start again until Update re-evaluates it.
        /// </summary>
        private bool _isExecutingTest;
        /// <summary>
        /// Created on the first Test run and reused afterwards, so later runs work with the same
        /// view model object.
        /// </summary>
        private TestDialogViewModel _testDialogViewModel;

        #endregion Private Fields

        #region Constructor

        /// <summary>
        /// Folder filtering is off. One create action per subject type is added before the shared
        /// edit and delete actions.
        /// </summary>
        public SubjectsTableViewModel() : base(isFolderFilterAvailable: false)
        {
            AddDefaultCreateUserActions(CSObjectTypes.SubjectLpr);
            AddDefaultCreateUserActions(CSObjectTypes.SubjectFr);
            AddDefaultEditAction();
            AddDefaultDeleteAction();

            Actions.Add(new UserAction(Test, () => !_isExecutingTest)
            {
                Name = "Test",
                Text = "Test",
                ActionType = UserActionType.Other,
                Tag = "View"
            });
        }

        #endregion Constructor

        #region Protected Methods

        /// <summary>
        /// Requests go to CallDB, the same database that GetResourceData reads from.
        /// </summary>
        protected override DatabaseType GetRequestDatabaseType()
        {
            return DatabaseType.CallDB;
        }

        protected override async Threading.Tasks.Task<GetDataResponse> GetResourceData(GetDataOptions options, Threading.CancellationToken cancellationToken)
        {
            // Reads through the session's data reader directly with CallDB, rather than through
            // GetServerDataAsync as the counters view does; a null set yields a null response.
            var entitySet = await Globals.CurrentSession.DataReader.GetDataAsync(
                new System.Collections.Generic.List<CSObjectTypes>
                {
                    CSObjectTypes.SubjectLpr, CSObjectTypes.SubjectFr
                }, DatabaseType.CallDB, cancellationToken);
            if (entitySet == null)
                return null;

            // Extract entitites
            var softEntityMap = entitySet.GetReadOnlyEntityMap<SubjectLpr>();
            var vcaEntityMap = entitySet.GetReadOnlyEntityMap<SubjectFr>();

            var items = new System.Collections.Generic.List<SubjectsTableItem>();
            items.AddRange(softEntityMap.Select(x => new SubjectsTableItem(x.Value)));
            items.AddRange(vcaEntityMap.Select(x => new SubjectsTableItem(x.Value)));

            // Rows are returned in map order, without sorting.
            return new GetDataResponse(items);
        }

        #endregion Protected Methods

        #region Private Methods

        private void Test()
        {
            // Set before any dialog opens. The finally block clears it and calls Update, so the
            // action's enabled state is re-evaluated even when the user cancels or a dialog
            // throws.
            _isExecutingTest = true;
            try
            {
                var viewModel = _testDialogViewModel ?? (_testDialogViewModel = new TestDialogViewModel());
                // The query dialog asks for the query; the matches run and show only when it is
                // confirmed. Result is cast directly to bool, so a null value throws.
                DialogUtils.ShowDialogView(new TestQueryView { ViewModel = viewModel.TestMultiPageViewModel.TestQueryViewModel });
                if (!(bool)viewModel.TestMultiPageViewModel.TestQueryViewModel.Result)
                {
                    return;
                }

                // Runs the confirmed query, and only then builds the results dialog.
                viewModel.TestMultiPageViewModel.QueryCommand.Execute(null);

                var content = new TestDialogView
                {
                    ViewModel = viewModel,
                };
                var dialog = DialogUtils.CreateDialog(content);
                DialogUtils.ShowDialog(dialog);
            }
            finally
            {
                _isExecutingTest = false;
                Update();
            }
        }

        #endregion Private Methods
    }
}
