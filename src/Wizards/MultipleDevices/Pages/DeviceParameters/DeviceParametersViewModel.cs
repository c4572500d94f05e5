/*
 * A wizard page view model that edits connection parameters shared by the devices currently
 * selected in the parent's devices grid: name, model, server, host, port, secure flag, user name
 * and password. Each aggregated property reads its value from all selected items, and Apply saves
 * only the changed properties back to each item. When several devices share a valid IP host, an
 * increment option gives each device its own address, offset by its position in the selection. A
 * SimpleMonitor stops the host and increment-flag handlers from re-triggering each other. Refresh
 * re-reads everything after a selection change, Apply or Cancel.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using CentralServer;
using Csc.Data;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.AggregatedProperties;
using Csc.Infrastructure.Bindings.Commands;
using Csc.Infrastructure.Extensions;
using Csc.Infrastructure.Utililities;
using Csc.Infrastructure.Validation;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.Common;
using Garvanex.Shell.Views.Wizards.MultipleDevices.Grids;

namespace Garvanex.Shell.Views.Wizards.MultipleDevices.Pages.DeviceParameters
{
	/// <summary>
	/// The view model for device parameters setting
	/// </summary>
	public class DeviceParametersViewModel : MultipleDevicesPageViewModel
	{
		#region Fields
		/// <summary>
		/// Re-entrancy guard: while it is busy, the host and increment-flag change handlers return
		/// at once, so changes made inside a handler or inside Refresh do not cascade.
		/// </summary>
		private readonly SimpleMonitor _update = new SimpleMonitor();
		/// <summary>
		/// Step between consecutive device addresses when incrementing; starts at 1.
		/// </summary>
		private int _increment = 1;

		#endregion

		#region Constructors
		/// <summary>
		/// Creates a new device parameters view model
		/// </summary>
		public DeviceParametersViewModel(MultipleDeviceViewModel parentViewModel)
			: base()
		{
			this.ParentViewModel = parentViewModel;

			// Keeps Items in step with the grid selection for the whole lifetime of this page.
			parentViewModel.DevicesGridViewModel.SelectedItemsChanged += DevicesGridViewModel_SelectedItemsChanged;

			this.IsDefault = true;

			PasswordBlock = new PasswordBlockProperty();
			this.RegisterSubModel(() => PasswordBlock);

			this.Items = new List<DevicesGridItem>();
			this.ApplyCommand = new HardCommand(ExecuteApplyCommand, CanExecuteApplyCommand);
			this.CancelCommand = new HardCommand(ExecuteCancelCommand, CanExecuteCancelCommand);
			this.ChangeModelCommand = new HardCommand(ExecuteChangeModelCommand, CanExecuteChangeModelCommand);
			this.ChangeServerCommand = new HardCommand(ExecuteChangeServerCommand, CanExecuteChangeServerCommand);

			AggregatedProperties.Add(DeviceNameProperty =
				new SimpleAggregatedProperty<string>(PropertyWrapperFactory.CreatePropertyWrapper((DevicesGridItem x) => x.DeviceName), null)
				{
					DisplayName = Resources.DeviceParametersViewModel_DeviceName_DisplayName
				});

			AggregatedProperties.Add(ModelProperty = new ImageTextAggregatedProperty<int>(
				PropertyWrapperFactory.CreatePropertyWrapper((DevicesGridItem x) => x.ModelId),
				GetModelDisplayTitle,
				(Func<int, Image>)null)
			{ DisplayName = Resources.DeviceParametersViewModel_Model_DisplayName });

			AggregatedProperties.Add(ServerProperty = new ImageTextAggregatedProperty<int>(
				PropertyWrapperFactory.CreatePropertyWrapper((DevicesGridItem x) => x.ServerId),
				GetServerTitle)
			{ DisplayName = Resources.DeviceParametersViewModel_Server_DisplayName });

			AggregatedProperties.Add(HostProperty = new SimpleAggregatedProperty<string>(
				PropertyWrapperFactory.CreatePropertyWrapper((DevicesGridItem x) => x.Host), null)
			{ DisplayName = Resources.DeviceParametersViewModel_Host_DisplayName });

			AggregatedProperties.Add(PortProperty = new ConvertedAggregatedProperty(
				PropertyWrapperFactory.CreatePropertyWrapper((DevicesGridItem x) => x.Port),
				x => ConvertToInt(x))
			{ DisplayName = Resources.DeviceParametersViewModel_Port_DisplayName });

			AggregatedProperties.Add(SecureProperty = new SimpleAggregatedProperty<bool?>(
			PropertyWrapperFactory.CreatePropertyWrapper((DevicesGridItem x) => x.Secure))
			{ DisplayName = Resources.DeviceParametersViewModel_SecureConnection_DisplayName });

			AggregatedProperties.Add(UsernameProperty = new SimpleAggregatedProperty<string>(
				PropertyWrapperFactory.CreatePropertyWrapper((DevicesGridItem x) => x.Username), null)
			{ DisplayName = Resources.DeviceParametersViewModel_UserName_DisplayName });

			AggregatedProperties.Add(PasswordProperty = new DefaultAggregatedProperty<string>(
				PropertyWrapperFactory.CreatePropertyWrapper((DevicesGridItem x) => x.Password), null)
			{ DisplayName = Resources.DeviceParametersViewModel_Password_DisplayName });

			// Unlike the aggregated properties, this wraps the view model's own IsIncrement flag
			// rather than a device field, and Refresh reads it from this object.
			IsIncrementProperty = new SimpleProperty<bool>(
				PropertyWrapperFactory.CreatePropertyWrapper((DeviceParametersViewModel x) => x.IsIncrement, true), false);

			// The value getter yields the typed password, or an empty string for a null one, only
			// when a password is set, and null otherwise. The three HandlePropertyChanged calls
			// make validation re-run when the text, the set flag or the changed state moves.
			var validator = new DevicePasswordValidator(PasswordBlock.Password1, "Value",
			() => PasswordBlock.IsPasswordSet.ValueT ? (PasswordBlock.Password1.ValueT ?? "") : null)
			{ CyberSecuritySettings = Globals.CurrentCyberSecuritySettings };
			validator.HandlePropertyChanged(PasswordBlock.Password1, "Value");
			validator.HandlePropertyChanged(PasswordBlock.IsPasswordSet, "Value");
			validator.HandlePropertyChanged(PasswordBlock.Password1, "IsChanged");


			// The initial read happens before the change handlers below are attached, so loading
			// values does not fire them.
			Refresh();

			HostProperty.PropertyChanged += HostProperty_PropertyChanged;
			HostProperty.BeforeSave += HostProperty_BeforeSave;
			HostProperty.GetIsChangedCallback += HostPropertyOnGetIsChangedCallback;
			IsIncrementProperty.PropertyChanged += IsIncrementProperty_PropertyChanged;
			this.Updating += DeviceParametersViewModelUpdating;
		}


		#endregion

		#region Overrides

		/// <summary>
		/// Gets the devices selected
		/// </summary>
		public List<DevicesGridItem> Items { get; private set; }

		/// <summary>
		/// <see cref="ParentViewModel"/>
		/// </summary>
		public MultipleDeviceViewModel ParentViewModel { get; }

		/// <summary>
		/// <see cref="PageViewModel.MultipleDeviceGridViewType"/>
		/// </summary>
		public override MultipleDeviceGridViewType MultipleDeviceGridViewType
		{
			// This page works on the device grid, not the channel grid.
			get { return MultipleDeviceGridViewType.Device; }
		}

		#endregion

		#region Other Event Handlers

		private void DevicesGridViewModel_SelectedItemsChanged(object sender, EventArgs e)
		{
			// The same selection is still copied into Items, but Refresh runs only when the set of
			// devices differs. Re-selecting the same devices therefore keeps unsaved edits, while
			// Update runs in both cases.
			var selectedItems = ParentViewModel.DevicesGridViewModel.GetSelectedItems().ToList();
			var isSameSelection = CollectionHelpers.ContainSameElements<DevicesGridItem>(selectedItems, Items);
			Items.Clear();
			Items.AddRange(selectedItems);
			OnPropertyChanged("Items");
			if (!isSameSelection)
				Refresh();
			Update();
		}

		private void DeviceParametersViewModelUpdating(object sender, EventArgs e)
		{
			RefreshIpSection();
			// The password goes into PasswordProperty only while the block says a password is set;
			// otherwise it is cleared to null.
			PasswordProperty.Value = PasswordBlock.IsPasswordSet.ValueT ? PasswordBlock.Password1.ValueT : null;
		}

		private void HostProperty_BeforeSave(object sender, PropertyBeforeSaveEventArgs e)
		{
			if (IsIncrementApplicable && IsIncrementProperty.Value)
			{
				var ip = e.Value as string;
				if (ip == null)
					return;

				IPAddress address;
				if (IPAddress.TryParse(ip, out address))
				{
					var offset = Items.IndexOf((DevicesGridItem)e.Object);
					e.Value = address.Increment(offset * Increment).ToString();
				}
			}
		}

		private void HostProperty_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
		{
			if (_update.IsBusy)
				return;

			using (_update.Use())
			{
				// Editing the host turns incrementing on exactly when it applies. The guard stops
				// IsIncrementProperty_PropertyChanged from writing the host back.
				IsIncrementProperty.Value = IsIncrementApplicable;
				Update();
			}
		}

		private void HostPropertyOnGetIsChangedCallback(object sender, PropertyGetIsChangedEventArgs args)
		{
			// While incrementing, every device receives a different address even if the base host
			// was not edited, so Host must count as changed for Apply to save it.
			if (IsIncrementApplicable && IsIncrementProperty.Value)
			{
				args.IsChanged = true;
			}
		}

		private void IsIncrementProperty_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
		{
			if (_update.IsBusy)
				return;

			using (_update.Use())
			{
				// The host is reassigned to its own value under the guard so that
				// HostProperty_PropertyChanged returns early and does not overwrite the flag the
				// user just toggled.
				HostProperty.Value = HostProperty.Value;
				Update();
			}
		}

		private void Refresh()
		{
			// All reads happen under the guard so that loading values does not trigger the change
			// handlers. Update runs after the guard is released.
			using (_update.Use())
			{
				// Refresh IP section
				this.IsIncrement = false;
				// Incrementing is switched off on every refresh, so it must be re-enabled after
				// each selection change or save.
				IsIncrementProperty.Read(this);

				// Read properties
				foreach (var property in AggregatedProperties)
					property.Read(Items);
				PasswordBlock.Reset(false);
			}
			Update();
		}

		private void RefreshIpSection()
		{
			// Refresh the range and ip of the ip section
			if (!IsIncrementApplicable)
			{
				// The description falls back to the raw host text when incrementing does not apply
				// or the host does not parse.
				this.IncrementDescription = String.Format(Resources.IpsViewModel_RefreshIpSection_ToDescription_Format, HostProperty.Value);
				return;
			}

			IPAddress ip;
			if (IPAddress.TryParse(HostProperty.Value, out ip))
			{
				// In case that the selection contains more than one ip, and is a valid ipv4
				var ipLast = ip.Increment(Increment*(Items.Count - 1));
				this.IncrementDescription = String.Format(Resources.IpsViewModel_RefreshIpSection_ToDescription_Format, ipLast);
			}
			else
			{
				this.IncrementDescription = String.Format(Resources.IpsViewModel_RefreshIpSection_ToDescription_Format, HostProperty.Value);
			}
		}

		#endregion

		#region Other Members for Ips

        public SimpleAggregatedProperty<bool?> SecureProperty { get; }

        public ConvertedAggregatedProperty PortProperty { get; }

        public SimpleAggregatedProperty<string> UsernameProperty { get; }

        public DefaultAggregatedProperty<string> PasswordProperty { get; }

		public SimpleAggregatedProperty<string> DeviceNameProperty { get; }

		public ImageTextAggregatedProperty<int> ModelProperty { get; }

		public ImageTextAggregatedProperty<int> ServerProperty { get; }

		public SimpleAggregatedProperty<string> HostProperty { get; }

		public SimpleProperty<bool> IsIncrementProperty { get; }

		[NotifyPropertyChanged(false)]
		public bool IsIncrementApplicable
		{
			// True only with more than one selected device and a non-null host that is a valid IP
			// address.
			get { return IsMultiple && HostProperty.Value != null && HostProperty.Value.IsValidIpAddress(); }
		}

		public int Increment
		{
			get { return _increment; }
			set { SetProperty2(ref _increment, value, "Increment"); }
		}

		private bool IsIncrement { get; set; }

		[NotifyPropertyChanged(false)]
		public string IncrementDescription { get; private set; }

		public ICommand ChangeModelCommand { get; }

		public ICommand ChangeServerCommand { get; }

		[NotifyPropertyChanged(false)]
		public bool IsMultiple
		{
			get { return Items.Count > 1; }
		}

		public ICommand ApplyCommand { get; }

		private void ExecuteApplyCommand()
		{
			if (Items.Count > 1)
			{
				// For several devices, the user confirms a dialog listing the display names of the
				// changed properties; any result other than OK aborts without saving.
				var title = string.Format(Resources.DeviceParametersViewModel_Apply_Message_Format, Items.Count);
				var confirmation = AggregatedProperties.Where(x => x.IsChanged).Select(x => x.DisplayName);
				if (Utils.ShowMultipleEditConfirmationDialog(title, confirmation, "{7AE98A31-E56C-42D3-9A4C-22C4C09AC862}") != DialogResult.OK)
					return;
			}

			// Get the selected rows
			using (ParentViewModel.DevicesGridViewModel.Items.SuspendListChangedEvents())
			using (ParentViewModel.ChannelsGridViewModel.Items.SuspendListChangedEvents())
			using (ParentViewModel.Devices.SuspendListChangedEvents())
			using (ParentViewModel.Channels.SuspendListChangedEvents())
			{
				foreach (var row in Items)
				{
					foreach (var property in AggregatedProperties.Where(x => x.IsChanged))
					{
						// For Host, HostProperty_BeforeSave adjusts the value per row before it is
						// stored.
						property.Save(row);
					}
				}
			}
			// Re-reading from the saved items clears the changed state, which disables Apply
			// again.
			Refresh();
		}

		public ICommand CancelCommand { get; }

		private void ExecuteCancelCommand()
		{
			Refresh();
		}

		private bool CanExecuteApplyCommand()
		{
			// If some value hace changed and there are device selected, then the button will be enabled
			return AggregatedProperties.Any(x => x.IsChanged) || IsIncrementProperty.IsChanged
				? Items.Any()
				: false;
		}

		private bool CanExecuteCancelCommand()
		{
			return true;
		}

		private void ExecuteChangeModelCommand()
		{
			var model = new DeviceModelWrapper(ModelProperty.Value);
			// The picker offers only models with none of the Channel, Condition or CentralServer
			// capabilities. On success the port is reset to the chosen model's default.
			if (Utils.SelectDeviceModel(x => !x.Capabilities.HasAnyFlag(DeviceModelCapabilities.Channel | DeviceModelCapabilities.Condition | DeviceModelCapabilities.CentralServer), ref model, true))
			{
				ModelProperty.Value = model.Id;
				PortProperty.Value = model.GetDefaultPort();
			}
		}

		private void ExecuteChangeServerCommand()
		{
			// A stub Server carrying the current id pre-selects it in the picker; the value is
			// updated only when the picker returns true.
			var server = new Server() {Id = ServerProperty.Value };
			IResource resource = server;
			if (Utils.SelectServerForDevice(ref resource, true, false) == true)
				ServerProperty.Value = resource.Id;
		}

		private bool CanExecuteChangeModelCommand()
		{
			return Items.Count > 0;
		}

		private bool CanExecuteChangeServerCommand()
		{
			return Items.Count > 0;
		}

        /// <summary>
        /// Gets and sets the instance of <see cref="PasswordBlockProperty"/>.
        /// </summary>
        public PasswordBlockProperty PasswordBlock { get; private set; }

		private static string GetModelDisplayTitle(int modelId)
		{
			// A model id of 0 means no model; any other id is looked up in the configuration
			// cache.
			if (modelId == 0)
				return Resources.None;
			else
			{
				var model = Globals.CurrentSession.DataReader.GetCache<DeviceModelWrapper>(DatabaseType.Configuration)[modelId];
				return model.GetDisplayTitle();
			}
		}

		private static string GetServerTitle(int serverId)
		{
			var resource = Globals.CurrentSession.DataReader.GetCachedItem<Resource>(serverId);
			return resource.GetDisplayTitle(serverId);
		}

		private static int ConvertToInt(object value)
		{
			int i;
			// Null or non-numeric values become 0; for example "8080" gives 8080 and "abc" gives
			// 0.
			return (value != null && int.TryParse(value.ToString(), out i)) ? i : 0;
		}

		#endregion

	}
}
