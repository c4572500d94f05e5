/*
 * Provides the folder configuration table and a separate resource list view. FolderResourcesView
 * binds a ResourceTable view model's items to its grid and forwards header search text to the
 * grid, with selection turned off. FoldersTableViewModel loads folders and wraps each in a
 * FoldersTableItem that exposes its parent id and display text. A folder counts as a root when its
 * parent folder is not among the loaded folders, and an always-enabled filter shows only those
 * roots while folder filtering is not active. The table view model is enabled only when the
 * SystemFoldersV2 feature is present.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using CentralServer;
using Garvanex.Controls;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Grids.Helpers;
using Csc.Data;
using Csc.Infrastructure.Annotations;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Csc.Infrastructure.Extensions;
using Csc.Infrastructure.Utililities.Controls;
using static Csc.Infrastructure.Utililities.Conversion;
using Garvanex.Shell.Data;
using Garvanex.Shell.Views.Common;

namespace Garvanex.Shell.Views.TableViews.Configuration.Folders {
    public partial class FolderResourcesView {
        public FolderResourcesView() {
            InitializeComponent();

            // The grid is display-only, so selection and focused-row highlighting are both turned
            // off.
            _resourcesGrid.GridView.DisableSelection();

            _resourcesGrid.GridView.OptionsSelection.EnableAppearanceFocusedRow = false;
            // Grid data is attached when a view model is bound, not in the constructor.
            ViewModelBinding += FolderResourcesView_ViewModelBinding;
            _header.SearchControl.SearchTextChanged += SearchControl_SearchTextChanged;
        }

        private void SearchControl_SearchTextChanged(object sender, SearchTextChangedEventArgs e) {
            _resourcesGrid.Search(e.SearchString);
        }

        private void FolderResourcesView_ViewModelBinding(object sender, EventArgs e) {
            // The direct cast throws if the bound view model is not a ResourceTable.
            var vm = (ResourceTable)ViewModel;
            // The grid control shows the item list, while the grid handler receives the whole view
            // model.
            _resourcesGrid.GridControl.DataSource = vm.Items;
            _resourcesGrid.GridViewHandler.DataSource = vm;
        }
    }
}

namespace Garvanex.Shell.Views.TableViews.Configuration.Folders {
    public class FoldersTableItem : ResourceTableItem {

        public FoldersTableItem(Folder folder) : base(folder) { }

        /// <summary>
        /// UsedImplicitly marks members read through binding rather than code. ParentId mirrors
        /// FolderId, the id of the folder that contains this one.
        /// </summary>
        [UsedImplicitly]
        public int? ParentId => FolderId;

        [UsedImplicitly]
        public string DisplayText => Resource.FormatWith(Globals.Formatters.ResourceFormatter);
    }
}

namespace Garvanex.Shell.Views.TableViews.Configuration.Folders {
    /// <summary>
    /// Displays a table of folders.
    /// </summary>
    public class FoldersTableView : TableView<FoldersTableItem, FoldersTableViewModel> {

        public FoldersTableView() {
            GridViewBinder.AddResourceColumns();
            BannerDelegate = () => new TableViewBannerView {
                ViewModel = new TableViewBannerViewModel(
                    new InformationViewModel(ViewType.Folders.GetEnumDisplayName(), Properties.Resources.FoldersTableView_TableViewBanner_Infomration_Content.ToUi()),
                    new LimitiationViewModel(ViewType.Folders.GetEnumDisplayName(), Properties.Resources.FoldersTableView_TableViewBanner_Limitiation_Content.ToUi()))
            };
        }
    }
}

namespace Garvanex.Shell.Views.TableViews.Configuration.Folders {
    [Id("{CB6CA625-A880-4175-A356-80E7E18A1B0F}")]
    public class FoldersTableViewModel : ConfigurationResourceTableViewModel<FoldersTableItem> {

        public FoldersTableViewModel() : base(true) {
            AddDefaultCreateUserActions(CSObjectTypes.Folders);
            AddDefaultEditAction();
            AddDefaultDeleteAction();

            // This filter counts and shows only root folders. It cannot be switched off and
            // applies only while IsFilteringFolders is false. Its caption inserts the root count
            // into FilterOrganizedFormat.
            Filters.Add(new TableFilter<FoldersTableItem> {
                GetIsVisible = GetIsRoot,
                IsAlwaysEnabled = true,
                ComposeText = count => string.Format(Properties.Resources.FilterOrganizedFormat, count),
                GetIsApplicable = () => !IsFilteringFolders
            });

            IsEnabled = Globals.Features.Contains(Feature.SystemFoldersV2);
        }

        protected override bool CanExecuteMoveToFolderCommand() {
            // Moving needs folder permission, at least one selected row, and no selected row that
            // is the built-in system folder.
            return Globals.CurrentSession.IsFoldersAllowed &&
                   GetSelectedItems().Any() &&
                   GetSelectedItems().All(x => x.Resource.Id != BuiltInResources.SystemFolderId);
        }

        protected override async Task<GetDataResponse> GetResourceData(GetDataOptions options, CancellationToken cancellationToken) {
            // Context, resources and system messages are requested along with folders, but only
            // the folder map is turned into rows.
            var entityResponse = await GetServerDataAsync(new List<CSObjectTypes> {
                CSObjectTypes.Folders,
                CSObjectTypes.Context,
                CSObjectTypes.Resources,
                CSObjectTypes.SystemMessages
            }, cancellationToken);

            if (entityResponse == null) {
                return null;
            }

            var data = entityResponse.GetReadOnlyEntityMap<Folder>();

            var newItems = new List<FoldersTableItem>();
            newItems.AddRange(data.Select(x => new FoldersTableItem(x.Value)));

            return new GetDataResponse(newItems);
        }

        protected override async Task<HashSet<int>> GetRoots(List<FoldersTableItem> data, CancellationToken cancellationToken) {
            if (data.Count > 0) {
                // The background task works on a snapshot, so later changes to the caller's list
                // do not affect it.
                var dataCopy = data.ToList();

                return await Task.Run(() => {
                    var ids = new HashSet<int>(dataCopy.Select(x => x.Id));

                    var rootIds = new HashSet<int>();

                    foreach (var item in dataCopy) {
                        var parentId = item.Resource.FolderId;

                        // Example: folders 1 (parent 0), 2 (parent 1) and 3 (parent 9) give ids
                        // {1, 2, 3}. Folder 2 has its parent loaded, so only 1 and 3 become roots.
                        if (!ids.Contains(parentId)) // parent is not in data set
                        {
                            rootIds.Add(item.Id);  // mark as root
                        }
                    }

                    return rootIds;
                }, cancellationToken);
            }

            // An empty data list yields null, not an empty set.
            return null;
        }
    }
}
