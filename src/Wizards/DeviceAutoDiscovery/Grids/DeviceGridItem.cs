/*
 * Turns one device found by network auto-discovery into an editable wizard grid row, backed by a
 * new Device entity with a freshly generated id. The constructor gathers candidate models in three
 * categories (autodetected, same vendor, everything else), picks the top-priority autodetected
 * model, and compares the row against the wizard's existing devices to flag duplicates or
 * suspicious matches. Assigning ModelId drives most of the row: it loads the model, copies its
 * capabilities, credentials and port, and rebuilds the channel rows. Two static validators report
 * errors and warnings to the DevExpress error provider.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using CentralServer;
using Csc.Data;
using Csc.Infrastructure;
using Csc.Infrastructure.Annotations;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Extensions;
using Csc.Infrastructure.Validation;
using Csc.Infrastructure.Validation.Generic;
using Garvanex.Shell.Helpers;
using Csc.Views.Grids;
using DevExpress.XtraEditors.DXErrorProvider;
using VMSManagedDevices.Serialization;
using Device = CentralServer.Device;
using DeviceChannel = CentralServer.DeviceChannel;
using DeviceModelCapabilities = CentralServer.DeviceModelCapabilities;

namespace Garvanex.Shell.Views.Wizards.DeviceAutoDiscovery.Grids
{
	public class DeviceGridItem: ValidatableGridItem
	{
		#region Constructor

		/// <summary>
		/// Builds the row from a discovery result and its wizard, then preselects it only when a
		/// model was found and no existing device matches it.
		/// </summary>
		public DeviceGridItem(NetworkDevicesSearchDevice networkDevicesSearchDevice,
			DeviceAutoDiscoveryViewModel parentViewModel)
			: base(FoundDevicesGridItemValidator)
		{
			Device = new Device
			{
				Id = Globals.CurrentSession.IdGenerator.GetNextId(),
				HardwareId = networkDevicesSearchDevice.HardwareId,
			};
			_server = parentViewModel.Server;
			Channels = new UiBindingList<ChannelsGridItem>();
			ImageType = ServerDataExtensions.GetImageType(ResourceType.Device);
			NetworkDevicesSearchDevice = networkDevicesSearchDevice;
			ParentViewModel = parentViewModel;

			Models = new List<CategorizedDeviceModel>();
			Host = networkDevicesSearchDevice.Address;
			// Non-network devices use this host in their default title, so a missing connection
			// falls back to a resource text.
			_serverHost = ParentViewModel.ActiveConnection != null
				? ParentViewModel.ActiveConnection.ConnectedHost
				: Properties.Resources.DeviceGridItem_ActiveConnection_UnknownHost;

			// Collect models

			// Autodetected
			List<DeviceModelWrapper> suggestedDeviceModels = networkDevicesSearchDevice.Models.SelectMany(sm =>
				Globals.CurrentSession.DataReader.GetCache<DeviceModelWrapper>(DatabaseType.Configuration).Values
				.Where(mw =>
				{
					// A wrapper matches a discovered model when the drivers are equal and either
					// the wrapper names no model (so it accepts every model of that driver) or the
					// names are equal; the wrapper's filter data then has the final say.
					if (mw.DriverData == sm.Driver)
						if (string.IsNullOrEmpty(mw.ModelName) || string.Equals(mw.ModelName, sm.ModelName))
							return CheckDeviceModelFilter(sm, mw);
					return false;
				})).OrderByDescending(x => x.Priority).ToList();
			foreach (DeviceModelWrapper dm in suggestedDeviceModels)
			{
				Models.Add(new CategorizedDeviceModel(dm, CategorizedDeviceModel.Categories.Autodetected));
			}

			// Vendors
			foreach (DeviceModelWrapper dm in networkDevicesSearchDevice.Vendors.SelectMany(vendor =>
				Globals.CurrentSession.DataReader.GetCache<DeviceModelWrapper>(DatabaseType.Configuration).Values
				.Where(x => x.Vendor == vendor && !x.Capabilities.HasAnyFlag(DeviceModelCapabilities.Attached | DeviceModelCapabilities.OEM))).ToList())
			{
				Models.Add(new CategorizedDeviceModel(dm, CategorizedDeviceModel.Categories.Vendors));
			}

			// Other
			foreach (DeviceModelWrapper dm in Globals.CurrentSession.DataReader
				.GetCache<DeviceModelWrapper>(DatabaseType.Configuration).Values
				.Where(x => !x.Capabilities.HasAnyFlag(DeviceModelCapabilities.Attached | DeviceModelCapabilities.OEM)).ToList())
			{
				Models.Add(new CategorizedDeviceModel(dm, CategorizedDeviceModel.Categories.None));
			}

			// The list is sorted by descending Priority, so this is the highest-priority
			// autodetected model, or 0 when there is none.
			DeviceModelWrapper firstDeviceModel = suggestedDeviceModels.FirstOrDefault();
			ModelId = firstDeviceModel?.Id ?? 0;

			List<Device> dupes = null;
			// IsNetworkDevice and IsAttachedDevice read ConfigFlags, which the ModelId setter
			// fills in, so these checks must run after ModelId is assigned.
			if (IsNetworkDevice)
			{
				// Existing devices sharing the host or the hardware id are candidates; an exact
				// duplicate has the same host plus either the same hardware id or this server as
				// parent. For example, an existing device with the same hardware id at another
				// host is only suspicious.
				List<Device> hostMatch = parentViewModel.Devices.Where(x => x.Host == Host || x.HardwareId == HardwareId).ToList();
				dupes = hostMatch.Where(x => (x.Host == Host && (x.HardwareId == HardwareId || x.ParentId == _server.Id))).ToList();
				SuspeciousMatch = hostMatch.Except(dupes).ToList();
			}

			if (IsAttachedDevice)
			{
				// Attached devices are matched by hardware id alone; only those already parented
				// to this server count as duplicates.
				List<Device> hardwareIdMatch = parentViewModel.Devices.Where(
					x => x.HardwareId == HardwareId).ToList();
				dupes = hardwareIdMatch.Where(x => x.HardwareId == HardwareId && x.ParentId == _server.Id).ToList();
				SuspeciousMatch = hardwareIdMatch.Except(dupes).ToList();
			}

			IsDuplicate = dupes != null && dupes.Any();
			IsSuspicious = SuspeciousMatch != null && SuspeciousMatch.Any();

			IsSelected = ModelId != 0 && !IsDuplicate && !IsSuspicious;
		}

		#endregion

		public bool IsDuplicate { get; private set; }

		public bool IsSuspicious { get; private set; }

		private List<Device> SuspeciousMatch { get; set; }

		public DeviceAutoDiscoveryViewModel ParentViewModel { get; private set; }

		public string ModelDisplayTitle
		{
			get
			{
				return _deviceModel == null
					? Properties.Resources.DevicesTableViewModel_Device_Unknown
					: _deviceModel.GetDisplayTitle();
			}
		}

		public int ModelId
		{
			get { return Device.ModelId; }
			set
			{
				// The rest runs only when SetProperty reports that the value changed.
				if (SetProperty(() => Device.ModelId, x => Device.ModelId = x, value))
				{
					if (Device.ModelId != 0)
					{
						IReadOnlyDictionary<int, DeviceModelWrapper> cache = Globals.CurrentSession.DataReader.GetCache<DeviceModelWrapper>(DatabaseType.Configuration);
						// Assumes the id exists in the configuration cache; ids come from the
						// Models list, which is built from the same cache.
						_deviceModel = cache[Device.ModelId];

						// Null when the chosen model's driver is not among the discovered ones,
						// for example a model picked from the Vendors or Other list; the template
						// channels below are then used.
						FoundModel = NetworkDevicesSearchDevice.Models.FirstOrDefault(x => x.Driver == _deviceModel.DriverData);
						Device.ConfigFlags = _deviceModel.Capabilities;
						// The default title is recomposed for the new model unless the user has
						// typed their own.
						if (!_isTitleUpdated)
						{
							Device.Title = ComposeDeviceTitle(_deviceModel);
						}

						var channels = new List<DeviceChannel>();

						// Try to read data from DiscoveredDevice
						if (FoundModel != null)
						{
							// Only the first discovered credential and port are taken; with none,
							// user and password become empty and the port becomes 0.
							var cred = FoundModel.Credentials.FirstOrDefault();
							Username = cred != null ? cred.User : "";
							Password = cred != null ? cred.Password : "";

							Port = FoundModel.Ports.FirstOrDefault();
							if (FoundModel.Channels.Count > 0)
								foreach (NetworkDevicesSearchDeviceChannel dc in FoundModel.Channels.OrderBy(x => x.Index))
								{
									// Channel titles use a 1-based number, and the last argument
									// tells the title composer whether the device has more than
									// one channel.
									var channel = new DeviceChannel
									{
										Id = Globals.CurrentSession.IdGenerator.GetNextId(),
										Title = _deviceModel.Title.ComposeDeviceChannelTitle(Device.Title, dc.Index + 1,
											FoundModel.Channels.Count > 1),
										Index = dc.Index,
										IndexData = dc.IndexData,
										ParentId = Device.Id,
										SourceGuid = Guid.NewGuid(),
										RecordingGroupId = SystemId.RecordingConfigContinuousRecording,
									};
									channels.Add(channel);
								}
						}

						// Propose template channels, if device doesn't support autodicovery or conatained no data about it.
						if (channels.Count == 0)
							for (int i = 0; i < _deviceModel.ChannelCount; i++)
							{
								// Fallback: one channel per ChannelCount of the model with empty
								// IndexData; a model with ChannelCount 0 yields no channels.
								var channel = new DeviceChannel
								{
									Id = Globals.CurrentSession.IdGenerator.GetNextId(),
									Title = _deviceModel.Title.ComposeDeviceChannelTitle(Device.Title, i + 1,
										_deviceModel.ChannelCount > 1),
									Index = i,
									IndexData = string.Empty,
									ParentId = Device.Id,
									SourceGuid = Guid.NewGuid(),
									RecordingGroupId = SystemId.RecordingConfigContinuousRecording,
								};
								channels.Add(channel);
							}

						// Each model change replaces all channel rows, with new ids and GUIDs,
						// discarding earlier channel selections.
						Channels.Clear();
						foreach (DeviceChannel deviceChannel in channels)
						{
							Channels.Add(new ChannelsGridItem(this, deviceChannel));
						}
					}
					else
					{
						Device.ConfigFlags = DeviceModelCapabilities.None;
						_deviceModel = null;
						Channels.Clear();
						if (!_isTitleUpdated)
						{
							// Goes through the DeviceTitle setter, which with no model composes
							// the unknown-device title.
							DeviceTitle = ComposeDeviceTitle(_deviceModel);
						}
					}
				}
			}
		}

		public NetworkDevicesSearchDevice NetworkDevicesSearchDevice { get; private set; }

		public ImageType ImageType { get; private set; }

		public string Host
		{
			get { return Device.Host; }
			[UsedImplicitly]
			set { SetProperty(() => Device.Host, x => Device.Host = x, value); }
		}

		public int Port
		{
			get { return Device.Port; }
			[UsedImplicitly]
			set { SetProperty(() => Device.Port, x => Device.Port = x, value); }
		}

		public string Username
		{
			get { return Device.Username; }
			[UsedImplicitly]
			set { SetProperty(() => Device.Username, x => Device.Username = x, value); }
		}

		public string Password
		{
			get { return Device.Password; }
			[UsedImplicitly]
			set { SetProperty(() => Device.Password, x => Device.Password = x, value); }
		}

		public bool IsSelected
		{
			get { return _isSelected; }
			[UsedImplicitly]
			set { PropertyChangedNotifier.SetField(ref _isSelected, value); }
		}

		public string ServerName
		{
			get { return Server != null ? Server.Title : Garvanex.Shell.Properties.Resources.None; }
		}

		public int ServerId
		{
			get { return Device.ParentId; }
			set
			{
				// A change reloads Server from the cache (0 clears it) and notifies Server and
				// ServerName, which are derived from it.
				if (Device.ParentId != value)
				{
					Device.ParentId = value;
					Server = value != 0
						? Globals.CurrentSession.DataReader.GetCachedItem<Server>(value, DatabaseType.Configuration)
						: null;
					OnPropertyChanged(nameof(Server));
					OnPropertyChanged(nameof(ServerName));
				}
			}
		}

		public Server Server { get; private set; }

		public NetworkDevicesSearchDeviceModel FoundModel { get; private set; }

		public int ChannelCount { get { return Channels.Count; } }

		/// <summary>
		/// Counted on every read, so it reflects the current channel selections.
		/// </summary>
		public int SelectedChannelsCount { get { return Channels.Count(x => x.IsSelected); } }

		public string HardwareId { get { return Device.HardwareId; } }

		public string DeviceTitle
		{
			get { return Device.Title; }
			[UsedImplicitly]
			set
			{
				// An empty string resets the title to the composed default; whitespace-only text
				// is kept and then fails validation.
				string defaultComposedTitle = ComposeDeviceTitle(_deviceModel);
				value = value == string.Empty ? defaultComposedTitle : value;

				if (SetProperty(() => Device.Title, x => Device.Title = x, value))
				{
					// Typing exactly the default title clears the flag, so later model changes
					// recompose the title again.
					_isTitleUpdated = value != defaultComposedTitle; //Override user input flag
					foreach (ChannelsGridItem w in Channels)
					{
						// Channel names follow the device title, numbered from 1 and marked as
						// multi-channel when there is more than one.
						w.ChannelName = _deviceModel.Title.ComposeDeviceChannelTitle(Device.Title, 
							w.DeviceChannel.Index + 1, Channels.Count > 1);
					}
					OnPropertyChanged("DeviceTitle");
				}
			}
		}

		public List<CategorizedDeviceModel> Models { get; private set; }

		public UiBindingList<ChannelsGridItem> Channels { get; private set; }

		public Device Device { get; private set; }

		public bool IsNetworkDevice { get { return Device.ConfigFlags.HasFlag(DeviceModelCapabilities.IsNetwork); } }
		public bool IsAttachedDevice { get { return Device.ConfigFlags.HasFlag(DeviceModelCapabilities.Attached); } }

		public override void GetPropertyError(string propertyName, ErrorInfo info)
		{
			// Per-cell check: the first error message wins as Critical; warnings are shown only
			// when there is no error, joined one per line.
			ValidationResult valid = FoundDevicesGridItemValidator.Validate(this, propertyName);
			if (!valid.IsValid)
			{
				info.ErrorText = valid.ValidationErrors[0].Message;
				info.ErrorType = ErrorType.Critical;
			}
			else
			{
				ValidationResult warning = FoundDevicesGridItemWarningValidator.Validate(this, propertyName);
				if (!warning.IsValid)
				{
					info.ErrorText = string.Join(Environment.NewLine, warning.ValidationErrors.Select(x => x.Message));
					info.ErrorType = ErrorType.Warning;
				}
			}
		}

		/// <summary>
		/// Row-level check: error and warning messages are joined together, and the type is
		/// Critical if any error rule fails, else Warning if any warning rule fails, else None.
		/// </summary>
		public override void GetError(ErrorInfo info)
		{
			ValidationResult validationResult = FoundDevicesGridItemValidator.Validate(this);
			string validationErrors = string.Join(Environment.NewLine,
				validationResult.ValidationErrors.Select(x => x.Message));

			ValidationResult warningValidationResult = FoundDevicesGridItemWarningValidator.Validate(this);
			string warningValidationErrors = string.Join(Environment.NewLine,
				warningValidationResult.ValidationErrors.Select(x => x.Message));

			info.ErrorText = string.Join(Environment.NewLine, new[]{ validationErrors, warningValidationErrors });

			if (!validationResult.IsValid)
			{
				info.ErrorType = ErrorType.Critical;
			}
			else
				if (!warningValidationResult.IsValid)
				{
					info.ErrorType = ErrorType.Warning;
				}
				else
				{
					info.ErrorType = ErrorType.None;
				}
		}

		#region Implementation

		private static readonly Validator<DeviceGridItem> FoundDevicesGridItemValidator;
		private static readonly Validator<DeviceGridItem> FoundDevicesGridItemWarningValidator;
		/// <summary>
		/// Server of the parent wizard, used to tell duplicates (already under this server) from
		/// suspicious matches.
		/// </summary>
		private readonly IResource _server;
		private readonly string _serverHost;
		private DeviceModelWrapper _deviceModel;
		private bool _isSelected;
		/// <summary>
		/// Set once the user enters a title differing from the composed default; it stops model
		/// changes from overwriting that title.
		/// </summary>
		private bool _isTitleUpdated;

		/// <summary>
		/// Rules are keyed to the grid column where the message appears; the channel and
		/// suspicious-match rules use ImageType as the column that carries them.
		/// </summary>
		static DeviceGridItem()
		{
			FoundDevicesGridItemValidator = new Validator<DeviceGridItem>();
			FoundDevicesGridItemValidator.AddRule(x => x.ModelDisplayTitle, x => x.ModelId != 0,
				x => Properties.Resources.DeviceGridItem_ModelField_Error, ValidationSeverity.Error);
			FoundDevicesGridItemValidator.AddRule(x => x.DeviceTitle, x => !String.IsNullOrWhiteSpace(x.DeviceTitle),
				x => Properties.Resources.DeviceGridItem_TitleField_Error, ValidationSeverity.Error);
			// The title must occur exactly once across persisted and local devices, a count that
			// includes this row's own Device.
			FoundDevicesGridItemValidator.AddRule(x => x.DeviceTitle,
				x => x.ParentViewModel.ResourceUniqueStringsManager.ValueCount<Device>(
					new EntitySet[] { x.ParentViewModel.PersistedSet, x.ParentViewModel.LocalSet }, "Title", x.DeviceTitle) == 1,
					x => Properties.Resources.DeviceGridItem_TitleField_Duplicated_Error, ValidationSeverity.Error);
			// Host rules apply only to network devices; attached devices may leave the host empty.
			FoundDevicesGridItemValidator.AddRule(x => x.Host,
				x => !x.IsNetworkDevice || !String.IsNullOrWhiteSpace(x.Host),
				x => Properties.Resources.DeviceGridItem_HostField_Empty_Error, ValidationSeverity.Error);
			FoundDevicesGridItemValidator.AddRule(x => x.Host,
				x => !x.IsNetworkDevice ||
					ValidationHelpers.IsValidHostName(x.Host) || ValidationHelpers.IsValidIpAddress(x.Host),
				x => Properties.Resources.DeviceGridItem_HostField_Invalid_Error, ValidationSeverity.Error);

			// A selected row needs at least one selected channel; an unselected row passes.
			FoundDevicesGridItemValidator.AddRule(x => x.ImageType, x => !x.IsSelected || x.Channels.Any(c => c.IsSelected),
				x => Properties.Resources.DeviceGridItem_CannelsCountField_Error, ValidationSeverity.Error);

			FoundDevicesGridItemWarningValidator = new Validator<DeviceGridItem>();
			// The warning text includes how many existing devices only partly match this row.
			FoundDevicesGridItemWarningValidator.AddRule(x => x.ImageType, x => !x.IsSuspicious,
				x => String.Format(Properties.Resources.DeviceGridItem_DeviceMatching_Error_Format, x.SuspeciousMatch.Count), ValidationSeverity.Error);
		}

		/// <summary>
		/// A model with no DataDictionary accepts every discovered model name.
		/// </summary>
		private static bool CheckDeviceModelFilter(NetworkDevicesSearchDeviceModel sm, DeviceModelWrapper mw)
		{
			return mw.DataDictionary == null ||
				DeviceModelFeature.CheckDeviceModelFilter(sm.ModelName, mw.DataDictionary);
		}

		/// <summary>
		/// All three branches use the same format: unknown model with host, model title with host,
		/// or for non-network devices the discovered description with the server host. The result
		/// is then made unique against local and persisted titles.
		/// </summary>
		private string ComposeDeviceTitle(DeviceModelWrapper deviceModel)
		{
			string model;
			if (deviceModel == null)
			{
				model = String.Format(Properties.Resources.DeviceGridItem_ComposeDeviceTitle_Network_Format,
				Properties.Resources.DevicesTableViewModel_Device_Unknown, Host);
			}
			else if (deviceModel.Capabilities.HasFlag(DeviceModelCapabilities.IsNetwork))
			{
				model = String.Format(Properties.Resources.DeviceGridItem_ComposeDeviceTitle_Network_Format, deviceModel.GetDisplayTitle(), Host);
			}
			else
			{
				model = String.Format(Properties.Resources.DeviceGridItem_ComposeDeviceTitle_Network_Format, NetworkDevicesSearchDevice.Description, _serverHost);
			}
			return ParentViewModel.ResourceUniqueStringsManager.GetUniqueValue<Device, String>(new EntitySet[] { ParentViewModel.LocalSet, ParentViewModel.PersistedSet },
				"Title", model, ParentViewModel.ResourceUniqueStringsManager.ResourceTitleUniquenssStrategy);
		}
		#endregion
	}
}
