/*
 * Supplies the rows of the folder tree: one FoldersTableItem per folder taken from a server fetch
 * that also requests resource, resource-folder and folder-user data. It adds create, edit,
 * move-to-folder and delete actions. It gates moving on the session and the selection, and puts
 * the current folder into the resource context.
 */
using CentralServer;
using Csc.Data;
using Csc.Infrastructure.Annotations;
using Garvanex.Shell.Properties;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace Garvanex.Shell.Views.TableViews.Configuration.Folders
{
    [Id("{CB6CA625-A880-4175-A356-80E7E18A1B0F}")]
    public class FoldersTreeViewModel : ConfigurationResourceTableViewModel<FoldersTableItem>
    {
        public FoldersTreeViewModel() : base(false, false)
        {           
            AddDefaultCreateUserActions(CSObjectTypes.Folder);
            AddDefaultEditAction();
            AddMoveToFolderAction();
            AddDefaultDeleteAction();
            IsEnabled = Globals.Features.Contains(Csc.Data.Feature.Folders);
        }

        protected override bool CanExecuteMoveToFolderCommand()
        {
            // Moving is allowed only if the session permits folders, at least one item is
            // selected, and the system folder is not among the selection; selecting the system
            // folder plus any other folder disables it.
            return Globals.CurrentSession.IsFoldersAllowed && GetSelectedItems().Any() && GetSelectedItems().All(x => x.Resource.Id != BuiltInResources.SystemFolderId);
        }

        protected override async Task<GetDataResponse> GetResourceData(GetDataOptions options, CancellationToken cancellationToken)
        {
            var result = await GetServerDataAsync(
                new List<CSObjectTypes>
                {
                    CSObjectTypes.Folder, CSObjectTypes.Resource, CSObjectTypes.ResourceFolder, CSObjectTypes.FolderUser,
                }, cancellationToken);

            if (result == null)
                return null;

            IReadOnlyEntityMap<CentralServer.Folder> folders = result.GetReadOnlyEntityMap<CentralServer.Folder>();

            var resultItems = new List<FoldersTableItem>();
            // Rows are left in map order here; the tree's ascending title column handles display
            // order.
            resultItems.AddRange(folders.Select(x => new FoldersTableItem(x.Value)));

            return new GetDataResponse(resultItems);
        }

        protected override void OnResourceContext(ResourceContext context)
        {
            base.OnResourceContext(context);

            // When no item is current, FolderId is set to null.
            context.FolderId = Current?.Id;
        }
    }
}
