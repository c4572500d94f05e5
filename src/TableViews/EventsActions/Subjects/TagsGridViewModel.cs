/*
 * Plain grid view model for TagsTableItem rows. It passes null to its base and marks itself with
 * ISearching, adding nothing else.
 */
using Csc.Infrastructure.Bindings;
using Garvanex.Shell.Views.TableViews.EventsActions.Counters;
using Garvanex.Shell.Views.TableViews.EventsActions.Tags;
using Csc.Views.Grids;

namespace Garvanex.Shell.Views.TableViews.EventsActions.Subjects
{
    public class TagsGridViewModel : BaseGridViewModel<TagsTableItem>, ISearching
    {
        #region Constructor

        public TagsGridViewModel() : base(null)
        {
        }

        #endregion Constructor
    }
}
