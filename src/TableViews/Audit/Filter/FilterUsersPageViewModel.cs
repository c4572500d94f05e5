/*
 * Builds the user list for the audit filter. Load gathers every Resource of type User from the
 * session's data reader, orders them by title and then Id, and passes them to a selector sub-model
 * along with the query's current user ids. Save overwrites the query's user ids with the
 * selector's selection. The page counts as changed when the two id sets differ, ignoring order.
 * Parent must be set before Load and Save.
 */
using System.Collections.Generic;
using System.Linq;
using CentralServer;
using Csc.Infrastructure.Bindings;
using Garvanex.Shell.Views.Common;
using Csc.Views;

namespace Garvanex.Shell.Views.TableViews.Audit.Filter
{
    [View(typeof(FilterUsersPageView))]
    public class FilterUsersPageViewModel : PageViewModel
    {
        public FilterUsersPageViewModel()
        {
            RegisterGetIsChangedDelegate(GetIsChanged);
            RegisterSubModel("_resourceSelectorViewModel", _resourceSelectorViewModel);
        }

        #region Public properties

        public FilterViewModel Parent { get; set; }

        public IResourceSelectorViewModel ResourceSelectorViewModel => _resourceSelectorViewModel;

        #endregion

        #region Public methods

        public override void Load()
        {
            // Every item left after the Where filter has the same Type, so the order that matters
            // is title by the UI string comparer, then Id.
            List<IResource> resources = Globals.CurrentSession.DataReader.GetData<Resource>().Values.Where(x => x.Type == ResourceType.User)
                .OrderBy(x => x.Type).ThenBy(x => x.Title, Garvanex.Controls.UiGlobals.Comparers.DefaultStringComparer).ThenBy(x => x.Id)
                .OfType<IResource>().ToList();

            _resourceSelectorViewModel.Load(resources, Parent.AuditQuery.Filter.Users);

            ResetChanges();
        }

        public override void Save()
        {
            // The list is cleared first, so the saved selection replaces the previous user ids
            // rather than adding to them.
            Parent.AuditQuery.Filter.Users.Clear();
            Parent.AuditQuery.Filter.Users.AddRange(_resourceSelectorViewModel.SelectedIds);
        }
        #endregion

        #region Private methods

        private bool GetIsChanged()
        {
            // A missing Parent, query, filter or user list means the page reports no change.
            if (Parent?.AuditQuery?.Filter?.Users == null)
                return false;

            // Sorting both sides makes [5, 2] equal to [2, 5]; a difference in how many times an
            // id appears still counts as a change.
            return !Parent.AuditQuery.Filter.Users.OrderBy(x => x)
                .SequenceEqual(_resourceSelectorViewModel.SelectedIds.OrderBy(x => x));
        }

        #endregion

        #region Private fields

        private readonly ResourceSelectorViewModel _resourceSelectorViewModel = new ResourceSelectorViewModel();

        #endregion
    }
}
