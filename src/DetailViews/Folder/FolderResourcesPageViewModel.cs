/*
 * Lists the resources whose FolderId equals the loaded folder's id in ResourceTable. Load stores
 * the folder and runs RefreshCommand. The refresh reloads the resource data in the background,
 * filters and sorts it, and then replaces the table items. _isBusy disables the command while a
 * refresh is running. Save does nothing, so this page never changes the folder.
 */
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Csc.Data;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Views.TableViews;
using CentralServer;

namespace Garvanex.Shell.Views.DetailViews.Folder
{
    public class FolderResourcesPageViewModel : GarvanexPageViewModel, ICSObjectPageViewModel
    {
        public ResourceTable ResourceTable { get; } = new ResourceTable();

        public FolderResourcesPageViewModel()
        {
            RefreshCommand = new HardCommand(ExecuteRefreshCommand, CanExecuteRefreshCommand);
        }

        public ICommand RefreshCommand { get; }
              
        public void Save(ICSObject resource, UpdateRequest request)
        {
        }

        public void Load(ICSObject resource, ObjectResult response)
        {
            // The cast requires a CentralServer.Folder, and the stored id is read later inside the
            // background task.
            _resource = (CentralServer.Folder)resource;

            RefreshCommand.Execute(null);
        }

        bool _isBusy;
		CentralServer.Folder _resource;

		private bool CanExecuteRefreshCommand()
        {
            return !_isBusy;
        }

        private async void ExecuteRefreshCommand()
        {
            _isBusy = true;
            Update();

            try
            {
				// Without a parent view model the token is CancellationToken.None, so the refresh
				// cannot be cancelled.
				var token = ParentViewModel?.CancellationToken ?? CancellationToken.None;
				var task = Task.Run(async () =>
				{
					await Globals.CurrentSession.DataReader.RefreshAsync(new[] { CSObjectTypes.Resource }, token);

					// Runs after the refresh completes, so the master-database cache already holds
					// current resources. The table rows are built on the worker thread.
					var resources = Globals.CurrentSession.DataReader.GetCache<CentralServer.Resource>(DatabaseType.MasterDb).Values.Where(x => x.FolderId == _resource.Id).Select(x => new ResourceTableItem(x)).ToList();
					// Rows are reordered by their Id to follow the default resource sort order
					// from the lookup data.
					resources.SortByDictionary(x => x.Id, Globals.CurrentSession.DataReader.GetLookupData(DatabaseType.MasterDb).GetDefaultResourceSortOrder());
					return resources;
				}, token);

                // The await sits outside Task.Run, so Items is reset after resuming on the
                // caller's context rather than on the worker thread.
                var items = await task;
                Csc.Infrastructure.Bindings.Helpers.Reset(ResourceTable.Items, items);
            }
            catch (OperationCanceledException)
            {
                // A cancelled refresh leaves an empty table rather than stale rows.
                ResourceTable.Items.Clear();
            }
            catch (Exception)
            {
                // A failed refresh also clears the table, so the error does not escape the async void method.
                ResourceTable.Items.Clear();
            }
            finally
            {
                // This runs after success, cancellation or failure alike, so the command is always
                // re-enabled.
                _isBusy = false;
                Update();
            }
        }

    }
}
