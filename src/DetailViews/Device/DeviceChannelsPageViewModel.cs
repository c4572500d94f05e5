/*
 * Edits the channels attached to one device as rows, one per channel index. Load deep-copies the
 * channel and configuration templates from the session cache, keeps the device's stored channels
 * in _channels and builds the rows from them. Commands attach, detach, create, reset or append
 * rows, and each change re-derives titles for new channels and refreshes command state. Save and
 * the is-changed delegate compare _channels with the rows' channels using the same two comparers.
 * Initialize has to run before Load, because Load reads the details view model that Initialize
 * fetches.
 */
namespace Garvanex.Shell.Views.DetailViews.Device
{
	using System;
	using System.Collections;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Linq;
	using System.Threading.Tasks;
	using CentralServer;
	using Csc.Data;
	using Csc.Infrastructure.Bindings;
	using Csc.Infrastructure.Bindings.Commands;
	using Csc.Infrastructure.Utililities;
	using Garvanex.Shell.Helpers;
	using Views.Common;

	/// <summary>
	/// Rows may hold no channel (an empty slot) or a channel that is either cloned from storage or
	/// freshly created; rows with IsValid false cannot receive an attached or created channel.
	/// </summary>
	public sealed class DeviceChannelsPageViewModel : GarvanexPageViewModel, ICSObjectPageViewModel, ISearchable, ISelectItems<DeviceChannelsListItem>, ISelectItems, ICurrent
	{
		// List of channels from the server
		private IList<DeviceChannel> _channels;

		private readonly UiBindingList<DeviceChannelsListItem> _items = new();
		/// <summary>
		/// Never null: SetSelectedItems replaces a null selection with an empty array.
		/// </summary>
		private IList<DeviceChannelsListItem> _selectedItems = Array.Empty<DeviceChannelsListItem>();
		private DeviceChannelsListItem _current;
		private DeviceDetailViewModel _detailsViewModel;
		/// <summary>
		/// Deep copy taken at Load, used as the base set when making channel titles unique.
		/// </summary>
		private EntitySet _persistedSet = new();
		private Device _resource;
		private bool _isRefreshChannelsCommandExecuting;

		public DeviceChannelsPageViewModel()
		{
			// The base class asks this delegate whether the page has unsaved edits.
			this.RegisterGetIsChangedDelegate(GetIsChanged);

			this.AttachCommand = new HardCommand(this.ExecuteAttachCommand, this.CanExecuteAttachCommand);
			this.DetachCommand = new HardCommand(this.ExecuteDetachCommand, this.CanExecuteDetachCommand);
			this.ResetCommand = new HardCommand(this.ExecuteResetCommand, this.CanExecuteResetCommand);
			this.CreateCommand = new HardCommand(this.ExecuteCreateCommand, this.CanExecuteCreateCommand);
			this.AppendCommand = new HardCommand(this.ExecuteAppendCommand, this.CanExecuteAppendCommand);
			this.RefreshChannelsCommand = new HardCommand(this.ExecuteRefreshChannelsCommand, this.CanExecuteRefreshChannelsCommand);
			this.SynchronizeNamesCommand = new HardCommand(this.ExecuteSynchronizeNamesCommand, this.CanSynchronizeNamesCommand);
		}

		public ICommand DetachCommand { get; private set; }

		public ICommand AttachCommand { get; private set; }

		public ICommand ResetCommand { get; private set; }

		public ICommand CreateCommand { get; private set; }

		public ICommand AppendCommand { get; private set; }

		public ICommand RefreshChannelsCommand { get; private set; }

		public ICommand SynchronizeNamesCommand { get; private set; }

		public BindingList<DeviceChannelsListItem> Items => this._items;

		public object Current
		{
			get => this._current;
			set
			{
				// State and CurrentChanged are raised only when the value actually differs; a
				// value of any type other than DeviceChannelsListItem throws on the cast.
				if (PropertyChangedNotifier.SetField(ref this._current, (DeviceChannelsListItem)value))
				{
					this.UpdateState();
					this.OnCurrentChanged();
				}
			}
		}

		public event EventHandler CurrentChanged;

		public void Search(string criteria)
		{
		}

		void ISelectItems.SetSelectedItems(IList items)
		{
			// A typed list is used as is, any other list is copied element by element, and null
			// stays null so the typed overload turns it into an empty selection.
			this.SetSelectedItems(items as IList<DeviceChannelsListItem> ?? items?.Cast<DeviceChannelsListItem>().ToArray());
		}

		public IList<DeviceChannelsListItem> GetSelectedItems() => this._selectedItems;

		public void SetSelectedItems(IList<DeviceChannelsListItem> items)
		{
			this._selectedItems = items ?? Array.Empty<DeviceChannelsListItem>();
			this.OnSelectedItemsChanged();
			this.Update();
		}

		IList ISelectItems.GetSelectedItems() => (IList)this.GetSelectedItems();

		public event EventHandler SelectedItemsChanged;

		#region Attach, detach commands

		/// <summary>
		/// Detaching only empties the row; the channel is removed from the device when Save finds
		/// it missing from the rows.
		/// </summary>
		private bool CanExecuteDetachCommand() => this.Current is DeviceChannelsListItem { DeviceChannel: not null };

		private void ExecuteDetachCommand()
		{
			this._current.DeviceChannel = null;
			this.UpdateState();
		}

		private bool CanExecuteAttachCommand() => this._current is { IsValid: true, DeviceChannel: null };

		private void ExecuteAttachCommand()
		{
			// This is always null here, because CanExecuteAttachCommand requires an empty row;
			// channels already stored on other rows are passed so they are not offered again.
			IResource resource = this._current.DeviceChannel;
			if (!Utils.SelectDetachedChannel(
				ref resource,
				this.Items.Select(x => x.DeviceChannel).Where(x => x != null && !x.IsNew())))
			{
				return;
			}

			// An Id of 0 means nothing was picked, so the row stays empty; otherwise a clone of
			// the cached channel is moved to this row's index.
			DeviceChannel deviceChannel = (DeviceChannel)(resource.Id != 0
				? Globals.CurrentSession.DataReader.GetCachedItem<DeviceChannel>(resource.Id).Clone()
				: null);

			if (deviceChannel != null)
			{
				deviceChannel.Index = this._current.Index;
			}

			this._current.DeviceChannel = deviceChannel;
			this.UpdateState();
		}

		private bool CanExecuteResetCommand()
		{
			if (this._current == null)
			{
				return false;
			}

			// Compares the row with the stored channel at the same index.
			DeviceChannel channel = this._current.DeviceChannel;
			DeviceChannel original = this._channels.FirstOrDefault(x => x.Index == this._current.Index);
			if (channel != null && original != null)
			{
				return channel.Id != original.Id;
			}

			// With only one side present, or both absent on a new device, reset is offered.
			// Example: stored Id 5 at index 2 and row Id 9 gives true; both empty on an existing
			// device gives false.
			return channel != null || original != null || this._resource.IsNew();
		}

		private void ExecuteResetCommand()
		{
			// Restores a clone of the row's own original channel, which Load and the DeviceModel
			// handler set when building the row.
			this._current.DeviceChannel = this._current.OriginalDeviceChannel?.CloneEx();
			this.UpdateChannelTitles(false);
			this.UpdateState();
		}

		private bool CanExecuteCreateCommand() => this._current is { IsValid: true, DeviceChannel: null };

		private void ExecuteCreateCommand()
		{
			// No title is set here; UpdateChannelTitles, called next, names new channels.
			var setting = new DeviceChannel
			{
				Id = Globals.CurrentSession.IdGenerator.GetNextId(),
				Index = this._current.Index,
				ParentId = this._resource.Id,
				SourceGuid = Guid.NewGuid(),
				FolderId = Globals.CurrentSession.DefaultFolderId,
			};

			this._current.DeviceChannel = setting;
			this.UpdateChannelTitles(false);
			this.UpdateState();
		}

		private bool CanExecuteAppendCommand() => true;

		private void ExecuteAppendCommand()
		{
			// Next index after the highest: rows 0, 1, 2 give 3; no rows give 0.
			int index = this.Items.Select(x => x.Index).DefaultIfEmpty(-1).Max() + 1;

			var item = new DeviceChannelsListItem(null) { Index = index, IsValid = true };
			this.Items.Add(item);
			this.Current = item;

			this.UpdateChannelTitles(false);
			this.Update();
		}

		private bool CanSynchronizeNamesCommand() => true;
		private void ExecuteSynchronizeNamesCommand() => this.UpdateChannelTitles(true);

		private bool CanExecuteRefreshChannelsCommand() => !this._isRefreshChannelsCommandExecuting;

		private async void ExecuteRefreshChannelsCommand()
		{
			// The flag disables the command while the device is queried, and the finally block
			// clears it on every exit, including the early returns.
			this._isRefreshChannelsCommandExecuting = true;
			this.Update();
			try
			{
				int channelCount = await this.GetChannelCount();
				if (channelCount <= 0)
				{
					return;
				}

				// Only adds rows past the existing ones and never removes any. Example: rows 0 to
				// 3 and a device reporting 6 add rows 4 and 5; a device reporting 3 adds nothing.
				int startChannelIndex = this.Items.Select(x => x.Index).DefaultIfEmpty(-1).Max() + 1;
				if (channelCount <= startChannelIndex)
				{
					return;
				}

				for (int i = startChannelIndex; i < channelCount; i++)
				{
					var item = new DeviceChannelsListItem(null) { DeviceChannel = null, Index = i, IsValid = true, };
					this.Items.Add(item);
				}

				this.UpdateChannelTitles(false);
			}
			finally
			{
				this._isRefreshChannelsCommandExecuting = false;
				this.Update();
			}
		}

		/// <summary>
		/// Returns -1 when pending edits are not accepted, when no definitions come back or when
		/// the query throws; the caller then adds no rows.
		/// </summary>
		private async Task<int> GetChannelCount()
		{
			var parent = (DeviceViewModel)this.ParentViewModel;
			if (!await parent.EnsureChanges())
			{
				return -1;
			}

			try
			{
				// The token source is never cancelled here, so the query runs until it finishes.
				using var cts = new System.Threading.CancellationTokenSource();
				DeviceConfigurationDefinitions definitions =
					await parent.GetDeviceConfigurationDefinitions(parent.CsObject, 1, cts.Token);

				if (definitions == null)
				{
					return -1;
				}

				return definitions.ChannelCount;
			}
			catch (Exception)
			{
				return -1;
			}
		}

		#endregion

		#region Implementation of ICSObjectPageViewModel

		[NotifyPropertyChanged(false)]
		public bool IsNewConfig =>
			this._detailsViewModel != null &&
			this._detailsViewModel.DeviceModel != null &&
			this._detailsViewModel.DeviceModel.Capabilities.HasFlag(DeviceModelCapabilities.NewConfig);

		[NotifyPropertyChanged(false)]
		public bool IsChannelCountChangeAllowed =>
			this._detailsViewModel != null &&
			this._detailsViewModel.DeviceModel != null &&
			this._detailsViewModel.DeviceModel.IsNewOnvif();

		public void Load(ICSObject resource, ObjectResult response)
		{
			this._resource = (Device)resource;

			this._persistedSet = Globals.CurrentSession.DataReader.DeepCopyCache(new[]
			{
				CSObjectTypes.DeviceChannelTemplate,
				CSObjectTypes.DeviceConfigurationTemplate
			});

			this._channels = this._persistedSet.GetEntityMap<DeviceChannel>().Values
				.ToLookup(x => x.ParentId)[this._resource.Id]
				.ToList();

			// Row count is the larger of the model's count and the highest stored index plus one.
			// Example: model count 4 with stored indices 0 and 6 gives 7 rows.
			int channelCount = Math.Max(
				this._detailsViewModel.DeviceModel?.ChannelCount ?? 0,
				this._channels.Any() ? this._channels.Max(x => x.Index) + 1 : 0);

			using (this.Items.SuspendListChangedEvents())
			{
				this.Items.Clear();

				for (int i = 0; i < channelCount; i++)
				{
					int i1 = i;
					// DefaultIfEmpty yields a single null for an unused index, so every index gets
					// an empty row. Several stored channels at one index give several rows, and
					// only the first is valid.
					var row = this._channels.Where(x => x.Index == i1).DefaultIfEmpty();
					bool isValid = true;
					foreach (DeviceChannel channel in row)
					{
						var itemViewModel = new DeviceChannelsListItem(channel?.CloneEx())
						{
							DeviceChannel = channel?.CloneEx(),
							Index = i,
							IsValid = isValid
						};

						this.Items.Add(itemViewModel);

						isValid = false;
					}
				}
			}

			this.UpdateChannelTitles(false);
			// Called after titles are generated, so that generated titles do not count as user
			// edits.
			this.ResetChanges();
		}

		public void Save(ICSObject resource, DetailViews.UpdateRequest request)
		{
			var newChannels = this.Items.Select(x => x.DeviceChannel).Where(x => x != null).ToList();
			// Compare returning true means the lists match, so nothing is added to the request.
			if (CollectionHelpers.Compare(this._channels, newChannels, new ResourceEqualityComparer(), new ChannelUpdateComparer(), out var modified, out var deleted, out var added, out _))
			{
				return;
			}

			foreach (DeviceChannel channel in deleted)
			{
				// Removed channels are sent with ParentId cleared to unlink them from the device.
				channel.ParentId = 0;
				request.UpdateRequestObjects.Add(channel.ToUpdateRequestObject());
			}

			foreach (DeviceChannel channel in added)
			{
				channel.ParentId = this._resource.Id;
				request.UpdateRequestObjects.Add(channel.ToUpdateRequestObject());
			}

			foreach (DeviceChannel channel in modified)
			{
				channel.ParentId = this._resource.Id;
				request.UpdateRequestObjects.Add(channel.ToUpdateRequestObject());

				channel.FolderId = Globals.CurrentSession.DefaultFolderId;
			}

			request.AddTempTitles(Globals.CurrentSession.DataReader.Cache);
		}
		#endregion

		#region Overrides of CscPageViewModel

		public override void Initialize()
		{
			// The details page supplies the device model and title that drive the row count and
			// the channel titles.
			this._detailsViewModel = (DeviceDetailViewModel)this.ParentViewModel.PageViewModelInfos[PageViewType.Details].ViewModel;
			this._detailsViewModel.PropertyChanged += this.detailsViewModel_PropertyChanged;
		}

		#endregion

		private void detailsViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			// Changes raised before the parent device has loaded are ignored.
			if (!((DeviceViewModel)this.ParentViewModel).IsLoaded)
			{
				return;
			}

			var deviceDetails = (DeviceDetailViewModel)sender;

			var uniqueStringsManager = new ResourceUniqueStringsManager
			{
				ResourceTitleUniquenssStrategy = new ResourceNamingStrategy()
			};

			EntitySet memoryUsableCache = ServerDataExtensions.CreateEntitySet();

			// A model change trims rows from the end or appends new, already titled channels until
			// the row count equals the model's channel count.
			if (e.PropertyName == "DeviceModel")
			{
				using (this.Items.SuspendListChangedEvents())
				{
					int channelCount = deviceDetails.DeviceModel?.ChannelCount ?? 0;
					while (this.Items.Count > channelCount)
					{
						this.Items.RemoveAt(this.Items.Count - 1);
					}

					while (this.Items.Count < channelCount)
					{
						// Items.Count + 1 is the 1-based channel number in the title, while Index
						// below uses Items.Count, the zero-based position of the new row.
						string channelTitle = uniqueStringsManager.GetUniqueValue<DeviceChannel, string>(
					  new[] { memoryUsableCache, this._persistedSet },
					  "Title",
					  CsObjectHelpers.ComposeDeviceChannelTitle(
						  deviceDetails.DeviceModel.Title,
						  deviceDetails.Title,
						  this.Items.Count + 1,
						  deviceDetails.DeviceModel.ChannelCount > 1),
					  uniqueStringsManager.ResourceTitleUniquenssStrategy);

						var setting = new DeviceChannel
						{
							Id = Globals.CurrentSession.IdGenerator.GetNextId(),
							Index = this.Items.Count,
							ParentId = this._resource.Id,
							SourceGuid = Guid.NewGuid(),
							Title = channelTitle,
							FolderId = Globals.CurrentSession.DefaultFolderId,
						};

						this.Items.Add(new DeviceChannelsListItem(setting.CloneEx()) { DeviceChannel = setting, Index = this.Items.Count, IsValid = true });
						// Adding each new channel lets the next generated title avoid it.
						memoryUsableCache.AddItem(setting);
					}
				}

				this.UpdateChannelTitles(false);
			}

			if (e.PropertyName == "Title")
			{
				this.UpdateChannelTitles(false);
			}
		}

		/// <summary>
		/// Renames new channels, or every channel when force is true. The first pass removes those
		/// channels from a copy of the persisted set so their own current titles do not block them;
		/// the second pass gives each a unique title and adds it back so later rows avoid it.
		/// </summary>
		private void UpdateChannelTitles(bool force = false)
		{
			if (!this.Items.Select(x => x.DeviceChannel).Any(x => x != null && (x.IsNew() || force)))
			{
				return;
			}

			var uniqueStringsManager = new ResourceUniqueStringsManager
			{
				ResourceTitleUniquenssStrategy = new ResourceNamingStrategy()
			};

			EntitySet memoryUsableCache = ServerDataExtensions.CreateEntitySet();
			memoryUsableCache.DeepCopyFrom(this._persistedSet);

			for (int i = 0; i < this.Items.Count; i++)
			{
				var item = this.Items[i];
				if (item.DeviceChannel == null)
				{
					continue;
				}

				if (!item.DeviceChannel.IsNew() && !force)
				{
					continue;
				}

				memoryUsableCache.RemoveItem(item.DeviceChannel);
			}

			using (this.Items.SuspendListChangedEvents())
			{
				for (int i = 0; i < this.Items.Count; i++)
				{
					var item = this.Items[i];
					if (item.DeviceChannel == null)
					{
						continue;
					}

					if (!item.DeviceChannel.IsNew() && !force)
					{
						continue;
					}

					string channelTitle = CsObjectHelpers.ComposeDeviceChannelTitle(
						this._detailsViewModel.DeviceModel?.Title ?? string.Empty,
						this._detailsViewModel.Title,
						item.DeviceChannel.Index + 1,
						(this._detailsViewModel.DeviceModel?.ChannelCount ?? 0) > 1 || item.DeviceChannel.Index > 0);

					string uniqueTitle = uniqueStringsManager.GetUniqueValue<DeviceChannel, string>(
						new[] { memoryUsableCache },
						"Title",
						channelTitle,
						uniqueStringsManager.ResourceTitleUniquenssStrategy);

					item.DeviceChannel.Title = uniqueTitle;
					memoryUsableCache.AddItem(item.DeviceChannel);
				}
			}

			this.Update();
		}

		private bool GetIsChanged()
		{
			if (this._channels == null)
			{
				return false;
			}

			var newChannels = this.Items.Select(x => x.DeviceChannel).Where(x => x != null).ToList();
			// Reports a change when the stored and current channel lists differ by membership or
			// by Id, Index or Title.
			return !CollectionHelpers.Compare<DeviceChannel>(this._channels, newChannels, new ResourceEqualityComparer(), new ChannelUpdateComparer(), out _, out _, out _, out _);
		}

		private void OnCurrentChanged()
		{
			var handler = this.CurrentChanged;
			handler?.Invoke(this, EventArgs.Empty);
		}

		private void OnSelectedItemsChanged() => this.SelectedItemsChanged?.Invoke(this, EventArgs.Empty);

		/// <summary>
		/// Treats two channels as equal only when Id, Index and Title all match; hashing by Id
		/// alone stays consistent, because equal channels always share an Id.
		/// </summary>
		private class ChannelUpdateComparer : IEqualityComparer<DeviceChannel>
		{
			#region Implementation of IEqualityComparer<DeviceChannel>

			public bool Equals(DeviceChannel x, DeviceChannel y) => x.Id == y.Id && x.Index == y.Index && x.Title == y.Title;
			public int GetHashCode(DeviceChannel obj) => obj.Id.GetHashCode();

			#endregion
		}
	}
}
