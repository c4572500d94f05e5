/*
 * Hosts the buttons for one device channel and decides, through ChannelConfigurationViewModel,
 * which channel tools are offered and when they can run. Load stores the channel and calls
 * RecreateCommands, which creates the ONVIF imaging and PTZ commands for new-ONVIF models and
 * starts ConfigureOpenVcaCommands without awaiting it. That task builds the analytics command and
 * then fills _caps with the channel server's capability versions. The flags _isProcessing and
 * _isOpenVcaCommandBusy are shared by the CanExecute checks. Each Execute method raises
 * _isProcessing around its dialog, shows any error message, clears the flag and then calls
 * UpdateState.
 */
using System;
using System.Diagnostics;
using System.Threading;
using System.Windows.Forms;
using Garvanex.Controls.Helpers;
using Garvanex.Controls.UserControls;
using Csc.Data;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Csc.Infrastructure.Utililities;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Views.DetailViews.Channel.Dialogs;
using Garvanex.Shell.Views.TableViews;
using Csc.Views;

namespace Garvanex.Shell.Views.DetailViews.Channel
{
	public partial class ChannelConfigurationView : DetailView
	{
		public ChannelConfigurationView()
		{
			InitializeComponent();
			ViewModelBinding += OnViewModelBinding;
		}

		private void OnViewModelBinding(object sender, EventArgs e)
		{
			var model = (ChannelConfigurationViewModel)ViewModel;
			// Reading Handle creates the window handle if needed; the int value is passed to the
			// server calls that show the channel and analytics property windows.
			model.Handle = (int)Handle;

			// The button is hidden when the device model has OwnerChannelEnabled, which is when
			// IsNewConfig is true.
			ControlBindings.AddOneWayNotifyPropertyChangedBinding(_openProperties, x => x.Visible, model, x => x.IsNewConfig, x => !x);
			ControlBindings.AddCommandBinding(_openProperties, model.OpenChannelPropertiesCommand, BindingOptions.EnableCommand);
			// These three commands are assigned in Load and may be null, so they are bound by
			// property expression. The other two are created in the constructor and are passed
			// directly.
			ControlBindings.AddCommandBinding(_openVcaProperties, model, x => x.OpenVcaPropertiesCommand, BindingOptions.DisableSink, BindingOptions.EnableCommand);
			ControlBindings.AddCommandBinding(_openDeviceInBrowser, model.OpenDeviceInBrowserCommand, BindingOptions.EnableCommand);
			ControlBindings.AddCommandBinding(_showImagingProperties, model, x => x.ShowOnvifImagingSettingsCommand, BindingOptions.DisableSink, BindingOptions.EnableCommand);
			ControlBindings.AddCommandBinding(_ptzOnvif, model, x => x.OnvifPtzCommand, BindingOptions.DisableSink, BindingOptions.EnableCommand);
			ControlBindings.Register(new DxPropertyErrorManager(this) { DataSource = ViewModel });
		}
	}

	public class ChannelConfigurationViewModel : GarvanexPageViewModel, ICSObjectPageViewModel
	{
		/// <summary>
		/// While true, every CanExecute except the browser one returns false.
		/// </summary>
		private bool _isProcessing;
		/// <summary>
		/// While true, only the analytics command is blocked.
		/// </summary>
		private bool _isOpenVcaCommandBusy;
		private CentralServer.DeviceChannel _resource;
		/// <summary>
		/// Stays null until the capability query finishes, and also if it fails.
		/// </summary>
		private System.Collections.Generic.Dictionary<CentralServer.AdminSession.ServerCapability, int> _caps;

		public ChannelConfigurationViewModel()
		{
			OpenChannelPropertiesCommand = new HardCommand(ExecuteOpenChannelPropertiesCommand, CanExecuteOpenChannelPropertiesCommand);
			OpenDeviceInBrowserCommand = new HardCommand(ExecuteOpenInBrowserCommand, CanExecuteOpenInBrowserCommand);
		}

		/// <summary>
		/// Throws InvalidCastException if the parent is not a ChannelViewModel.
		/// </summary>
		public ChannelViewModel ChannelViewModel { get { return (ChannelViewModel)ParentViewModel; } }
		public int Handle { get; set; }

		[NotifyPropertyChanged(isNotifying: false)]
		public bool IsNewConfig { get { return ChannelViewModel.DeviceModel?.Capabilities.HasFlag(CentralServer.DeviceModelCapabilities.OwnerChannelEnabled) ?? false; } }

		[NotifyPropertyChanged(isNotifying: false)]
		public ICommand OpenChannelPropertiesCommand { get; private set; }

		[NotifyPropertyChanged(isNotifying: false)]
		public ICommand OpenDeviceInBrowserCommand { get; private set; }

		[NotifyPropertyChanged(isNotifying: false)]
		public ICommand OnvifPtzCommand { get; private set; }

		[NotifyPropertyChanged(isNotifying: false)]
		public ICommand OpenVcaPropertiesCommand { get; private set; }

		[NotifyPropertyChanged(isNotifying: false)]
		public ICommand ShowOnvifImagingSettingsCommand { get; private set; }

		/// <summary>
		/// _resource must be set before RecreateCommands, because the CanExecute checks and
		/// ConfigureOpenVcaCommands read its ServerId.
		/// </summary>
		public void Load(CentralServer.ICSObject resource, CentralServer.ObjectResult response)
		{
			_resource = (CentralServer.DeviceChannel)resource;
			Update();
			RecreateCommands(ParentViewModel.CancellationToken);
		}
		public void Save(CentralServer.ICSObject resource, UpdateRequest request)
		{
		}

		private bool CanExecuteOnvifPtzCommand()
		{
			return !_isProcessing && _resource.ServerId != 0
				&& (ChannelViewModel.DeviceModel?.IsNewOnvif() ?? false);
		}
		private bool CanExecuteOpenChannelPropertiesCommand()
		{
			return !_isProcessing && _resource.ServerId != 0 && _resource.ReplicationChannelId == 0;
		}
		/// <summary>
		/// Ignores _isProcessing. It needs a device with the Http flag, a non-blank host, and no
		/// ChannelVnc entry in the model's data dictionary.
		/// </summary>
		private bool CanExecuteOpenInBrowserCommand()
		{
			if (ChannelViewModel.Device == null)
				return false;
			if (!ChannelViewModel.Device.ConfigFlags.HasFlag(CentralServer.DeviceModelCapabilities.Http))
				return false;
			if (string.IsNullOrWhiteSpace(ChannelViewModel.Device.Host))
				return false;
			if (ChannelViewModel.DeviceModel?.DataDictionary?.ContainsKey(DeviceModelFeature.ChannelVnc) ?? false)
				return false;
			return true;
		}
		private bool CanExecuteOpenVcaPropertiesCommand()
		{
			// If _caps is null, the lifted comparison null > 0 is false. If Analytics is missing,
			// GetValueOrDefault yields 0, which is also false. A value of 2 passes.
			return !_isOpenVcaCommandBusy && !_isProcessing && _resource.ServerId != 0 && _resource.ReplicationChannelId == 0
				&& IsNewConfig
				&& _caps?.GetValueOrDefault(CentralServer.AdminSession.ServerCapability.Analytics) > 0;
		}
		private bool CanExecuteShowOnvifImagingSettingsCommand()
		{
			return !_isProcessing && _resource.ServerId != 0 && _resource.ReplicationChannelId == 0;
		}

		private async System.Threading.Tasks.Task ConfigureOpenVcaCommands(CancellationToken cancellationToken)
		{
			_isOpenVcaCommandBusy = true;
			// Cleared first so that a capability table from an earlier Load cannot enable the
			// command while the new query runs.
			_caps = null;
			try
			{
				OpenVcaPropertiesCommand = GetOpenVcaPropertiesCommand();
				if (OpenVcaPropertiesCommand != null)
				{
					// Called before the await so the new command is bound before capabilities
					// arrive.
					Update();
					try
					{
						_caps = await Helpers.ServerHelpers.ExecuteAsync(_resource.ServerId, s => s.GetServerCapabilityVersions(), cancellationToken);
					}
					catch
					{
						// failed to get capabilities
					}
				}
			}
			catch
			{
				// something went wrong
			}
			finally
			{
				// The finally block runs even when the command is null or the query failed, so the
				// busy flag never stays set.
				_isOpenVcaCommandBusy = false;
				Update();
			}
		}
		private async void ExecuteOnvifPtzCommand()
		{
			_isProcessing = true;
			try
			{
				PtzDialogView.ShowPtzProperties(_resource.CloneEx(), ParentViewModel.CancellationToken);
			}
			catch (Exception ex)
			{
				DialogUtils.ShowError(ex.Message);
			}
			finally
			{
				_isProcessing = false;
			}
			// Runs after the finally block, so the state is refreshed after an error too.
			UpdateState();
		}
		private void ExecuteOpenChannelPropertiesCommand()
		{
			_isProcessing = true;
			try
			{
				var r = ServerHelpers.Execute(_resource.ServerId, x => x.ShowChannelProperties(Handle, _resource.Title, _resource.Id));
			}
			catch (Exception ex)
			{
				DialogUtils.ShowError(ex.Message);
			}
			finally
			{
				_isProcessing = false;
			}
			UpdateState();
		}
		private void ExecuteOpenInBrowserCommand()
		{
			if (ChannelViewModel.Device == null)
				return;
			try
			{
				var addr = ChannelViewModel.Device.Host.Trim();
				var port = ChannelViewModel.Device.Port;
				var ub = new UriBuilder(ChannelViewModel.Device.Secure ? Uri.UriSchemeHttps : Uri.UriSchemeHttp, addr);
				if (port > 0)
					ub.Port = port;
				Process.Start(ub.ToString());
			}
			catch (Exception)
			{
			}
		}
		private void ExecuteOpenVcaPropertiesCommand()
		{
			_isProcessing = true;
			try
			{
				var r = ServerHelpers.Execute(_resource.ServerId, x => x.ShowChannelAnalyticsProperties(Handle, _resource.Title, _resource.Id));
			}
			catch (Exception ex)
			{
				DialogUtils.ShowError(ex.Message);
			}
			finally
			{
				_isProcessing = false;
			}
			UpdateState();
		}
		private void ExecuteShowOnvifImagingSettingsCommand()
		{
			_isProcessing = true;
			try
			{
				ImagingDialogView.ShowImagingProperties(_resource.CloneEx());
			}
			catch (Exception ex)
			{
				DialogUtils.ShowError(ex.Message);
			}
			finally
			{
				_isProcessing = false;
			}
			UpdateState();
		}
		private async System.Threading.Tasks.Task RecreateCommands(CancellationToken cancellationToken)
		{
			// The ?? operator binds tighter than ?:, so this reads as (IsNewOnvif ?? false) ?
			// command : null. A missing DeviceModel therefore yields null.
			ShowOnvifImagingSettingsCommand = ChannelViewModel.DeviceModel?.IsNewOnvif() ?? false
				? new HardCommand(ExecuteShowOnvifImagingSettingsCommand, CanExecuteShowOnvifImagingSettingsCommand) : null;
			OnvifPtzCommand = ChannelViewModel.DeviceModel?.IsNewOnvif() ?? false
				? new HardCommand(ExecuteOnvifPtzCommand, CanExecuteOnvifPtzCommand) : null;

			// The task is discarded, but ConfigureOpenVcaCommands catches its own exceptions.
			_ = ConfigureOpenVcaCommands(cancellationToken); 
			Update();
		}

		private ICommand GetOpenVcaPropertiesCommand()
		{
			try
			{
				// All four conditions must hold. The last one synchronously queries the current
				// session's capabilities, which is separate from the per-server _caps that
				// CanExecute checks later. Any exception leaves the command null.
				if (new FeatureRestriction(Feature.Analytics).CheckAccess()
					&& new FeatureRestriction(FeatureRestrictionType.All, false, Feature.CiwsNetLicense).CheckAccess()
					&& ChannelViewModel.DeviceModel?.IsManagedDevice() == true
					&& Globals.CurrentSession.Connection.GetCurrentSession().AdminSession.GetServerCapabilityVersions().TryGetValue(CentralServer.AdminSession.ServerCapability.Analytics, out var n)
					&& n > 0)
				{
					return new HardCommand(ExecuteOpenVcaPropertiesCommand, CanExecuteOpenVcaPropertiesCommand);
				}
			}
			catch
			{
			}
			return null;
		}
	}
}
