/*
 * Builds the server list for the audit filter. Load gathers every Resource of type Server from the
 * session's data reader, orders them by title and then Id, and passes them to a selector sub-model
 * along with the query's current server ids. Save replaces the query's server ids with the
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
    [View(typeof(FilterServersPageView))]
    public class FilterServersPageViewModel : PageViewModel
    {
        public FilterServersPageViewModel()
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
            // After the Where filter every Type is equal, so the effective order is title by the
            // UI string comparer, then Id.
            List<IResource> resources = Globals.CurrentSession.DataReader.GetData<Resource>().Values.Where(x => x.Type == ResourceType.Server)
                .OrderBy(x => x.Type).ThenBy(x => x.Title, Garvanex.Controls.UiGlobals.Comparers.DefaultStringComparer).ThenBy(x => x.Id)
                .OfType<IResource>().ToList();

            _resourceSelectorViewModel.Load(resources, Parent.AuditQuery.Filter.Servers);

            ResetChanges();
        }

        public override void Save()
        {
            // The list is cleared before AddRange, so the selection replaces the old ids instead
            // of merging with them.
            Parent.AuditQuery.Filter.Servers.Clear();
            Parent.AuditQuery.Filter.Servers.AddRange(_resourceSelectorViewModel.SelectedIds);
        }
        #endregion

        #region Private methods

        private bool GetIsChanged()
        {
            // If any link in the chain is missing, the page reports no change.
            if (Parent?.AuditQuery?.Filter?.Servers == null)
                return false;

            // Both sides are sorted first, so [3, 1] and [1, 3] compare equal; a duplicate id
            // still makes the sequences differ.
            return !Parent.AuditQuery.Filter.Servers.OrderBy(x => x)
                .SequenceEqual(_resourceSelectorViewModel.SelectedIds.OrderBy(x => x));
        }

        #endregion

        #region Private fields

        private readonly ResourceSelectorViewModel _resourceSelectorViewModel = new ResourceSelectorViewModel();

        #endregion
    }
}
