/*
 * Supplies rows and actions for the quick access table. Each fetch first moves onto a thread-pool
 * thread, then reads quick access items and central servers through the session's data reader.
 * Every item is wrapped as a row, and the rows are returned without sorting. Create can always
 * run. Edit requires permission for quick access items and exactly one selected quick access item,
 * and an applied edit refreshes the table.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using CentralServer;
using Csc.Data;
using Csc.Infrastructure;
using Csc.Infrastructure.Annotations;
using Csc.Infrastructure.Bindings.Commands;
using Csc.Infrastructure.Extensions;
using Csc.Infrastructure.Utililities;
using Garvanex.Shell.Data;
using Garvanex.Shell.Views.Common;
using Garvanex.Shell.Views.DetailViews;

namespace Garvanex.Shell.Views.TableViews.Configuration.QuickAccess
{
    [Id("{E78BFDCE-738B-4EBB-9AFE-AEB7777801B4}")]
    public class QuickAccessTableViewModel : ConfigurationFolderFilterCsObjectTableViewModel<QuickAccessTableItem>
    {
        public QuickAccessTableViewModel()
        {
            // Create is the default action. Its can-execute callback always returns true, so only
            // the object-type restriction can limit it.
            Actions.Add(new UserAction(ExecuteCreateNewQuickAccessItemCommand, CanExecuteCreateNewQuickAccessItemCommand)
            {
                Text = ServerModelHelpers.GetCsObjectInfo(CSObjectTypes.QuickAccessItem).NewItemCommandTitle,
                ActionType = UserActionType.Create,
                IsDefault = true,
                Restrictions = { new ObjectTypesRestriction(CSObjectTypes.QuickAccessItem) }
            });

            AddDefaultEditAction();

            // Delete uses ExecuteDeleteSelectedCommand and CanExecuteDeleteSelectedCommand,
            // limited by the QuickAccessItem type.
            Actions.Add(new UserAction(ExecuteDeleteSelectedCommand, CanExecuteDeleteSelectedCommand)
            {
                ActionType = UserActionType.Delete,
                Restrictions = { new ObjectTypesRestriction(CSObjectTypes.QuickAccessItem) }
            });
        }

        protected override bool CanExecuteEditSelectedItemCommand()
        {
            // The first failing check returns false: permission for the type, then a selection
            // count of exactly one, then a non-null item, then the item's object type.
            if (!Globals.AllowedObjectTypes.Contains(CSObjectTypes.QuickAccessItem))
            {
                return false;
            }

            if (GetSelectedItems().ToList().Count != 1)
            {
                return false;
            }

            // With exactly one row selected, SingleOrDefault cannot throw. The null check still
            // catches a null entry in the selection.
            var item = GetSelectedItems().SingleOrDefault();

            if (item == null)
            {
                return false;
            }

            if (item.CsObject.ObjectType != CSObjectTypes.QuickAccessItem)
            {
                return false;
            }

            return true;
        }

        protected override async void ExecuteEditSelectedItemCommand()
        {
            // Single relies on the can-execute check having confirmed a single selection, and it
            // throws when the selection holds zero rows or more than one.
            var result = Common.Utils.EditCSObject(GetSelectedItems().Single().CsObject);

            if (result.IsApplied)
            {
                await RefreshAsync();
            }
        }

        protected override async Task<GetDataResponse> GetDataAsync(GetDataOptions options, CancellationToken cancellationToken)
        {
            // Moves off the calling thread before the fetch, so the read and the row building run
            // on the thread pool.
            await ContextSwitcher.SwitchToThreadPool();
            // Reads through the session's data reader directly and does not go through a shared
            // server-data helper.
            IReadOnlyEntitySet response = await Globals.CurrentSession.DataReader.GetDataAsync(new List<CSObjectTypes>
            {
                CSObjectTypes.QuickAccessItem,
                CSObjectTypes.CscServer
            }, cancellationToken);
            if (response == null)
            {
                return null;
            }

            IReadOnlyEntityMap<QuickAccessItem> quickAccessItems = response.GetReadOnlyEntityMap<QuickAccessItem>();

            var result = new List<QuickAccessTableItem>();
            result.AddRange(quickAccessItems.Select(x => new QuickAccessTableItem(x.Value)));

            // No sorting is applied, and IsSorted is left at its default.
            return new GetDataResponse(result);
        }

        private bool CanExecuteCreateNewQuickAccessItemCommand()
        {
            return true;
        }

        private void ExecuteCreateNewQuickAccessItemCommand()
        {
            // An empty context is passed, so the new item gets no parent group.
            CsObjectViewDialogResult result = Common.Utils.CreateResource<QuickAccessItem>(new ResourceContext());
            ProcessResult(result);
        }
    }
}
