/*
 * Sets up a three-page dialog (Subjects, Tags, Events) and runs a test tagging query that refills
 * the Subjects and Tags pages. TestDialogViewModel wraps a TestMultiPageViewModel and gives the
 * dialog its caption and icon. The multi-page model adds one nav-bar group and, for each page, an
 * item and a page view model whose Parent points back to it. QueryCommand sends the text and max
 * results from TestQueryViewModel, fetches the matched resources, and refreshes the Subjects list,
 * the subjects grid and the tags grid. It stays disabled while a run is in progress.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.ComponentModel;
using CentralServer;
using Garvanex.Controls.NavBar;
using Csc.Data;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Csc.Views;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Views.TableViews.EventsActions.Events;
using Garvanex.Shell.Views.TableViews.EventsActions.Subjects;
using Garvanex.Shell.Views.TableViews.EventsActions.Tags;

namespace Garvanex.Shell.Views.TableViews.EventsActions.Subjects
{
    public sealed class TestDialogViewModel : MultiPageDialogViewModel
    {
        public TestDialogViewModel()
        {
            Caption = "Matches";
            IconBitmap = (Bitmap)ImageHelper.GetImage16(ImageType.Resource);
            MultiPageViewModel = new TestMultiPageViewModel();
        }

        /// <summary>
        /// Typed access to the base MultiPageViewModel; the cast throws if that property is later
        /// set to another type.
        /// </summary>
        public TestMultiPageViewModel TestMultiPageViewModel
        {
            get { return (TestMultiPageViewModel)MultiPageViewModel; }
        }
    }


    public class TestMultiPageViewModel : MultiPageViewModel
    {
        public TestMultiPageViewModel()
        {
            Subjects = new BindingList<IResource>();
            TestQueryViewModel = new TestQueryViewModel();
            // HardCommand pairs the run with CanExecuteQueryCommand, which reads the executing
            // flag.
            QueryCommand = new HardCommand(ExecuteQueryCommand, CanExecuteQueryCommand);

            //Groups
            Groups.Add(new NavBarGroupViewModel() { Image = ImageHelper.GetImage16(ImageType.Resource), Text = "Matches" });
            // Items and Pages are matched by position, so Items[0], Items[1] and Items[2] are
            // valid only because each item is added just before the page that uses it. Value holds
            // the same index.
            Items.Add(new NavBarItemViewModel() { Image = ImageHelper.GetImage16(ImageType.Resource), Text = "Subjects", Group = Groups[0], Value = 0 });
            // The get-only page properties are assigned inside these Add calls, which is allowed
            // because it happens in the constructor.
            Pages.Add(SubjectsPageViewModel = new SubjectsPageViewModel() { Parent = this, NavBarItem = Items[0] });
            Items.Add(new NavBarItemViewModel() { Image = ImageHelper.GetImage16(ImageType.Tag), Text = "Tags", Group = Groups[0], Value = 1 });
            Pages.Add(TagsPageViewModel = new TagsPageViewModel() { Parent = this, NavBarItem = Items[1] });
            Items.Add(new NavBarItemViewModel() { Image = ImageHelper.GetImage16(ImageType.Event), Text = "Events", Group = Groups[0], Value = 2 });
            Pages.Add(EventsPageViewModel = new EventsPageViewModel() { Parent = this, NavBarItem = Items[2] });
        }

        public ICommand QueryCommand { get; }

        public BindingList<IResource> Subjects { get; }

        public SubjectsPageViewModel SubjectsPageViewModel { get; }

        public TagsPageViewModel TagsPageViewModel { get; }

        public EventsPageViewModel EventsPageViewModel { get; }

        public TestQueryViewModel TestQueryViewModel { get; set; }

        private bool _isQueryCommandExecuting = false;

        private bool CanExecuteQueryCommand()
        {
            return !(_isQueryCommandExecuting);
        }

        /// <summary>
        /// The command gets no task to await, so every failure inside the try is handled here by
        /// the catch, not by the caller.
        /// </summary>
        private async void ExecuteQueryCommand()
        {
            // The flag disables the command until the tags grid has been refreshed, so a second run
            // is refused while this one looks up. SetCanExecute sends the new state to bound controls.
            _isQueryCommandExecuting = true;
            QueryCommand.SetCanExecute();
            try
            {
                var request = new TaggingTestRequest()
                {
                    Query = TestQueryViewModel.Text,
                    MaxResults = TestQueryViewModel.MaxResults
                };

                // The tagging call returns resources that are used here only for their Ids; the
                // second call loads the full resources for those Ids.
                var result = await Session.CurrentGetDataAsync(x => x.TestTagging(request));
                var getResourcesResult = await Session.GetResourcesAsync(result.Resources.Select(x => x.Id));

                // Sorts by type descending, then by title. For example, (2,"B"), (1,"A"), (2,"A")
                // becomes (2,"A"), (2,"B"), (1,"A"). The query is deferred, so the two uses below
                // each enumerate it again.
                var subjects = getResourcesResult.Results.Select(resource => new ResourceTableItem(resource)).OrderByDescending(x => x.Resource.Type).ThenBy(x => x.Resource.Title);
                // Subjects receives the Resource of each sorted item, in the same order as the
                // grid.
                Subjects.Refresh(subjects.Select(x => x.Resource));
                SubjectsPageViewModel.ResourcesGridViewModel.Refresh(subjects);

                // Requests Resource entities from the Administration database whose Type field
                // equals "1".
                var tagsRequest = new ObjectRequestEx(DatabaseType.Administration)
                {
                    Get = new GetRequest()
                    {
                        EntityType = DatabaseEntityType.Resource.ToString(),
                        Filter = new LogicalExpression()
                        {
                            Type = LogicalExpressionType.Terminal,
                            Terminal = "Type",
                            Comparison = ComparisonOperator.Equal,
                            Dyadic = "1"
                        }
                    }
                };

                var tags = await Session.CurrentGetDataAsync(x => x.Get(DatabaseType.Administration, tagsRequest));

                // Tags rows are built from the tagging result's own resources, not the ones loaded
                // by Id, and are sorted the same way as the subjects.
                IEnumerable<TagsTableItem> tagsTableItems = result.Resources.Select(x => new TagsTableItem(x)).OrderByDescending(x => x.Resource.Type).ThenBy(x => x.Resource.Title);
                TagsPageViewModel.TagsGridViewModel.Refresh(tagsTableItems);
            }
            catch (Exception ex)
            {
                // A failure in any await or refresh ends the run here, so the later steps, such as
                // the tags grid refresh, are skipped.
                DialogUtils.ShowExceptionDialog(ex);
            }
            finally
            {
                // Cleared on a failure too, so the query can run again.
                _isQueryCommandExecuting = false;
                QueryCommand.SetCanExecute();
            }
        }
    }
}
