using Csc.Infrastructure.Bindings;
using Garvanex.Shell.Views.Common;
using CentralServer;
using System;
using System.Collections.Generic;
using System.Linq;
using static Garvanex.Controls.UiGlobals;
using Csc.Views;


namespace Garvanex.Shell.Views.TableViews.Audit.Filter
{
    /// <summary>
    /// Page view model used to insert filter data related to resources.
    /// </summary>
    [View(typeof(FilterResourcesPageView))]
    public class FilterResourcesPageViewModel : PageViewModel
    {
        private readonly ResourceSelectorViewModel _resourceSelectorViewModel = new ResourceSelectorViewModel();

        /// <summary>
        /// Create new instance of <see cref="FilterResourcesPageViewModel"/>.
        /// </summary>
        public FilterResourcesPageViewModel()
        {
            RegisterGetIsChangedDelegate(GetIsChanged);
            RegisterSubModel(nameof(_resourceSelectorViewModel), _resourceSelectorViewModel);
        }

        /// <summary>
        /// The <see cref="FilterViewModel"/> which this view model is a child of.
        /// </summary>
        public FilterViewModel Parent { get; set; }
        
        /// <summary>
        /// The view model for the IResourceSelectorController.
        /// </summary>
        public IResourceSelectorViewModel ResourceSelectorViewModel => _resourceSelectorViewModel;

        /// <inheritdoc />
        public override void Load()
        {
            // The list is sorted by type, then by title, then by Id. The Id breaks ties so
            // resources with equal titles keep a stable order. OfType drops any entry that does
            // not implement IResource.
            var resources = Globals.CurrentSession.DataReader.GetData<Resource>(DatabaseType.RealTimeDatabase).Values
                .OrderBy(x => x.Type).ThenBy(x => x.Title, Comparers.DefaultStringComparer).ThenBy(x => x.Id).OfType<IResource>().ToList();
            _resourceSelectorViewModel.Load(resources, Parent.AuditQuery.Filter.Resources);
            // Marks the loaded selection as the baseline, so loading alone never counts as a
            // change.
            ResetChanges();
        }

        /// <inheritdoc />
        public override void Save()
        {
            // Cleared first so the stored list is replaced, not appended to. With nothing
            // selected, the filter ends up with no resources.
            Parent.AuditQuery.Filter.Resources.Clear();
            Parent.AuditQuery.Filter.Resources.AddRange(_resourceSelectorViewModel.SelectedIds);
        }
        
        private bool GetIsChanged()
        {
            // Before Parent is set, or while the filter has no resource list, the page reports no
            // change.
            if (Parent?.AuditQuery?.Filter?.Resources == null)
                return false;

            // Both sides are sorted, so order is ignored but duplicates count. For example, stored
            // {2,1} against selected {1,2} is unchanged, while {1,1,2} against {1,2} is changed.
            return !Parent.AuditQuery.Filter.Resources.OrderBy(x => x)
                .SequenceEqual(_resourceSelectorViewModel.SelectedIds.OrderBy(x => x));
        }
    }
}
