/*
 * Edits the shared connection parameters of every device selected in the parent devices grid:
 * name, model, server, host, port, username and password. Selection changes copy the selected
 * items into Items and, when the set differs, Refresh reads each aggregated property from them.
 * Apply writes every changed aggregated property onto each item and then re-reads. With several
 * devices and a host that is an IP address, an increment option gives each device the host address
 * offset by its position times Increment, applied in the host property's BeforeSave handler. The
 * _update monitor keeps the host and increment handlers from re-entering each other and from
 * running during Refresh.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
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
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.Common;
using Garvanex.Shell.Views.Wizards.CopyDevices.Grids;
using Csc.Infrastructure.Validation;

namespace Garvanex.Shell.Views.Wizards.CopyDevices.Pages.DeviceParameters
{
    public class DeviceParametersViewModel : MultipleDevicesPageViewModel
    {
        #region Fields

        /// <summary>
        /// Held while Refresh reads values and while the host and increment handlers run; both
        /// handlers return early while it is busy, so one handler writing the other property does
        /// not trigger it back.
        /// </summary>
        private readonly SimpleMonitor _update = new SimpleMonitor();
        private int _increment = 1;

        #endregion

        #region Constructors

        public DeviceParametersViewModel(CopyMultipleDeviceViewModel parentViewModel)
        {
            ParentViewModel = parentViewModel;
            // Keeps Items in step with the grid selection for the life of the page.
            parentViewModel.DevicesGridViewModel.SelectedItemsChanged += DevicesGridViewModel_SelectedItemsChanged;
            IsDefault = true;
            PasswordBlock = new PasswordBlockProperty();
            RegisterSubModel(() => PasswordBlock);
            Items = new List<DevicesGridItem>();
            ApplyCommand = new HardCommand(ExecuteApplyCommand, CanExecuteApplyCommand);
            CancelCommand = new HardCommand(ExecuteCancelCommand, CanExecuteCancelCommand);
            ChangeModelCommand = new HardCommand(ExecuteChangeModelCommand, CanExecuteChangeModelCommand);
            ChangeServerCommand = new HardCommand(ExecuteChangeServerCommand, CanExecuteChangeServerCommand);
            // Each aggregated property wraps one DevicesGridItem member: Read(Items) fills it from
            // the selected items, and Save(item) writes it back. ExecuteApplyCommand saves only
            // those whose IsChanged is true.
            AggregatedProperties.Add(
                DeviceNameProperty = new SimpleAggregatedProperty<string>(
                    PropertyWrapperFactory.CreatePropertyWrapper<DevicesGridItem, string>(x => x.DeviceName), null)
                    {DisplayName = Resources.DeviceParametersViewModel_DeviceName_DisplayName});

            AggregatedProperties.Add(
                ModelProperty =
                    new ImageTextAggregatedProperty<int>(
                        PropertyWrapperFactory.CreatePropertyWrapper<DevicesGridItem, int>(x => x.ModelId),
                        GetModelDisplayTitle)
                    {DisplayName = Resources.DeviceParametersViewModel_Model_DisplayName});

            AggregatedProperties.Add(
                ServerProperty =
                    new ImageTextAggregatedProperty<int>(
                        PropertyWrapperFactory.CreatePropertyWrapper<DevicesGridItem, int>(x => x.ServerId),
                        GetServerTitle)
                    {DisplayName = Resources.DeviceParametersViewModel_Server_DisplayName});

            AggregatedProperties.Add(
                HostProperty = new SimpleAggregatedProperty<string>(
                    PropertyWrapperFactory.CreatePropertyWrapper<DevicesGridItem, string>(x => x.Host), null)
                    {DisplayName = Resources.DeviceParametersViewModel_Host_DisplayName});

            // Port input passes through ConvertToInt, so text that is not a number is stored as
            // port 0.
            AggregatedProperties.Add(
                PortProperty = new ConvertedAggregatedProperty(
                    PropertyWrapperFactory.CreatePropertyWrapper<DevicesGridItem, int>(x => x.Port),
                    x => ConvertToInt(x))
                    {DisplayName = Resources.DeviceParametersViewModel_Port_DisplayName});

            AggregatedProperties.Add(
                UsernameProperty = new SimpleAggregatedProperty<string>(
                    PropertyWrapperFactory.CreatePropertyWrapper<DevicesGridItem, string>(x => x.Username), null)
                    {DisplayName = Resources.DeviceParametersViewModel_UserName_DisplayName});

            AggregatedProperties.Add(
               PasswordProperty = new DefaultAggregatedProperty<string>(
                   PropertyWrapperFactory.CreatePropertyWrapper<DevicesGridItem, string>(x => x.Password), null)
                   { DisplayName = Resources.DeviceParametersViewModel_Password_DisplayName });

            // Wraps this view model's private IsIncrement rather than a grid item member, so it is
            // read with Read(this) and is never saved to devices.
            IsIncrementProperty = new SimpleProperty<bool>(PropertyWrapperFactory.CreatePropertyWrapper<DeviceParametersViewModel, bool>(x => x.IsIncrement, true), false);

            // The value delegate returns null when no password is set, so the password is checked
            // against the current cyber security settings only when IsPasswordSet is true; a set
            // but blank password is passed as an empty string.
            var validator = new DevicePasswordValidator(PasswordBlock.Password1, this.GetPropertyName(() => PasswordBlock.Password1.Value), () => PasswordBlock.IsPasswordSet.ValueT ? PasswordBlock.Password1.ValueT ?? "" : null) { CyberSecuritySettings = Globals.CurrentCyberSecuritySettings };

            // Re-validates when the password text, the is-set flag or the password's changed state
            // changes.
            validator.HandlePropertyChanged(PasswordBlock.Password1, this.GetPropertyName(() => PasswordBlock.Password1.Value));
            validator.HandlePropertyChanged(PasswordBlock.IsPasswordSet, this.GetPropertyName(() => PasswordBlock.IsPasswordSet.Value));
            validator.HandlePropertyChanged(PasswordBlock.Password1, this.GetPropertyName(() => PasswordBlock.Password1.IsChanged));
            // Runs before the host and increment handlers are attached, so the initial read does
            // not reach them.
            Refresh();
            HostProperty.PropertyChanged += HostProperty_PropertyChanged;
            HostProperty.BeforeSave += HostProperty_BeforeSave;
            HostProperty.GetIsChangedCallback += HostPropertyOnGetIsChangedCallback;
            IsIncrementProperty.PropertyChanged += IsIncrementProperty_PropertyChanged;

            // Before each update, the increment description is recomputed and the password block's
            // value is copied into PasswordProperty.
            Updating += DeviceParametersViewModelUpdating;
        }

        #endregion

        #region Properties

        public List<DevicesGridItem> Items { get; private set; }

        public ICommand ChangeModelCommand { get; }
        public ICommand ChangeServerCommand { get; }
        public ICommand ApplyCommand { get; }
        public ICommand CancelCommand { get; }

        public CopyMultipleDeviceViewModel ParentViewModel { get; }

        public SimpleAggregatedProperty<string> DeviceNameProperty { get; }
        public ImageTextAggregatedProperty<int> ModelProperty { get; }
        public ImageTextAggregatedProperty<int> ServerProperty { get; }
        public SimpleAggregatedProperty<string> HostProperty { get; }
        public ConvertedAggregatedProperty PortProperty { get; }
        public SimpleAggregatedProperty<string> UsernameProperty { get; }
        public DefaultAggregatedProperty<string> PasswordProperty { get; }
        public SimpleProperty<bool> IsIncrementProperty { get; }

        [NotifyPropertyChanged(false)]
        public bool IsIncrementApplicable
        {
            get
            {
                // True only for two or more devices and a host that passes the IP address check; a
                // host name or an empty host disables incrementing.
                return IsMultiple && HostProperty.Value != null && ValidationHelpers.IsValidIpAddress(HostProperty.Value);
            }
        }

        public int Increment
        {
            get { return _increment; }
            set { SetProperty2(ref _increment, value, nameof(Increment)); }
        }

        private bool IsIncrement { get; set; }

        [NotifyPropertyChanged(false)]
        public string IncrementDescription { get; private set; }

        [NotifyPropertyChanged(false)]
        public bool IsMultiple
        {
            get { return Items.Count > 1; }
        }

        public override MultipleDeviceGridViewType MultipleDeviceGridViewType
        {
            get
            {
                return MultipleDeviceGridViewType.Device;
            }
        }

        public PasswordBlockProperty PasswordBlock { get; private set; }

        #endregion

        #region Methods

        #region Commands

        private bool CanExecuteApplyCommand()
        {
            // Apply needs at least one selected device and a pending change in an aggregated
            // property or in the increment flag.
            return (AggregatedProperties.Any(x => x.IsChanged) || IsIncrementProperty.IsChanged)
                && Items.Any();
        }

        private bool CanExecuteCancelCommand()
        {
            return true;
        }

        private bool CanExecuteChangeModelCommand()
        {
            return Items.Count > 0;
        }

        private bool CanExecuteChangeServerCommand()
        {
            return false;
        }

        #endregion

        /// <summary>Converts the value to int, return 0 if convertion is not possible.</summary>
        /// <param name="value">Value to convert.</param>
        /// <returns>Converted value or 0.</returns>
        private static int ConvertToInt(object value)
        {
            int number;
            return (value != null && int.TryParse(value.ToString(), out number)) ? number : 0;
        }

        private void DeviceParametersViewModelUpdating(object sender, EventArgs e)
        {
            RefreshIpSection();

            // PasswordProperty receives the first password only when the block marks it as set;
            // otherwise it becomes null.
            PasswordProperty.Value = PasswordBlock.IsPasswordSet.ValueT ? PasswordBlock.Password1.ValueT : null;
        }

        private void DevicesGridViewModel_SelectedItemsChanged(object sender, EventArgs e)
        {
            var devicesGridItems = ParentViewModel.DevicesGridViewModel.GetSelectedItems().ToList();
            // Compared before Items is overwritten, because the check is between the new selection
            // and the old contents.
            var equals = CollectionHelpers.ContainSameElements(devicesGridItems, Items);

            // The existing list is refilled rather than replaced, so holders of the Items
            // reference see the new selection.
            Items.Clear();
            Items.AddRange(devicesGridItems);
            OnPropertyChanged("Items");

            // Re-selecting the same devices keeps pending edits; only a different set re-reads the
            // values. Update runs in both cases.
            if (!equals)
            {
                Refresh();
            }
            Update();
        }

        private void ExecuteApplyCommand()
        {
            // A multi-device edit asks for confirmation and lists the display names of the changed
            // properties; any result other than OK returns before anything is saved.
            if (Items.Count > 1)
            {
                var message = string.Format(Resources.DeviceParametersViewModel_Apply_Message_Format, Items.Count);
                var names = AggregatedProperties.Where(x => x.IsChanged).Select(x => x.DisplayName);
                if (Utils.ShowMultipleEditConfirmationDialog(message, names, "{7AE98A31-E56C-42D3-9A4C-22C4C09AC862}") != DialogResult.OK)
                {
                    return;
                }
            }
            // List-changed events on both grids are suspended while the values are written.
            using (ParentViewModel.DevicesGridViewModel.Items.SuspendListChangedEvents(true))
            // ReSharper disable once AccessToDisposedClosure
            using (ParentViewModel.ChannelsGridViewModel.Items.SuspendListChangedEvents(true))
            {
                foreach (var item in Items)
                {
                    // Items are saved one at a time, so HostProperty_BeforeSave receives each item
                    // and uses its position in Items as the offset index.
                    foreach (var prop in AggregatedProperties.Where(x => x.IsChanged))
                    {
                        prop.Save(item);
                    }
                }
                // The Device entity map's indices are rebuilt once, after all items have been
                // written.
                ParentViewModel.LocalSet.GetEntityMap<Device>().RecreateIndices();
            }
            // Re-reads the saved values from the items, which resets the changed state of the
            // properties.
            Refresh();
        }

        private void ExecuteCancelCommand()
        {
            Refresh();
        }

        private void ExecuteChangeModelCommand()
        {
            var model = new DeviceModelWrapper(ModelProperty.Value);
            // The picker leaves out models with the DiskRecording capability; ModelProperty
            // changes only when the selection is confirmed.
            if (Utils.SelectDeviceModel(
                    x => !x.Capabilities.HasAnyFlag(DeviceModelCapabilities.DiskRecording),
                    ref model, true))
            {
                ModelProperty.Value = model.Id;
            }
        }

        private void ExecuteChangeServerCommand()
        {
            IResource server = new Server {Id = ServerProperty.Value};
            if (Utils.SelectServerForDevice(ref server, true, false))
            {
                ServerProperty.Value = server.Id;
            }
        }

        private static string GetModelDisplayTitle(int modelId)
        {
            // Model id 0 shows the None text; any other id is looked up in the local cache.
            return modelId == 0
                       ? Resources.None
                       : CsObjectHelpers.GetDisplayTitle(
                           Globals.CurrentSession.DataReader.GetCache<DeviceModelWrapper>(
                               DatabaseType.LocalCache)[modelId]);
        }

        private static string GetServerTitle(int serverId)
        {
            return Globals.CurrentSession.DataReader.GetCachedItem<Resource>(serverId, DatabaseType.LocalCache)
                .GetDisplayTitle(serverId);
        }

        private void HostProperty_BeforeSave(object sender, PropertyBeforeSaveEventArgs e)
        {
            if (IsIncrementApplicable && IsIncrementProperty.Value)
            {
                // Values that are not strings, or strings that do not parse as an IP address, are
                // saved unchanged.
                if (!(e.Value is string)) return;
                IPAddress address;
                if (IPAddress.TryParse((string)e.Value, out address))
                {
                    var multipleDeviceGridItem = (DevicesGridItem) e.Object;
                    var index = Items.IndexOf(multipleDeviceGridItem);
                    e.Value = address.Increment(index*Increment).ToString();
                }
            }
        }

        private void HostProperty_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Ignores changes raised while Refresh or the increment handler holds the monitor.
            if (_update.IsBusy) return;
            using (_update.Use())
            {
                // An enabled increment is switched off once the host stops being an IP address or
                // only one device remains; a disabled one is left alone.
                if (IsIncrementProperty.Value) IsIncrementProperty.Value = IsIncrementApplicable;
                Update();
            }
        }

        private void HostPropertyOnGetIsChangedCallback(object sender, PropertyGetIsChangedEventArgs args)
        {
            // While incrementing applies, the host counts as changed even if its text is
            // unchanged, because each device will receive a different address.
            if (IsIncrementApplicable && IsIncrementProperty.Value) args.IsChanged = true;
        }

        private void IsIncrementProperty_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (_update.IsBusy) return;
            // The host reassignment below raises a host change that HostProperty_PropertyChanged
            // ignores because the monitor is held.
            using (_update.Use())
            {
                HostProperty.Value = HostProperty.Value; //force update host field - applies increment property if it is changed
                Update();
            }
        }

        private void Refresh()
        {
            using (_update.Use())
            {
                // The flag is cleared before it is read back, so the increment option starts off
                // after every refresh.
                IsIncrement = false;
                IsIncrementProperty.Read(this);
                foreach (var property in AggregatedProperties)
                {
                    property.Read(Items);
                }
                PasswordBlock.Reset(false);
            }
            // Update runs after the monitor is released, once all properties hold their new
            // values.
            Update();
        }

        private void RefreshIpSection()
        {
            // Without incrementing, the description shows the host as entered.
            if (!IsIncrementApplicable)
            {
                IncrementDescription =
                    string.Format(
                        Resources.IpsViewModel_RefreshIpSection_ToDescription_Format, HostProperty.Value);
            }
            else
            {
                IPAddress address;
                if (IPAddress.TryParse(HostProperty.Value, out address))
                {
                    var newAddress = address.Increment(Increment*(Items.Count - 1));
                    IncrementDescription =
                        string.Format(Resources.IpsViewModel_RefreshIpSection_ToDescription_Format,
                                      newAddress);
                }
                else
                {
                    // A host that passed the validity check but does not parse as an IPAddress is
                    // shown unchanged.
                    IncrementDescription =
                        string.Format(Resources.IpsViewModel_RefreshIpSection_ToDescription_Format,
                                      HostProperty.Value);
                }
            }
        }

        #endregion
    }
}
