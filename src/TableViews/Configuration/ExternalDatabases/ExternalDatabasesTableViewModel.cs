/*
 * Loads external databases from the current session and offers create, edit and delete actions on
 * them. GetDataAsync switches to the thread pool, requests external database and context objects,
 * and turns every database except network ones into rows. Editing opens the editor for the single
 * selected row and refreshes the table only when changes were applied. Creating always uses the
 * creation parameters whose id is VAHistory and places the new object under the current context's
 * parent group.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using CentralServer;
using Garvanex.Controls.Grids.Helpers;
using Csc.Data;
using Csc.Infrastructure.Annotations;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Csc.Infrastructure.Extensions;
using Garvanex.Shell.Data;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.Common;
using Garvanex.Shell.Views.DetailViews;

namespace Garvanex.Shell.Views.TableViews.Configuration.ExternalDatabases
{
    /// <summary>
    /// Displays a table of <see cref="ExternalDatabasesTableItem"/>.
    /// </summary>
    [Id("{0855C7A6-D67F-4995-AC80-13D51C6DDA27}")]
    public class ExternalDatabasesTableViewModel : ConfigurationFolderFilterCsObjectTableViewModel<ExternalDatabasesTableItem>
    {
        public ExternalDatabasesTableViewModel()
        {
            // The create action is the default action, is limited to the external database type,
            // and takes its caption from that type's object info.
            Actions.Add(new UserAction(ExecuteCreateNewExternalDatabaseCommand, CanExecuteCreateNewExternalDatabaseCommand) { Text = ServerModelHelpers.GetCsObjectInfo(CSObjectTypes.ExternalDatabase).NewItemCommandTitle, ActionType = UserActionType.Create, IsDefault = true, Restrictions = { new ObjectTypesRestriction(CSObjectTypes.ExternalDatabase) } });

            AddDefaultEditAction();

            AddDefaultDeleteAction();
        }

        protected override async void ExecuteEditSelectedItemCommand()
        {
            // Single() throws unless exactly one row is selected.
            var result = Common.Utils.EditCSObject(GetSelectedItems().Single().CsObject);

            if (result.IsApplied)
            {
                // The refresh is passed a default token, so it cannot be cancelled.
                await RefreshAsync(default);
            }
        }

        protected override async Task<GetDataResponse> GetDataAsync(GetDataOptions options, CancellationToken cancellationToken)
        {
            // Everything after this line runs off the calling thread.
            await ContextSwitcher.SwitchToThreadPool();

            var entityResponse = await Globals.CurrentSession.DataReader.GetDataAsync(new[] { CSObjectTypes.ExternalDatabase, CSObjectTypes.Context }, cancellationToken);

            {
                // A null server response yields a null data response instead of an empty list.
                if (entityResponse == null)
                {
                    return null;
                }

                var data = entityResponse.GetReadOnlyEntityMap<ExternalDatabase>();

                var newItems = new List<ExternalDatabasesTableItem>();

                // Network databases are left out of this table. All other types become one row
                // each.
                newItems.AddRange(data.Where(x => x.Value.Type != ExternalDatabase.ExternalDatabaseType.Network).Select(x => new ExternalDatabasesTableItem(x.Value)));

                return new GetDataResponse(newItems);
            }
        }

        private bool CanExecuteCreateNewExternalDatabaseCommand()
        {
            // Creation is never disabled by this check; only the action's type restriction
            // applies.
            return true;
        }

        private void ExecuteCreateNewExternalDatabaseCommand()
        {
            #region Context

            CsObjectViewDialogResult result = null;
            // Single() throws if no creation parameter set, or more than one, has the id
            // VAHistory.
            var parameters = ServerModelHelpers.GetCsObjectCreationParameters(CSObjectTypes.ExternalDatabase).Single(x => (String)x.Id == "VAHistory");
            var context = new ResourceContext() { ParentGroup = Context.ParentGroup };
            result = Common.Utils.CreateCSObject(parameters, context);
            // The dialog result goes to ProcessResult, unlike the edit path, which refreshes
            // directly.
            ProcessResult(result);

            #endregion
        }
    }
}
