/*
 * Supplies the servers table. It loads servers, server groups and their networks and connections,
 * turns each into a ServersTableItem, and flags rows whose addresses collide with another row. The
 * raw entity set from the last load is kept in _response. After each DataRefreshed, the status
 * pass reuses that set to run cyber security validation per server, marks items that have
 * warnings, then updates notifications and filters. Which filters and which create, group and
 * delete actions exist depends on features checked in the constructor.
 */
using Csc.Data;
using Csc.Infrastructure;
using Csc.Infrastructure.Annotations;
using Garvanex.Shell.Data;
using Garvanex.Shell.Views.DetailViews;
using Garvanex.Shell.Views.MainView.CyberSecurity;
using CentralServer;
using Garvanex.Shell.Properties;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace Garvanex.Shell.Views.TableViews.Configuration.Servers
{
	[Id("{A6874D5C-7AF3-47EC-9CB9-4030808332BC}")]
	public class ServersTableViewModel : ConfigurationResourceTableViewModel<ServersTableItem>
	{
		/// <summary>
		/// Set by each successful full load and read later by UpdateStatus, so statuses are
		/// computed from the latest completed load rather than a fresh query.
		/// </summary>
		private IReadOnlyEntitySet _response;

		public ServersTableViewModel():base(true, true)
		{
			// Without Monitoring, no filters or create actions are offered, and any filters
			// already present are cleared. The edit action is added either way.
			if (Globals.Features.Contains(Feature.Monitoring))
			{
				Filters.Add(new TableFilter<ServersTableItem>
				{
					GetIsVisible = x => x.Status == TableItemStatus.Warning,
					ComposeText = count => string.Format(Properties.Resources.MonitorinTableViewModel_Filters_Warning_Format, count),
					IsVisible = true
				});
				Filters.Add(new TableFilter<ServersTableItem>
				{
					GetIsVisible = x => x.ItemType == ResourceType.ServerGroup,
					ComposeText = count => string.Format(Properties.Resources.ServersTableViewModel_Filters_ServerGroup_Format, count)
				});
				Filters.Add(new TableFilter<ServersTableItem>
				{
					GetIsVisible = x => x.ItemType == ResourceType.Server,
					ComposeText = count => string.Format(Properties.Resources.ServersTableViewModel_Filters_Server_Format, count)
				});

				AddRootObjectsFilter(ResourceType.ServerGroup);

				Actions.Add(new UserAction(ExecuteCreateServerCommand)
				{
					Text = ServerModelHelpers.GetCsObjectInfo(CSObjectTypes.Server).NewItemCommandTitle,
					ActionType = UserActionType.Create,
					IsDefault = true,
					Restrictions =
					{
						new ObjectTypesRestriction(CSObjectTypes.Server)
					}
				});

				Actions.Add(new UserAction(ExecuteCreateServerGroupCommand)
				{
					Text = ServerModelHelpers.GetCsObjectInfo(CSObjectTypes.ServerGroup).NewItemCommandTitle,
					ActionType = UserActionType.Create,
					Restrictions =
					{
						new ObjectTypesRestriction(CSObjectTypes.ServerGroup)
					}
				});

				// The mirror action exists only with saved historical records, and it is enabled
				// only while no listed item is already a mirror.
				if (Globals.Features.Contains(Feature.SavedHistoricalRecord))
				{
					Actions.Add(new UserAction(ExecuteCreateMirroringServerCommand, CanExecuteCreateMirroringServerCommand)
					{
						Text = Properties.Resources.ServersTableViewModel_NewMirrorServer,
						ActionType = UserActionType.Create,
						Restrictions =
						{
							new ObjectTypesRestriction(CSObjectTypes.Server)
						}
					});
				}

				Actions.Add(new UserAction(ExecutePerformServerSearchCommand)
				{
					Text = Properties.Resources.ServersTableViewModel_Actions_PerformServerSearch,
					ActionType = UserActionType.Create,
					Restrictions =
					{
						new ObjectTypesRestriction(CSObjectTypes.Server)
					}
				});
			}
			else
			{
				Filters.Clear();
			}

			AddDefaultEditAction();

			if (Globals.Features.Contains(Feature.Monitoring))
			{
				AddAssignGroupAction(ResourceType.Server);
				AddRemoveFromGroupAction();
				AddDefaultDeleteAction();
			}

			SupportsNotification = true;

			// Status work starts on each refresh but is not awaited, so the grid shows data before
			// validation finishes.
			DataRefreshed += (sender, e) =>
			{
				UpdateStatus(e.CancellationToken);
			};
		}

		protected override bool CanExecuteDeleteSelectedCommand()
		{
			// Deletion is refused for an empty selection. It is also refused when any selected
			// item is the central server or has an object type outside the allowed set.
			if (SelectedCount == 0)
			{
				return false;
			}

			return GetSelectedItems().All(x => !x.IsCentral && Globals.AllowedObjectTypes.Contains(x.ObjectType));
		}

		protected override string GetDeletionDialogId(bool hasDeps)
		{
			// When the items have dependencies, no dialog id is passed on; otherwise the base id
			// is used.
			return hasDeps
				       ? null
				       : base.GetDeletionDialogId(false);
		}

		protected override async Task<GetDataResponse> GetResourceData(GetDataOptions options, CancellationToken cancellationToken)
		{
			var types = new List<CSObjectTypes>
			{
				CSObjectTypes.Server,
				CSObjectTypes.ServerGroup,
				CSObjectTypes.Network,
				CSObjectTypes.Connection,
				CSObjectTypes.StorageDirectory,
				CSObjectTypes.VAHistoricalViewingDatabase,
				CSObjectTypes.RouteToCentralServer,
				CSObjectTypes.LogRecordingSchedule,
				CSObjectTypes.LogRetentionPolicy
			};

			// A null response is returned as is and leaves _response holding the previous load.
			var response = await GetServerDataAsync(types, cancellationToken);
			if (response == null)
			{
				return null;
			}

			_response = response;

			var servers = response.GetReadOnlyEntityMap<CentralServer.Server>();
			var serverGroups = response.GetReadOnlyEntityMap<ServerGroup>();
			var networks = response.GetReadOnlyEntityMap<Network>();
			var connections = response.GetReadOnlyEntityMap<Connection>();

			var tableItems = new List<ServersTableItem>();

			foreach (var server in servers)
			{
				// Each server takes the first connection whose ResourceId matches its key, and
				// that connection's NetworkId selects the network. A missing connection or an
				// unknown network gives a null network, and the item constructor then uses its
				// fallback fields.
				var connection = connections.Values.FirstOrDefault(x => x.ResourceId == server.Key);
				var network = connection != null && networks.TryGetValue(connection.NetworkId, out var n)
					              ? n
					              : null;

				tableItems.Add(new ServersTableItem(server.Value, connection, network));
			}

			tableItems.AddRange(serverGroups.Select(x => new ServersTableItem(x.Value)));

			// Pairwise scan over every row, groups included. Each pass sets flags only on item,
			// but both checks are symmetric, so the other row gets its flag when its own turn
			// comes. Rows with neither IP are skipped entirely.
			for (var i = 0; i < tableItems.Count; i++)
			{
				var item = tableItems[i];
				if (string.IsNullOrWhiteSpace(item.LocalIp) && string.IsNullOrWhiteSpace(item.InternetIp))
				{
					continue;
				}

				for (var j = 0; j < tableItems.Count; j++)
				{
					if (j == i)
					{
						continue;
					}

					var otherItem = tableItems[j];

					if (!string.IsNullOrWhiteSpace(item.LocalIp) &&
					    item.LocalIp == otherItem.LocalIp &&
					    item.NetworkId == otherItem.NetworkId)
					{
						item.HasLocalAddressWarning = true;
					}

					// Because && binds tighter than ||, a pair is skipped only when the internet
					// IPs differ or both ports differ. A shared internet IP with the same VMS port
					// but different HTTP ports still raises the warning.
					if (string.IsNullOrWhiteSpace(item.InternetIp) ||
					    item.InternetIp != otherItem.InternetIp ||
					    item.InternetVmsPort != otherItem.InternetVmsPort &&
					    item.InternetHttpPort != otherItem.InternetHttpPort)
					{
						continue;
					}

					item.HasInternetAddressWarning = true;
				}
			}

			return new GetDataResponse(tableItems);
		}

		protected override async Task<GetDataResponse> GetResourceData(IResource resource, GetDataOptions options, CancellationToken cancellationToken)
		{
			// For a network resource, the full list is loaded and narrowed to servers whose
			// connection is on that network. Group rows are dropped by the Server type check.
			// Other resources use the base lookup.
			if (resource.Type == ResourceType.Network)
			{
				var response = await GetResourceData(options, cancellationToken);
				if (response == null)
				{
					return null;
				}

				var newData = response.Data?
				                      .Where(x => x.ItemType == ResourceType.Server && x.NetworkId == resource.Id)
				                      .ToList();

				return new GetDataResponse(newData);
			}

			return await base.GetResourceData(resource, options, cancellationToken);
		}

		private async Task<Dictionary<int, CyberSecurityWarning[]>> CalculateCyberSecurity(Session session, IReadOnlyEntitySet response, CancellationToken cancellationToken = default)
		{
			var dic = new Dictionary<int, CyberSecurityWarning[]>();

			var serversMap = session.DataReader.GetCache<CentralServer.Server>();
			var policiesMap = session.DataReader.GetCache<Policies>();

			foreach (var serverKvp in serversMap)
			{
				// Cancellation is checked before each server. UpdateStatus catches the exception
				// and then leaves statuses untouched.
				cancellationToken.ThrowIfCancellationRequested();

				var server = serverKvp.Value;

				// Only the central server is validated against a policies object, taken as the
				// first entry in the cache. Every other server gets null.
				var policies = server.IsCentral()
					               ? policiesMap.FirstOrDefault().Value
					               : null;
				var connection = response.GetReadOnlyEntityMap<Connection>()
				                         .Values.FirstOrDefault(x => x.ResourceId == server.Id);

				var diskDirectories = response.GetReadOnlyEntityMap<StorageDirectory>()
				                              .Values.Where(x => x.ServerId == server.Id)
				                              .ToList();

				var validator = new ServerCyberSecurityValidator(server, connection, policies, diskDirectories);
				var warnings = await validator.Validate(Globals.CurrentCyberSecuritySettings);
				dic.Add(serverKvp.Key, warnings);
			}

			return dic;
		}

		private bool CanExecuteCreateMirroringServerCommand()
		{
			return Items.All(x => !x.IsMirror);
		}

		private void ExecuteCreateMirroringServerCommand()
		{
			var result = Views.Common.Utils.CreateResource<CentralServer.Server>(new ResourceContext
			{
				ParentGroup = Context.ParentGroup,
				AfterCreate = x => ((CentralServer.Server) x).Roles = ServerRoles.Mirror
			});
			ProcessResult(result);
		}

		private void ExecuteCreateServerCommand()
		{
			var result = Views.Common.Utils.CreateResource<CentralServer.Server>(new ResourceContext
			{
				ParentGroup = Context.ParentGroup
			});
			ProcessResult(result);
		}

		private void ExecuteCreateServerGroupCommand()
		{
			var result = Views.Common.Utils.CreateResource<ServerGroup>(new ResourceContext
			{
				ParentGroup = Context.ParentGroup
			});
			ProcessResult(result);
		}

		private async void ExecutePerformServerSearchCommand()
		{
			var result = Views.Common.Utils.PerformServerSearch();
			if ((bool) result)
			{
				await RefreshAsync();
			}
		}

		private async void UpdateStatus(CancellationToken cancellationToken = default)
		{
			// Yields so the DataRefreshed handler returns before any validation work begins.
			await Task.Yield();

			Dictionary<int, CyberSecurityWarning[]> cyberSecurityResult = null;

			// With the setting off, the result stays null and the loop below only resets each
			// item's status.
			if (Properties.Settings.Default.ShowCyberSecurityWarnings)
			{
				try
				{
					cyberSecurityResult = await CalculateCyberSecurity(Globals.CurrentSession, _response, cancellationToken);
				}
				catch (OperationCanceledException)
				{
					return;
				}
			}

			foreach (var item in Items)
			{
				item.ResetStatus();

				// An item becomes a warning only if its Id has an entry with at least one warning.
				// Every other item keeps the reset status.
				if (cyberSecurityResult != null
				    && cyberSecurityResult.TryGetValue(item.Id, out var warnings)
				    && warnings.Any())
				{
					item.UpdateStatus(TableItemStatus.Warning);
				}
			}

			// Filters are refreshed after statuses change because the warning filter selects items
			// by Status.
			UpdateNotification();
			RefreshFilters();
		}
	}
}
