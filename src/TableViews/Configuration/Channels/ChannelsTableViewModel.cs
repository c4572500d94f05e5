/*
 * Builds the configuration table that lists channel groups and device channels, with its filters,
 * actions and data loading. The constructor registers the filters and user actions. Their
 * CanExecute and Execute handlers read the current selection through GetSelectedItems, or the row
 * under the cursor through Current. GetResourceData fetches server entities, turns groups and
 * channels into one sorted list, and keeps a snapshot in _lastResult so that a matching response
 * reuses the previous items. Editing splits by selection count between the base single edit and a
 * bulk edit dialog. The assignment, replication and bulk edit commands reload the table only after
 * their dialog or helper reports success.
 */
namespace Garvanex.Shell.Views.TableViews.Configuration.Channels
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.Threading;
	using System.Threading.Tasks;

	using CentralServer;

	using Csc.Data;
	using Csc.Infrastructure;
	using Csc.Infrastructure.Annotations;
	using Csc.Infrastructure.Bindings;
	using Csc.Infrastructure.Bindings.Commands;
	using Csc.Infrastructure.Utililities;
	using Garvanex.Shell.Properties;
	using Garvanex.Shell.Views.BulkEdit.MultipleChannel;
	using Garvanex.Shell.Views.Common;

	[Id("{D08E2599-24EF-4D44-A3A5-1DB4BECBB214}")]
	public class ChannelsTableViewModel : ConfigurationResourceTableViewModel<ChannelsTableItem>
	{
		/// <summary>
		/// Kept so the selection handler can switch the action's text between single edit and bulk
		/// edit.
		/// </summary>
		private readonly UserAction _editAction;
		/// <summary>
		/// Null before the first load and after a load that returned no response, so the next load
		/// always rebuilds the items.
		/// </summary>
		private ItemsSnapshot _lastResult;

		public ChannelsTableViewModel()
			: base(true, true)
		{
			this.Filters.Add(new TableFilter<ChannelsTableItem>
			{
				GetIsVisible = x => x.ItemType == ResourceType.ChannelGroup,
				ComposeText = count => string.Format(Resources.ChannelsTableViewModel_Filters_ChannelGroup_Format, count)
			});

			this.Filters.Add(new TableFilter<ChannelsTableItem>
			{
				GetIsVisible = x => x.ItemType == ResourceType.DeviceChannel,
				ComposeText = count => string.Format(Resources.ChannelsTableViewModel_Filters_Channel_Format, count)
			});

			if (Globals.Features.Contains(Feature.Replication))
			{
				this.Filters.Add(new TableFilter<ChannelsTableItem>
				{
					GetIsVisible = x => x.IsReplication,
					ComposeText = count => string.Format(Resources.ChannelsTableViewModel_Filters_IsReplication_Format, count)
				});
			}

			// Limited to channels, so groups are never counted as unattached.
			this.Filters.Add(new TableFilter<ChannelsTableItem>
			{
				GetIsVisible = x => x.ItemType == ResourceType.DeviceChannel && !x.IsAttached,
				ComposeText = count => string.Format(Resources.ChannelsTableViewModel_Filters_IsAttached_Format, count)
			});

			// Items whose IsEnabled is null match neither this filter nor the disabled one below.
			this.Filters.Add(new TableFilter<ChannelsTableItem>
			{
				GetIsVisible = x => x.IsEnabled != null && x.IsEnabled.Value,
				ComposeText = count => string.Format(Resources.ChannelsTableViewModel_Filters_IsEnabled_Format, count)
			});

			this.Filters.Add(new TableFilter<ChannelsTableItem>
			{
				GetIsVisible = x => x.IsEnabled != null && !x.IsEnabled.Value,
				ComposeText = count => string.Format(Resources.ChannelsTableViewModel_Filters_IsDisabled_Format, count)
			});

			AddRootObjectsFilter(ResourceType.ChannelGroup);

			this.Actions.Add(new UserAction(ExecuteCreateGroupCommand)
			{
				Text = Resources.ChannelsTableViewModel_Actions_CreateGroup_Text,
				ActionType = UserActionType.Create,
				IsDefault = true,
				Restrictions = { new ObjectTypesRestriction(CSObjectTypes.DeviceChannelGroup) }
			});

			_editAction = this.AddDefaultEditAction();

			this.AddAssignGroupAction(ResourceType.DeviceChannel);

			this.Actions.Add(new UserAction(ExecuteAssignRecordingConfigCommand, CanExecuteAssignRecordingConfigCommand)
			{
				Text = Resources.ChannelsTableViewModel_Actions_AssignRecordingConfig_Text,
				ActionType = UserActionType.Other,
				Group  = "RecordingConfig"
			});

			this.Actions.Add(new UserAction(ExecuteAssignSubstreamRecordingConfigCommand, CanExecuteAssignRecordingConfigCommand)
			{
				Text = Resources.ChannelsTableViewModel_Actions_AssignSubstreamRecordingConfig_Text,
				ActionType = UserActionType.Other,
				Group  = "RecordingConfig"
			});

			this.AddRemoveFromGroupAction();
			this.AddDefaultDeleteAction();

			// The replication action, like the replication filter above, is added only when the
			// Replication feature is present.
			if (Globals.Features.Contains(Feature.Replication))
			{
				this.Actions.Add(new UserAction(ExecuteCreateReplicationCommand, CanExecuteCreateReplicationCommand)
				{
					Text = Resources.ChannelsTableViewModel_Actions_CreateReplication_Text,
					ActionType = UserActionType.Other
				});
			}

			// Its handlers work on Current alone, not on the selection list.
			this.Actions.Add(new UserAction(ExecuteShowVideoCommand, CanExecuteShowVideoCommand)
			{
				Text = Resources.TableViewModel_Actions_ShowVideo_Text,
				ActionType = UserActionType.Other,
				BindingOption = BindingOptions.Single | BindingOptions.FixedSelection
			});

			SelectedItemsChanged += DevicesTableViewModel_SelectedItemsChanged;
		}

		/// <summary>
		/// Groups pass the attachment check, so they can be deleted as long as they are not system
		/// objects and their type is allowed. Example: a group plus an unattached channel can be
		/// deleted, but adding one attached channel blocks the whole selection.
		/// </summary>
		protected override bool CanExecuteDeleteSelectedCommand()
		{
			IList<ChannelsTableItem> items = GetSelectedItems();

			if (items.Count == 0)
			{
				return false;
			}

			if (items.Any(x => x.Resource.IsSystemObject || !Globals.AllowedObjectTypes.Contains(x.ObjectType)))
			{
				return false;
			}

			return items.Where(x => x.ItemType == ResourceType.DeviceChannel).All(x => !x.IsAttached);
		}

		/// <summary>
		/// Two or more items go to the bulk editor, so all of them must be channels whose own edit
		/// command can run. Example: three channels and one group give false because of the group.
		/// </summary>
		protected override bool CanExecuteEditSelectedItemCommand()
		{
			if (SelectedCount == 0)
			{
				return false;
			}

			if (SelectedCount == 1)
			{
				return base.CanExecuteEditSelectedItemCommand();
			}

			return !GetSelectedItems().Any(x => x.ItemType != ResourceType.DeviceChannel || !GetEditCommandForItem(x).CanExecute(x));
		}

		/// <summary>
		/// Every count other than one goes to the bulk edit dialog, because
		/// CanExecuteEditSelectedItemCommand already turns down an empty selection.
		/// </summary>
		protected override void ExecuteEditSelectedItemCommand()
		{
			if (SelectedCount == 1)
			{
				base.ExecuteEditSelectedItemCommand();
				return;
			}

			ExecuteBulkEdit2Command();
		}

		protected override async Task<GetDataResponse> GetResourceData(GetDataOptions options, CancellationToken cancellationToken)
		{
			// One call fetches channels, groups, devices and two further object types given by
			// number.
			var response = await GetServerDataAsync(new List<CSObjectTypes> { CSObjectTypes.DeviceChannel, CSObjectTypes.DeviceChannelGroup, CSObjectTypes.Device, (CSObjectTypes)9998, (CSObjectTypes)10002 }, cancellationToken);

			var prevResult = _lastResult;
			// Clearing the snapshot here means the next successful response is never compared
			// against stale data.
			if (response == null)
			{
				_lastResult = null;
				return null;
			}

			// On a match, the stored items come back with HasChanges set to false instead of being
			// rebuilt.
			if (prevResult != null && prevResult.Match(response))
			{
				return new GetDataResponse(prevResult.Items) { IsSorted = true, HasChanges = false };
			}

			var devices = response.GetReadOnlyEntityMap<Device>();
			var channels = response.GetReadOnlyEntityMap<DeviceChannel>();
			var groups = response.GetReadOnlyEntityMap<DeviceChannelGroup>();

			var data = new List<ChannelsTableItem>();
			data.AddRange(groups.Select(x => new ChannelsTableItem(x.Value)));
			// A ParentId of 0 skips the device lookup, and a parent missing from the device map
			// yields the map's default. Either way the item is built without a found device.
			data.AddRange(channels.Select(x => new ChannelsTableItem(x.Value, x.Value.ParentId != 0 ? devices.GetValueOrDefault(x.Value.ParentId) : null)));

			// Sort reorders the whole list, so the groups-then-channels insertion order does not
			// survive, and the response is marked as sorted.
			Sort(ref data);

			_lastResult = new ItemsSnapshot(response, data);
			return new GetDataResponse(data) { IsSorted = true };
		}

		protected override async Task<GetDataResponse> GetResourceData(IResource resource, GetDataOptions options, CancellationToken cancellationToken)
		{
			// For a Device resource the full list is loaded and narrowed to that device's
			// channels. If the load returned null, the filtered data is null and IsSorted falls
			// back to false.
			var devicesCache = await GetResourceData(options, cancellationToken);

			var data = devicesCache?.Data;
			if (resource.Type == ResourceType.Device)
			{
				return new GetDataResponse(data?.Where(x => x.ItemType == ResourceType.DeviceChannel && x.DeviceChannel.ParentId == resource.Id).ToList())
				{
					IsSorted = devicesCache?.IsSorted ?? false
				};
			}

			return await base.GetResourceData(resource, options, cancellationToken);
		}

		private bool CanExecuteAssignRecordingConfigCommand()
		{
			// Groups always fail IsRecordingConfigApplicable, so at least one selected channel
			// must pass the main-stream check.
			return GetSelectedItems().Any(x => IsRecordingConfigApplicable(x, StreamType.Mainsteam));
		}

		bool CanExecuteCreateReplicationCommand()
		{
			return GetSelectedItems().Any(x => x.ItemType == ResourceType.DeviceChannel && !x.IsReplication);
		}

		private bool CanExecuteDisableChannelCommand()
		{
			return GetSelectedItems().Any(x => x.ItemType == ResourceType.DeviceChannel && x.IsEnabled != null && x.IsEnabled.Value);
		}

		private bool CanExecuteEnableChannelCommand()
		{
			return GetSelectedItems().Any(x => x.ItemType == ResourceType.DeviceChannel && x.IsEnabled != null && !x.IsEnabled.Value);
		}

		private bool CanExecuteShowVideoCommand()
		{
			// Requires a current row that carries a DeviceChannel and is not a replication.
			return Current?.DeviceChannel != null && !Current.IsReplication;
		}

		private void DevicesTableViewModel_SelectedItemsChanged(object sender, EventArgs e)
		{
			// Zero or one selected item shows the plain edit text; two or more show the bulk edit
			// text.
			_editAction.Text = SelectedCount < 2 ? Resources.ChannelsTableViewModel_SelectedItemsChanged_Edit : Resources.ChannelsTableViewModel_SelectedItemsChanged_BulkEdit;
		}

		private async void ExecuteAssignRecordingConfigCommand()
		{
			// The eligible channels are captured before the dialog opens.
			var items = GetSelectedItems().Where(x => IsRecordingConfigApplicable(x, StreamType.Mainsteam)).ToList();

			IResource selectedResource = null;
			if (!Utils.SelectRecordingConfig(ref selectedResource))
			{
				return;
			}

			// The session cache is refreshed before the channels are read from it, so they come
			// from the server's latest data rather than from the table rows.
			await Globals.CurrentSession.DataReader.RefreshAsync(new List<CSObjectTypes>
			{
				(CSObjectTypes)9998,
				CSObjectTypes.Device,
				CSObjectTypes.DeviceChannel,
				CSObjectTypes.StorageSchemeGroup,
				CSObjectTypes.StorageScheme,
				CSObjectTypes.Server
			});

			var channelCache = Globals.CurrentSession.DataReader.Cache.GetReadOnlyEntityMap<DeviceChannel>();

			var list = new List<DeviceChannel>();
			// Channels missing from the refreshed cache are skipped, so the list may be shorter
			// than the selection, or even empty.
			foreach (var item in items)
			{
				if (channelCache.TryGetValue(item.DeviceChannel.Id, out var channel))
				{
					list.Add(channel.CloneEx());
				}
			}

			if (!Utils.AssignRecordingConfigId(list, selectedResource.Id))
			{
				return;
			}

			// Reached only when the assignment helper returned true.
			await RefreshAsync(CancellationToken.None);
		}

		private async void ExecuteAssignSubstreamRecordingConfigCommand()
		{
			// Follows the main-stream flow, but with the substream applicability check and
			// AssignSubstreamRecordingConfigId.
			var items = GetSelectedItems().Where(x => IsRecordingConfigApplicable(x, StreamType.Substream)).ToList();

			IResource selectedResource = null;
			if (!Utils.SelectRecordingConfig(ref selectedResource))
			{
				return;
			}

			await Globals.CurrentSession.DataReader.RefreshAsync(new List<CSObjectTypes>
			{
				(CSObjectTypes)9998,
				CSObjectTypes.Device,
				CSObjectTypes.DeviceChannel,
				CSObjectTypes.StorageSchemeGroup,
				CSObjectTypes.StorageScheme,
				CSObjectTypes.Server
			});

			var channelCache = Globals.CurrentSession.DataReader.Cache.GetReadOnlyEntityMap<DeviceChannel>();

			var list = new List<DeviceChannel>();
			foreach (var item in items)
			{
				if (channelCache.TryGetValue(item.DeviceChannel.Id, out var channel))
				{
					list.Add(channel.CloneEx());
				}
			}

			if (!Utils.AssignSubstreamRecordingConfigId(list, selectedResource.Id))
			{
				return;
			}

			await RefreshAsync(CancellationToken.None);
		}

		private async void ExecuteBulkEdit2Command()
		{
			var channels = GetSelectedItems().Where(x => x.ItemType == ResourceType.DeviceChannel).ToList();

			// The token goes to the dialog's view model. The finally block cancels it once the
			// dialog closes, whether it ended with success, a cancel or an exception.
			using (var cts = new CancellationTokenSource())
			{
				try
				{
					var view = new MultipleChannelView();
					view.ViewModel.CancellationToken = cts.Token;
					view.ViewModel.AddChannels(channels.Select(x => x.DeviceChannel));

					// A null dialog result counts as false, so only a positive result triggers the
					// reload.
					if ((bool)(DialogUtils.ShowDialogView(view) ?? new ViewDialogResult(false)))
					{
						await RefreshAsync(CancellationToken.None);
					}
				}
				finally
				{
					cts.Cancel();
				}
			}
		}

		private void ExecuteCreateGroupCommand()
		{
			// The new group is created under the table's current parent group.
			var result = Utils.CreateResource<DeviceChannelGroup>(new ResourceContext
			{
				ParentGroup = Context.ParentGroup
			});

			ProcessResult(result);
		}

		private async void ExecuteCreateReplicationCommand()
		{
			// Channels that are already replications are left out, which matches
			// CanExecuteCreateReplicationCommand.
			var channels = GetSelectedItems()
				.Where(x => x.ItemType == ResourceType.DeviceChannel && !x.IsReplication)
				.Select(x => x.DeviceChannel)
				.ToList();

			var view = new CreateReplicationView();
			if (!DialogUtils.ShowDialogView(view).IsSuccess)
			{
				return;
			}

			var dataReader = Globals.CurrentSession.DataReader;
			// Settings are read from the dialog's view model only after it closes successfully.
			// The device model is found in the session cache by the chosen model id.
			var deviceModel = dataReader.GetCache<DeviceModelWrapper>().GetValueOrDefault(view.ViewModel.ModelId).DeviceModel;
			var serverId = view.ViewModel.ServerId;
			var recordingConfigurationId = view.ViewModel.RecordingConfigurationId;
			var mainstreamStorageId = view.ViewModel.MainstreamStorageId;
			var folderId = view.ViewModel.FolderId;
			var config = view.ViewModel.GetConfiguration();

			if (!Utils.CreateReplications(deviceModel, channels, serverId, recordingConfigurationId, mainstreamStorageId, folderId, config))
			{
				return;
			}

			await RefreshAsync(default(CancellationToken));
		}

		private void ExecuteShowVideoCommand()
		{
			// Returns without acting when no channel is under the cursor at execution time.
			var channel = Current?.DeviceChannel;
			if (channel == null)
			{
				return;
			}

			Utils.ShowVideo(channel);
		}

		/// <summary>
		/// Only channel rows whose CsObject is a DeviceChannel reach the Utils check; every other
		/// row, groups included, gives false.
		/// </summary>
		private bool IsRecordingConfigApplicable(ChannelsTableItem item, StreamType streamType)
		{
			if (item.ItemType == ResourceType.DeviceChannel)
			{
				if (item.CsObject is DeviceChannel deviceChannel)
				{
					return Utils.CheckIfRecordingConfigIsApplicable(deviceChannel, streamType);
				}
			}

			return false;
		}
	}
}
