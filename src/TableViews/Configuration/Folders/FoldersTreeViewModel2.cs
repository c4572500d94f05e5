/*
 * Combines the folder tree view model with a resource table that lists the resources in the
 * selected folders. Table, search, service and folder-filter calls are passed straight to the
 * inner FoldersTreeViewModel. ConfigureServices has to be called once after construction. It
 * subscribes to the tree's selection changes and list resets, each of which starts an asynchronous
 * reload of the resource table.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using CentralServer;
using Csc.Infrastructure.Annotations;
using Csc.Infrastructure.Bindings;
using System.ComponentModel;
using System.Threading;
using Garvanex.Shell.Helpers;

namespace Garvanex.Shell.Views.TableViews.Configuration.Folders
{
    [Id("{BD52A676-5BA2-4B13-8D22-8D4936FAA7D1}")]
    public class FoldersTreeViewModel2 : CommandViewModel, ITableViewModel, ISearchable, IServiceProvider, IFolderFilter
    {
        private bool _isBusy;

        /// <summary>
        /// Incremented on every refresh; only the refresh whose number still matches may publish
        /// items or clear the busy flag.
        /// </summary>
        private int _refreshVersion;

        public ResourceTable ResourceTable { get; } = new ResourceTable();

        public FoldersTreeViewModel2()
        {
            FoldersTreeViewModel = new FoldersTreeViewModel();
        }

        public FoldersTreeViewModel FoldersTreeViewModel { get; }

        public void SetFolders(int[] folderIds, bool shouldRefresh)
        {
            ((IFolderFilter)FoldersTreeViewModel).SetFolders(folderIds, shouldRefresh);
        }

        public void Search(string criteria)
        {
            FoldersTreeViewModel.Search(criteria);
        }

        public T GetService<T>()
        {
            return FoldersTreeViewModel.GetService<T>();
        }

        public TableViewContext Context
        {
            get => FoldersTreeViewModel.Context;
            set => FoldersTreeViewModel.Context = value;
        }

        public Garvanex.Controls.NavBar.Notification Notification => FoldersTreeViewModel.Notification;
        public bool SupportsNotification => FoldersTreeViewModel.SupportsNotification;

        public IList<string> GetPath()
        {
            return FoldersTreeViewModel.GetPath();
        }

        public Task<bool> RefreshAsync(CancellationToken cancellationToken = default)
        {
            return FoldersTreeViewModel.RefreshAsync(cancellationToken);
        }

        public void Reset()
        {
            FoldersTreeViewModel.Reset();
        }

        public void SetSearchString(string search, bool shouldRefresh)
        {
            FoldersTreeViewModel.SetSearchString(search, shouldRefresh);
        }

        public void ConfigureServices()
        {
            FoldersTreeViewModel.ConfigureServices();

            // Without these subscriptions the resource table would never be filled.
            FoldersTreeViewModel.SelectedItemsChanged += _foldersTreeViewModel_SelectedItemsChanged;
            
            FoldersTreeViewModel.Items.ListChanged += Items_ListChanged;
        }

        private void _foldersTreeViewModel_SelectedItemsChanged(object sender, EventArgs e)
        {
            ExecuteRefreshCommand();
        }

        private async void ExecuteRefreshCommand()
        {
            // The busy flag is raised and published before the first await. The finally block of
            // the latest refresh clears it, even when loading fails.
            var version = ++_refreshVersion;

            _isBusy = true;

            Update();

            try
            {
                // The selected folder ids are copied into a set on the calling thread before the
                // background task runs.
                var selected = new HashSet<int>(FoldersTreeViewModel.GetSelectedItems().Select(x => x.Id));

                // A token of None means the reload cannot be cancelled from here.
                var cancellationToken = CancellationToken.None;

                var items = await Task.Run(async () =>
                {
                    // Resources are reloaded from the server before the cache is read, so the list
                    // reflects current folder membership.
                    await Globals.CurrentSession.DataReader.RefreshAsync(new[] { CSObjectTypes.Resource }, cancellationToken);

                    // A resource with FolderId 0 is counted as belonging to the system folder, so
                    // selecting the system folder shows the unfiled resources.
                    var resourceTableItems = Globals.CurrentSession.DataReader
                        .GetCache<Resource>(DatabaseType.CSDatabase).Values
                        .Where(x => selected.Contains(x.FolderId == 0 ? BuiltInResources.SystemFolderId : x.FolderId))
                        .Select(x => new ResourceTableItem(x))
                        .ToList();

                    var sortOrder = Globals.CurrentSession.DataReader.GetLookupData(DatabaseType.CSDatabase)
                        .GetDefaultResourceSortOrder();

                    CsObjectHelpers.SortByDictionary(resourceTableItems, x => x.Id, sortOrder);

                    // The list is first arranged by the default resource sort order. OrderBy then
                    // groups it by ItemType, and because OrderBy is stable each type keeps that
                    // default order.
                    return resourceTableItems.OrderBy(x => x.ItemType).ToList();
                }, cancellationToken);

                // Example: refresh 1 starts, refresh 2 starts, then refresh 1 finishes; its
                // version 1 no longer equals 2, so its items are dropped and refresh 2 decides the
                // table.
                if (version == _refreshVersion)
                    ResourceTable.Items.Reset(items);
            }
            catch (OperationCanceledException)
            {
                ResourceTable.Items.Clear();
            }
            catch (Exception)
            {
                if (version == _refreshVersion)
                    ResourceTable.Items.Clear();
            }
            finally
            {
                if (version == _refreshVersion)
                {
                    _isBusy = false;

                    Update();
                }
            }
        }

        private void Items_ListChanged(object sender, ListChangedEventArgs e)
        {
            // Only a full reset of the folder list triggers a reload; single-item adds, removals
            // or edits do not.
            if (e.ListChangedType == ListChangedType.Reset)
                ExecuteRefreshCommand();
        }
    }
}
