/*
 * Loads scheduled permissions from the current session's data reader and turns each into a table
 * row, offering create, edit and delete actions limited to the scheduled permission type. Creating
 * and editing open the shared object dialogs, and an applied edit triggers a refresh that runs
 * GetDataAsync again.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

using Csc.Data;
using Csc.Infrastructure.Annotations;

namespace Garvanex.Shell.Views.TableViews.Configuration.ScheduledPermissions
{
    [Id("{55DEF359-F912-4058-B8AC-1CF2461D988C}")]
    public class ScheduledPermissionsTableViewModel : ConfigurationFolderFilterCsObjectTableViewModel<ScheduledPermissionsTableItem>
    {
        public ScheduledPermissionsTableViewModel()
        {
            // The create action is the default one for this view, and its title comes from the
            // scheduled permission type's object info.
            Actions.Add(new UserAction(ExecuteCreateNewScheduledPermissionCommand, CanExecuteCreateNewScheduledPermissionCommand)
                        {
                            Text = Garvanex.Shell.Data.ServerModelHelpers.GetCsObjectInfo(CentralServer.CSObjectTypes.ScheduledPermission).NewItemCommandTitle,
                            ActionType = UserActionType.Create,
                            IsDefault = true,
                            Restrictions = { new ObjectTypesRestriction(CentralServer.CSObjectTypes.ScheduledPermission) }
                        });

            AddDefaultEditAction();
            Actions.Add(new UserAction(ExecuteDeleteSelectedCommand, CanExecuteDeleteSelectedCommand)
                        {
                            ActionType = UserActionType.Delete,
                            Restrictions = { new ObjectTypesRestriction(CentralServer.CSObjectTypes.ScheduledPermission) }
                        });
        }

        /// <summary>
        /// Allows editing only when the type is allowed for this session and exactly one selected
        /// row wraps a scheduled permission; selecting two rows, for example, fails the count
        /// check.
        /// </summary>
        protected override bool CanExecuteEditSelectedItemCommand()
        {
            if (Globals.AllowedObjectTypes.Contains(CentralServer.CSObjectTypes.ScheduledPermission) == false)
            {
                return false;
            }

            if (GetSelectedItems().ToList().Count != 1)
            {
                return false;
            }

            var item = GetSelectedItems().SingleOrDefault();

            if (item == null)
            {
                return false;
            }

            if (item.CsObject.ObjectType != CentralServer.CSObjectTypes.ScheduledPermission)
            {
                return false;
            }

            return true;
        }

        protected override async void ExecuteEditSelectedItemCommand()
        {
            // Single throws unless exactly one row is selected, which
            // CanExecuteEditSelectedItemCommand checks; the list reloads only when the dialog
            // result was applied.
            var result = Garvanex.Shell.Views.Common.Utils.EditCSObject(GetSelectedItems().Single().CsObject);

            if (result.IsApplied)
            {
                await RefreshAsync();
            }
        }

        /// <inheritdoc />
        protected override async Task<GetDataResponse> GetDataAsync(GetDataOptions options, CancellationToken cancellationToken)
        {
            // Continues on the thread pool so the data read and row building stay off the calling
            // thread.
            await Csc.Infrastructure.Extensions.ContextSwitcher.SwitchToThreadPool();

            var data = await Globals.CurrentSession.DataReader.GetDataAsync(
                new List<CentralServer.CSObjectTypes>
                {
                    CentralServer.CSObjectTypes.ScheduledPermission,
                    CentralServer.CSObjectTypes.SystemPermission,
                }, cancellationToken);

            if (data == null)
            {
                return null;
            }

            // System permissions are requested alongside, but only the scheduled permission map
            // becomes rows; a null reply above yields a null response.
            var scheduledPermissions = data.GetReadOnlyEntityMap<CentralServer.ScheduledPermission>();

            var list = new List<ScheduledPermissionsTableItem>();

            list.AddRange(scheduledPermissions.Select(x => new ScheduledPermissionsTableItem(x.Value)));

            return new GetDataResponse(list);
        }

        private bool CanExecuteCreateNewScheduledPermissionCommand()
        {
            return true;
        }

        private void ExecuteCreateNewScheduledPermissionCommand()
        {
            // New objects go into the view context's parent group, and ProcessResult handles
            // whatever the creation dialog returns.
            var data = Views.Common.Utils.CreateResource<CentralServer.ScheduledPermission>(new Csc.Data.ResourceContext { ParentGroup = Context.ParentGroup });
            ProcessResult(data);
        }
    }
}
