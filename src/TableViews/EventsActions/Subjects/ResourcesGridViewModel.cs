/*
 * Plain grid view model for ResourceTableItem rows. It passes null to its base and marks itself
 * with ISearching, adding no behavior of its own.
 */
using Csc.Infrastructure.Bindings;
using Garvanex.Shell.Views.TableViews.EventsActions.Counters;
using Garvanex.Shell.Views.TableViews.EventsActions.Tags;
using Csc.Views.Grids;

namespace Garvanex.Shell.Views.TableViews.EventsActions.Subjects
{
    public class ResourcesGridViewModel : BaseGridViewModel<ResourceTableItem>, ISearching
    {
        #region Constructor

        public ResourcesGridViewModel() : base(null)
        {
        }

        #endregion Constructor
    }
}
