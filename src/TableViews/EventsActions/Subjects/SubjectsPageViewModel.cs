/*
 * Page view model displayed by SubjectsListView, as its View attribute says. It owns one
 * ResourcesGridViewModel, which the query fills and the view's search filters.
 */
using Csc.Infrastructure.Bindings;
using Csc.Views;

namespace Garvanex.Shell.Views.TableViews.EventsActions.Subjects
{
    [View(typeof(SubjectsListView))]
    public class SubjectsPageViewModel : PageViewModel
    {
        public ResourcesGridViewModel ResourcesGridViewModel { get; private set; }
        public SubjectsPageViewModel() : base()
        { 
            ResourcesGridViewModel = new ResourcesGridViewModel();           
        }

        public TestMultiPageViewModel Parent { get; set; }

    }
}
