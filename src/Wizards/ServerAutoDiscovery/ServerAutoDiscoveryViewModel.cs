/*
 * Runs a timed network search for servers and lets the user save the chosen ones as new objects
 * with their connections. A scan runs from the start-scan command until StopScan, which is reached
 * by cancelling, closing, a session disconnect or the end of a 30-second window. Search callbacks
 * merge reports into FoundServers on the synchronization context captured at construction. A 50 ms
 * timer drives Progress. Page and grid view models are not created here: raising ActiveViewChanged
 * or ActiveGridViewChanged lets a handler put the view model into the event args. On OK every grid
 * is validated, then one update request is sent, and the dialog closes only if that request
 * succeeds.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using Csc.Data;
using Csc.Infrastructure.Annotations;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Csc.Infrastructure.Utililities;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.Wizards.ServerAutoDiscovery.Grids;
using Csc.Views.Grids;
using CentralServer;

namespace Garvanex.Shell.Views.Wizards.ServerAutoDiscovery
{
	public class ServerAutoDiscoveryViewModel : DialogViewModel, ICscNetworkServerSearchHandler
	{
		#region Fields

		/// <summary>
		/// Length of a scan and the base for Progress; for example, 15 s elapsed gives 15000 /
		/// 30000 * 100 = 50.
		/// </summary>
		private static readonly TimeSpan SearchTime = TimeSpan.FromSeconds(30);
		private readonly BindingList<FoundServer> _foundServers;
		private object _activeGridViewModel;
		private ICscNetworkSearch _activeNetworkServerSearch;
		private ServerAutoDiscoveryGridViewType _activeServerAutoDiscoveryGridViewType;
		private ServerAutoDiscoveryPageViewModel _activeServerAutoDiscoveryPageViewModel;
		private ServerAutoDiscoveryViewType _activeServerAutoDiscoveryViewType;
		private string _info;
		private bool _isSearching;
		private int _progress;
		/// <summary>
		/// Set when a scan starts and read on timer threads to compute elapsed time.
		/// </summary>
		private DateTime _starTime;
		private Timer _stopSearchTimer;
		/// <summary>
		/// Network id of the first connection on the current session's server, left at 0 if there
		/// is none; each Connection created on OK gets this value.
		/// </summary>
		private int _serverNetworkId;

		#endregion Fields

		#region Constructors

		public ServerAutoDiscoveryViewModel()
		{
			_gridViewModelMap = new Dictionary<ServerAutoDiscoveryGridViewType, IValidatableGridViewModel>();
			_viewModelMap = new Dictionary<ServerAutoDiscoveryViewType, ServerAutoDiscoveryPageViewModel>();

			// Search reports and timer results are marshalled to this context, so FoundServers and
			// Progress change on the thread that built the view model.
			_synchronizationContext = SynchronizationContext.Current;
			Result = new ServerAutoDiscoveryResult();
            Caption = Resources.ServerAutoDiscoveryViewModel_Caption;

			_foundServers = new BindingList<FoundServer>();

			OkCommand = new HardCommand(ExecuteOkCommand, CanExecuteOkCommand);
			CancelCommand = new HardCommand(ExecuteCancelCommand, CanExecuteCancelCommand);
			StartScanCommand = new HardCommand(ExecuteStartScanCommand, CanExecuteStartScanCommand);
			CancelScanCommand = new HardCommand(ExecuteCancelScanCommand, CanExecuteCancelScanCommand);

			// Adding, removing or clearing entries re-evaluates command availability, because OK
			// depends on the list count.
			_foundServers.ListChanged += _devices_ListChanged;
			// Closing by any route stops a running scan, then records whether the dialog was
			// accepted.
			Closed += ServerAutoDiscoveryViewModel_Cancelled;

			// Reads the connection objects of the current session's server resource, only to take
			// their network id.
			var cso = Globals.CurrentSession.DataManager.GetObjects(new ObjectRequestEx()
			{
				ObjectTypes = { CSObjectTypes.Connection },
				Resources = { Globals.CurrentSession.DataReader.GetCachedItem<Resource>(Globals.CurrentSession.Server.Id) },
			});

			Connection conn = cso.GetCsObjects<Connection>().FirstOrDefault();

			if (conn != null)
			{
				_serverNetworkId = conn.NetworkId;
			}

		}

		#endregion Constructors

		#region Properties

		public ServerAutoDiscoveryResult ServerAutoDiscoveryResult
		{
			get
			{
				return (ServerAutoDiscoveryResult)Result;
			}
		}

		public Dictionary<ServerAutoDiscoveryViewType, ServerAutoDiscoveryPageViewModel> ViewModelMap
		{
			get
			{
				return _viewModelMap;
			}
		}

		public Dictionary<ServerAutoDiscoveryGridViewType, IValidatableGridViewModel> GridViewModelMap
		{
			get
			{
				return _gridViewModelMap;
			}
		}

		[UsedImplicitly]
		public ServerAutoDiscoveryViewType ActiveServerAutoDiscoveryViewType
		{
			get
			{
				return _activeServerAutoDiscoveryViewType;
			}
			// Switching pages raises ActiveViewChanged and takes the page view model that a
			// handler placed in the args. The grid then switches to the type that page declares.
			set
			{
				if (value == _activeServerAutoDiscoveryViewType)
				{
					return;
				}

				_activeServerAutoDiscoveryViewType = value;
				OnPropertyChanged("ActiveServerAutoDiscoveryViewType");

				var eventArgs = new ViewChangedEventArgs<ServerAutoDiscoveryViewType>
				{
					ViewType = _activeServerAutoDiscoveryViewType
				};

				OnActiveViewChanged(eventArgs);
				_activeServerAutoDiscoveryPageViewModel = (ServerAutoDiscoveryPageViewModel)eventArgs.ViewModel;
				SetActiveGridViewType(_activeServerAutoDiscoveryPageViewModel.ServerAutoDiscoveryGridViewType);
			}
		}

		public BindingList<FoundServer> FoundServers
		{
			get
			{
				return _foundServers;
			}
		}

		public FoundServersGridViewModel FoundDevicesGridViewModel
		{
			get;
			set;
		}

		public int Progress
		{
			get
			{
				return _progress;
			}
			private set
			{
				SetProperty(ref _progress, value, "Progress");
			}
		}

		public bool IsSearching
		{
			get
			{
				return _isSearching;
			}
			private set
			{
				// Only an actual change re-evaluates the commands, since start, cancel-scan and OK
				// all depend on IsSearching.
				if (SetProperty(ref _isSearching, value, "IsSearching"))
				{
					NotifyCommands();
				}
			}
		}

		public ICommand StartScanCommand
		{
			get;
			private set;
		}

		public ICommand CancelScanCommand
		{
			get;
			private set;
		}

		public ICommand OkCommand
		{
			get;
			private set;
		}

		public ICommand CancelCommand
		{
			get;
			private set;
		}

		public string Info
		{
			get
			{
				return _info;
			}
			private set
			{
				SetProperty(ref _info, value, "Info");
			}
		}

		#endregion Properties

		#region Methods
		[Localizable(false)]
		void ICscNetworkServerSearchHandler.OnServerSearchProgress(ICscFoundNetworkServer server)
		{
			// Send blocks the search's calling thread until the list is updated. Reports with the
			// same ServerId merge into one entry. For example, two reports of one id at different
			// hosts give one row, named after the first host:port, holding both endpoints.
			_synchronizationContext.Send(() =>
			{
				var foundServer = FoundServers.FirstOrDefault(x => x.Server.Key == server.ServerId);
				if (foundServer == null)
				{
					foundServer = new FoundServer(server.ServerId, server.Host + ":" + server.Port.ToString(), this);
					FoundServers.Add(foundServer);
				}
				foundServer.FoundNetworkServers.Add(server);
			});
		}

		private void ServerAutoDiscoveryViewModel_Cancelled(object sender, ClosedEventArgs e)
		{
			StopScan();
			Result.IsSuccess = e.IsAccepted;
		}

		/// <summary>
		/// Works like the page switch: the grid view model comes from the ActiveGridViewChanged
		/// handler and is refreshed once it becomes active.
		/// </summary>
		private void SetActiveGridViewType(ServerAutoDiscoveryGridViewType value)
		{
			if (value == _activeServerAutoDiscoveryGridViewType)
			{
				return;
			}

			_activeServerAutoDiscoveryGridViewType = value;
			var eventArgs = new ViewChangedEventArgs<ServerAutoDiscoveryGridViewType>
			{
				ViewType = _activeServerAutoDiscoveryGridViewType
			};

			OnActiveGridViewChanged(eventArgs);
			_activeGridViewModel = eventArgs.ViewModel;
			((IValidatableGridViewModel)_activeGridViewModel).Refresh();
		}

		private void _devices_ListChanged(object sender, ListChangedEventArgs e)
		{
			NotifyCommands();
		}

		private bool CanExecuteCancelCommand()
		{
			return true;
		}

		private void ExecuteCancelCommand()
		{
			Close(false);
		}

		private bool CanExecuteOkCommand()
		{
			// OK needs at least one found server and no scan in progress.
			return _foundServers.Count > 0 && (!IsSearching);
		}

		/// <summary>
		/// Validates every grid before saving. The first invalid grid switches the dialog to a page
		/// showing it and activates its error, and nothing is saved.
		/// </summary>
		private void ExecuteOkCommand()
		{
			foreach (var gridViewModel in GridViewModelMap)
			{
				gridViewModel.Value.Validate();
			}

			NotifyCommands();
			foreach (var gridViewModel in GridViewModelMap)
			{
				if (!gridViewModel.Value.IsValid)
				{
					var viewModels = ViewModelMap.Values.Where(x => x.ServerAutoDiscoveryGridViewType == gridViewModel.Key).ToList();
					// Prefers the page marked IsDefault for that grid type and otherwise uses the
					// first matching page.
					var viewModel = viewModels.FirstOrDefault(x => x.IsDefault) ?? viewModels.First();
					ActiveServerAutoDiscoveryViewType = ViewModelMap.First(x => x.Value == viewModel).Key;
					((IValidatableGridViewModel)_activeGridViewModel).ActivateError();
					return;
				}
			}

			if (IsSearching)
			{
				return;
			}

			// The result is rebuilt from scratch. FoundServers receives every found server, and
			// Servers receives only the selected ones.
			ServerAutoDiscoveryResult.Reset();
			var updateRequest = new UpdateRequest();
			foreach (var foundDevice in _foundServers)
			{
				// Every found server gets the session's default folder, including unselected ones
				// that are not sent.
				foundDevice.Server.FolderId = Globals.CurrentSession.SafeDefaultFolderId;
				ServerAutoDiscoveryResult.FoundServers.Add(foundDevice.Server);
				if (foundDevice.IsSelected)
				{
					var uro = foundDevice.Server.ToUpdateRequestObject();
					updateRequest.UpdateRequestObjects.Add(uro);

					// Adds one Connection per discovered endpoint. The VMS ports come from
					// discovery, while both HTTP ports are fixed at 8080.
					foreach (var foundNetworkServer in foundDevice.FoundNetworkServers)
					{
						var conn = new Connection()
						{
							Id = Globals.CurrentSession.IdGenerator.GetNextId(),
							Address = foundNetworkServer.Host,
							VmsPort = foundNetworkServer.Port,
							HttpPort = 8080,
							VmsPortPublic = foundNetworkServer.Port,
							HttpPortPublic = 8080,
							ResourceId = foundDevice.Server.Id,
							NetworkId = _serverNetworkId,
						};

						updateRequest.UpdateRequestObjects.Add(conn.ToUpdateRequestObject());
					}

					ServerAutoDiscoveryResult.Servers.Add(foundDevice.Server);
				}
			}

			// If the result is null or carries an error, the dialog stays open with the result
			// already filled in.
			var updateResult = Common.Utils.UpdateObjects(updateRequest);
			if (updateResult == null || updateResult.ErrorCode != ErrorCode.NoError)
			{
				return;
			}

			Close(true);
		}

		#endregion Methods
		#region Events

		public event EventHandler<ViewChangedEventArgs<ServerAutoDiscoveryViewType>> ActiveViewChanged;

		protected virtual void OnActiveViewChanged(ViewChangedEventArgs<ServerAutoDiscoveryViewType> e)
		{
			// Copies the delegate to a local so that an unsubscribe between the null check and the
			// call cannot leave a null to invoke.
			EventHandler<ViewChangedEventArgs<ServerAutoDiscoveryViewType>> handler = ActiveViewChanged;
			if (handler != null)
			{
				handler(this, e);
			}
		}

		public event EventHandler<ViewChangedEventArgs<ServerAutoDiscoveryGridViewType>> ActiveGridViewChanged;

		protected virtual void OnActiveGridViewChanged(ViewChangedEventArgs<ServerAutoDiscoveryGridViewType> e)
		{
			EventHandler<ViewChangedEventArgs<ServerAutoDiscoveryGridViewType>> handler = ActiveGridViewChanged;
			if (handler != null)
			{
				handler(this, e);
			}
		}

		#endregion Events

		#region Fields

		private readonly Dictionary<ServerAutoDiscoveryGridViewType, IValidatableGridViewModel> _gridViewModelMap;
		private readonly Dictionary<ServerAutoDiscoveryViewType, ServerAutoDiscoveryPageViewModel> _viewModelMap;

		private SynchronizationContext _synchronizationContext;

		#endregion Fields

		/// <summary>
		/// Clears earlier results and subscribes to Disconnected so a dropped session ends the
		/// scan. It then creates and starts the search, and starts the timer at once with a 50 ms
		/// period. IsSearching is set last, which disables start and enables cancel-scan.
		/// </summary>
		private void ExecuteStartScanCommand()
		{
			FoundServers.Clear();
			Progress = 0;
			Globals.CurrentSession.Disconnected += CurrentSession_Disconnected;
			_activeNetworkServerSearch = new CscNetworkSearch(Globals.CurrentSession.DataManager.Do(x => x.CreateNetworkServerSearch()));
			if (_activeNetworkServerSearch != null)
			{
				_activeNetworkServerSearch.SetHandler(this);
				_activeNetworkServerSearch.StartSearch();
			}

			_starTime = DateTime.Now;
			_stopSearchTimer = new Timer(OnSearchTimer, null, TimeSpan.FromMilliseconds(0), TimeSpan.FromMilliseconds(50));
			IsSearching = true;
		}

		private void CurrentSession_Disconnected(object sender, EventArgs e)
		{
			StopScan();
		}

		private void OnSearchTimer(object state)
		{
			// Runs on a timer thread, so the value is computed here and only the assignment is
			// posted; 7.5 s elapsed gives 25.
			var progress = (int)((DateTime.Now - _starTime).TotalMilliseconds / SearchTime.TotalMilliseconds * 100);
			_synchronizationContext.Post(o =>
			{
				Progress = progress;
			}, null);

			// Several ticks can post StopScan before the first one runs, and StopScan's
			// IsSearching guard makes the later ones do nothing.
			if (DateTime.Now - _starTime > SearchTime)
			{
				_synchronizationContext.Post(o =>
				{
					StopScan();
				}, null);
			}
		}


		private bool CanExecuteStartScanCommand()
		{
			return !IsSearching;
		}

		private void ExecuteCancelScanCommand()
		{
			StopScan();
		}


		/// <summary>
		/// Repeated calls from the timer, cancel, disconnect or close are no-ops once the scan has
		/// stopped. The search is copied to a local before the field is cleared, because its
		/// disposal is posted to the global context and runs later. Info then reports how many
		/// servers were found.
		/// </summary>
		private void StopScan()
		{
			if (!IsSearching)
			{
				return;
			}

			_stopSearchTimer.Dispose();
			Globals.CurrentSession.Disconnected -= CurrentSession_Disconnected;
			var ns = _activeNetworkServerSearch;
			Csc.Infrastructure.Bindings.Helpers.Post(Globals.SynchronizationContext, () =>
			{
				ns.Dispose();
			});
			_activeNetworkServerSearch = null;
			Info = string.Format(Resources.ServerAutoDiscoveryViewModel_StopScan_Message_Format, FoundServers.Count);
			IsSearching = false;
		}

		private bool CanExecuteCancelScanCommand()
		{
			// Cancel-scan is available exactly while a scan is running, the opposite of start.
			return IsSearching;
		}
	}
}
