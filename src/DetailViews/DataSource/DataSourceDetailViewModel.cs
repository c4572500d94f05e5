/*
 * Edits one CentralServer.DataSource. Load copies the title, server, profile and type from the
 * resource and hands the type-specific settings to one of three child config view models; Save
 * writes them back the other way. The COM port, TCP and UDP children are created once and kept in
 * a dictionary keyed by type. Changing DataSourceType swaps which child is exposed as ConfigModel,
 * so values entered in a child survive switching away and back. Load ends with ResetChanges, so a
 * freshly loaded object counts as unchanged.
 */
using System.Collections.Generic;
using CentralServer;
using Csc.Data;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.Common;
using Resources = Garvanex.Shell.Properties.Resources;

namespace Garvanex.Shell.Views.DetailViews.DataSource {
	public class DataSourceDetailViewModel : GarvanexPageViewModel, ICSObjectPageViewModel, ITitleProvider {
		#region Fields

		private object _configModel;
		private readonly ComPortConfigViewModel _comPortConfigViewModel;
		private readonly IDictionary<DataSourceTypes, ViewModel> _configViewModels;
		private DataSourceTypes _dataSourceType;
		private CentralServer.DataSource _resource;
		private int _serverId;
		private string _title;

		#endregion

		#region Properties

		/// <summary>
		/// False only for the TimeSheet type.
		/// </summary>
		[NotifyPropertyChanged(false)]
		public bool HasProfile => DataSourceType != DataSourceTypes.TimeSheet;
		public ICommand SelectServerIdCommand { get; }
		public ICommand SelectDataSourceProfileIdCommand { get; }

		#endregion

		public DataSourceDetailViewModel() {
			_configViewModels = new Dictionary<DataSourceTypes, ViewModel>();

			// Three rules follow: the title must not be blank, a server must be chosen, and the
			// type must not be Unknown.
			AddValidationRule(() => Title, () => this, x => !string.IsNullOrWhiteSpace(x.Title),
				x => string.Format(Resources.GenericValidation_FieldCannotBeEmptyOrSpaces_ErrorFormat));

			// A ServerId of zero counts as no server selected.
			AddValidationRule(x => x.ServerId, () => this, x => !Equals(x.ServerId, 0),
				x => string.Format(Resources.GenericValidation_FieldValueIsNotSelected_ErrorFormat));

			AddValidationRule(() => DataSourceType, () => this, x => x.DataSourceType != DataSourceTypes.Unknown,
				x => string.Format(Resources.GenericValidation_FieldValueIsNotSelected_ErrorFormat));

			SelectServerIdCommand = new HardCommand(ExecuteSelectServerIdCommand, CanExecuteSelectServerIdCommand);
			SelectDataSourceProfileIdCommand = new HardCommand(ExecuteSelectDataSourceProfileIdCommand, CanExecuteSelectDataSourceProfileIdCommand);

			// Keeping a typed reference lets the ServerId setter reach the COM port child without
			// a lookup. TimeSheet and Unknown have no entry, so ConfigModel becomes null for them.
			_configViewModels.Add(DataSourceTypes.ComPort, _comPortConfigViewModel = new ComPortConfigViewModel());
			_configViewModels.Add(DataSourceTypes.TCP, new TcpConfigViewModel());
			_configViewModels.Add(DataSourceTypes.UDP, new UdpConfigViewModel());
		}
		
		[NotifyPropertyChanged(false), TrackChanges]
		public int ServerId {
			get => _serverId;
			// This setter bypasses SetField, so every assignment is forwarded to the COM port
			// child, even one that repeats the same value.
			private set {
				_serverId = value;
				_comPortConfigViewModel.ServerId = ServerId;
			}
		}

		[NotifyPropertyChanged(false), TrackChanges]
		public int DataSourceProfileId { get; private set; }

		[TrackChanges, NotifyPropertyChanged(false)]
		public DataSourceTypes DataSourceType {
			get => _dataSourceType;
			set {
				// SetField returns false when the value is unchanged, so setting the same type
				// again neither re-picks the child nor calls Update.
				if (!SetField(ref _dataSourceType, value)) {
					return;
				}

				// For example, TCP selects the TcpConfigViewModel, and TimeSheet finds no entry
				// and sets null.
				ConfigModel = _configViewModels.TryGetValue(value, out var viewModel) ? viewModel : null;

				Update();
			}
		}
		[TrackChanges]
		public bool IsNew => _resource?.IsNew() ?? false;

		[TrackChanges(TrackChangesDetectionOptions.TrackSubmodel)]
		public object ConfigModel {
			get => _configModel;
			private set {
				// Update runs only when SetSubmodel reports that the child actually changed.
				if (SetSubmodel(ref _configModel, value)) {
					Update();
				}
			}
		}

		public void Load(ICSObject resource, ObjectResult response) {
			_resource = (CentralServer.DataSource)resource;

			Title = _resource.Title;
			ServerId = _resource.ServerId;
			DataSourceProfileId = _resource.ProfileId;

			// A resource of Unknown type gets an empty COM port configuration before its type is
			// read below.
			if (_resource.DataSourceType == DataSourceTypes.Unknown) {
				_resource.SetComPortConfig(new DataSourceComPortConfig());
			}

			DataSourceType = _resource.DataSourceType;

			// A type with no child leaves viewModel null, so no case matches and no configuration
			// is loaded.
			_configViewModels.TryGetValue(_resource.DataSourceType, out var viewModel);

			switch (viewModel) {
				case ComPortConfigViewModel comPort:
					comPort.SetConfig(_resource.GetConfigAsComport());
					break;
				case TcpConfigViewModel tcp:
					tcp.SetConfig(_resource.GetConfigAsNetwork());
					break;
				case UdpConfigViewModel udp:
					udp.SetConfig(_resource.GetConfigAsNetwork());
					break;
			}

			// This runs after every value is in place, so the loading itself is not recorded as
			// user edits.
			ResetChanges();
			UpdateState();
		}

		/// <summary>
		/// For a type with no child, such as TimeSheet, no config setter is called, and the
		/// resource keeps whatever configuration it already had.
		/// </summary>
		public void Save(ICSObject resource, UpdateRequest request) {
			var dataSource = (CentralServer.DataSource)resource;

			dataSource.Title = Title;
			dataSource.ServerId = ServerId;
			dataSource.ProfileId = DataSourceProfileId;
			dataSource.DataSourceType = DataSourceType;

			_configViewModels.TryGetValue(DataSourceType, out var viewModel);

			switch (viewModel) {
				case ComPortConfigViewModel comPort:
					dataSource.SetComPortConfig(comPort.GetConfig());
					break;
				case TcpConfigViewModel tcp:
					// TCP and UDP share SetNetworkConfig, so the type has to be passed explicitly.
					dataSource.SetNetworkConfig(DataSourceTypes.TCP, tcp.GetConfig());
					break;
				case UdpConfigViewModel udp:
					dataSource.SetNetworkConfig(DataSourceTypes.UDP, udp.GetConfig());
					break;
			}
		}

		[TrackChanges, NotifyPropertyChanged(false)] 
		public string Title {
			get => _title;
			set => SetField2(ref _title, value);
		}

		/// <summary>
		/// Always true, so the command is never disabled.
		/// </summary>
		private bool CanExecuteSelectDataSourceProfileIdCommand() {
			return true;
		}

		private bool CanExecuteSelectServerIdCommand() {
			return true;
		}

		/// <summary>
		/// The picker starts at the current id and replaces it only when it returns true. Update
		/// runs whether or not a profile was picked.
		/// </summary>
		private void ExecuteSelectDataSourceProfileIdCommand() {
			IResource resource = new Resource { Id = DataSourceProfileId };
			if (Utils.SelectDataSourceProfile(ref resource, true)) {
				DataSourceProfileId = resource.Id;
			}

			Update();
		}

		/// <summary>
		/// This is the only path besides Load that sets ServerId, because the setter is private.
		/// </summary>
		private void ExecuteSelectServerIdCommand() {
			IResource resource = new Resource { Id = ServerId };
			if (Utils.SelectServerForDevice(ref resource, true)) {
				ServerId = resource.Id;
			}

			Update();
		}
	}
}
