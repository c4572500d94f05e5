/*
 * Lists the shared channels held by the server and offers create, edit and delete actions, each
 * limited to the SharedChannel object type. Two filters split the rows into enabled and disabled
 * channels. Data is fetched on the thread pool and each returned SharedChannel is wrapped in a
 * row. Editing and creating both open object dialogs: an applied edit reloads the table, and a
 * creation result is passed to ProcessResult.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

using Garvanex.Shell.Data;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.Common;
using Garvanex.Shell.Views.DetailViews;

using CentralServer;

using Garvanex.Controls.Grids;
using Csc.Data;
using Csc.Infrastructure.Annotations;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Extensions;

namespace Garvanex.Shell.Views.TableViews.Configuration.SharedChannels
{
	[Id("{EC8EDD8F-D0C5-4A9E-918E-EB1B6A235D40}")]
	public class SharedChannelsTableViewModel : ConfigurationFolderFilterCsObjectTableViewModel<SharedChannelsTableItem>
	{
		public SharedChannelsTableViewModel()
		{
			// Create is the default action, and its caption is the new-item title registered for
			// SharedChannel.
			Actions.Add(
				new UserAction(
					ExecuteCreateNewSharedChannelCommand,
					CanExecuteCreateNewSharedChannelCommand)
				{
					Text = Data.ServerModelHelpers.GetCsObjectInfo(CSObjectTypes.SharedChannel).NewItemCommandTitle,
					ActionType = UserActionType.Create,
					IsDefault = true,
					Restrictions = { new ObjectTypesRestriction(CSObjectTypes.SharedChannel) }
				});

			AddDefaultEditAction();

			Actions.Add(
				new UserAction(
					ExecuteDeleteSelectedCommand,
					CanExecuteDeleteSelectedCommand)
				{
					ActionType = UserActionType.Delete,
					Restrictions = { new ObjectTypesRestriction(CSObjectTypes.SharedChannel) }
				});

			// The two filters split the rows by IsEnabled, and each composes its label from a
			// resource format string filled with the matching row count.
			Filters.Add(
				new TableFilter<SharedChannelsTableItem>
				{
					GetIsVisible = x => x.SharedChannel.IsEnabled,
					ComposeText = (count) => string.Format(Resources.SharedChannelsTableViewModel_Filters_IsEnabled_Format, count),
				});

			Filters.Add(
				new TableFilter<SharedChannelsTableItem>
				{
					GetIsVisible = x => !x.SharedChannel.IsEnabled,
					ComposeText = (count) => string.Format(Resources.SharedChannelsTableViewModel_Filters_IsDisabled_Format, count),
				});
		}

		/// <summary>
		/// Editing needs the SharedChannel type to be allowed for the current session, exactly one
		/// selected row, and that row's object to really be a SharedChannel.
		/// </summary>
		protected override bool CanExecuteEditSelectedItemCommand()
		{
			if (!Globals.AllowedObjectTypes.Contains(CSObjectTypes.SharedChannel))
			{
				return false;
			}

			if (GetSelectedItems().ToList().Count != 1)
			{
				return false;
			}

			SharedChannelsTableItem item = GetSelectedItems().SingleOrDefault();

			if (item == null)
			{
				return false;
			}

			if (item.CsObject.ObjectType != CSObjectTypes.SharedChannel)
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// Because this is async void, any exception raised during the refresh is not returned to
		/// the caller. The table is reloaded only when the edit dialog reports its changes as
		/// applied.
		/// </summary>
		protected override async void ExecuteEditSelectedItemCommand()
		{
			var item = GetSelectedItems().Single();

			if (Utils.EditCSObject(item.CsObject).IsApplied)
			{
				await RefreshAsync();
			}
		}

		protected override async Task<GetDataResponse> GetDataAsync(GetDataOptions options, CancellationToken cancellationToken)
		{
			// The rest of the method continues on the thread pool, so the server read does not run
			// on the calling thread.
			await ContextSwitcher.SwitchToThreadPool();

			// Access rules and folders are requested too, but only SharedChannel entries become
			// rows. A null answer is passed on as null and the rows are left unsorted.
			var serverData =
				await
					Globals.CurrentSession.DataReader.GetDataAsync(
						new List<CSObjectTypes> { CSObjectTypes.AccessRule, CSObjectTypes.SharedChannel, CSObjectTypes.Folder },
						cancellationToken);

			if (serverData == null)
			{
				return null;
			}

			var configs = serverData.GetReadOnlyEntityMap<CentralServer.SharedChannel>();

			var items = new List<SharedChannelsTableItem>();
			items.AddRange(configs.Select(x => new SharedChannelsTableItem(x.Value)));

			return new GetDataResponse(items);
		}

		private bool CanExecuteCreateNewSharedChannelCommand()
		{
			return true;
		}

		private bool CanExecuteDisableChannelCommand()
		{
			// This is true when at least one selected row is a shared channel that is currently
			// enabled. The next method checks for a disabled one in the same way.
			return GetSelectedItems().Any(x => x.ObjectType == CSObjectTypes.SharedChannel && x.SharedChannel.IsEnabled);
		}

		private bool CanExecuteEnableChannelCommand()
		{
			return GetSelectedItems().Any(x => x.ObjectType == CSObjectTypes.SharedChannel && !x.SharedChannel.IsEnabled);
		}
		
		private void ExecuteCreateNewSharedChannelCommand()
		{
			// The new channel is created in the parent group of this view's context, and the
			// dialog result is handed to ProcessResult.
			CsObjectViewDialogResult dialogResponse = Utils.CreateResource<SharedChannel>(
				new ResourceContext
				{
					ParentGroup = this.Context.ParentGroup
				});

			ProcessResult(dialogResponse);
		}

	}
}
