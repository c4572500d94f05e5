/*
 * Edits the parameters of whichever devices are selected in the found-devices grid, for one device
 * or many at once. Each editable field is an aggregated property that reads the matching member
 * from every selected DeviceGridItem on Refresh and writes it back per item on Apply. The view
 * model re-raises each aggregated property's change under its own property name, so bindings to
 * DeviceName, Host and the rest follow the underlying values. A selection change replaces Items
 * and refreshes, and Cancel re-reads the items, which drops pending edits. Apply saves only
 * changed fields, asks for confirmation when several devices are selected, and leaves the
 * connection fields of attached devices untouched.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Csc.Data;
using Csc.Infrastructure.Annotations;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.AggregatedProperties;
using Csc.Infrastructure.Bindings.Commands;
using Csc.Infrastructure.Utililities;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.Common;
using Garvanex.Shell.Views.Wizards.DeviceAutoDiscovery.Grids;
using ICSObject = CentralServer.ICSObject;
using IResource = CentralServer.IResource;
using Resource = CentralServer.Resource;
using Server = CentralServer.Server;

namespace Garvanex.Shell.Views.Wizards.DeviceAutoDiscovery.Pages.DeviceParameters
{
    public class DeviceParametersViewModel : DeviceAutoDiscoveryPageViewModel
    {
        #region Constructors

        public DeviceParametersViewModel(DeviceAutoDiscoveryViewModel parentViewModel) : base(parentViewModel)
        {
            // The page follows the grid's selection: each selection change refills Items and
            // re-reads every field.
            parentViewModel.FoundDevicesGridViewModel.SelectedItemsChanged += DevicesGridViewModel_SelectedItemsChanged;

            IsDefault = true;
            // Items must exist before Refresh at the end of the constructor and before any command
            // predicate reads Items.Count. The same list instance is later cleared and refilled,
            // never replaced.
            Items = new List<DeviceGridItem>();

            RegisterProperty<DeviceParametersViewModel, bool>(x => IsMultiple);

            ApplyCommand = new HardCommand(ExecuteApplyCommand, CanExecuteApplyCommand);
            CancelCommand = new HardCommand(ExecuteCancelCommand, CanExecuteCancelCommand);

            ChangeModelCommand = new HardCommand(ExecuteChangeModelCommand, CanExecuteChangeModelCommand);
            ChangeServerCommand = new HardCommand(ExecuteChangeServerCommand, CanExecuteChangeServerCommand);

            // Each aggregated property wraps one DeviceGridItem member. DisplayName is the text
            // listed in the multi-edit confirmation dialog for each changed field.
            AggregatedProperties.Add(DeviceNameProperty = new SimpleAggregatedProperty<string>(PropertyWrapperFactory.CreatePropertyWrapper<DeviceGridItem, string>(x => x.DeviceTitle), null) { DisplayName = Resources.DeviceTitle_DisplayName });
            // The model text comes from GetModelDisplayTitle, and the image selector always
            // returns null.
            AggregatedProperties.Add(ModelProperty = new ImageTextAggregatedProperty<int>(PropertyWrapperFactory.CreatePropertyWrapper<DeviceGridItem, int>(x => x.ModelId), GetModelDisplayTitle, x => null, 0) { DisplayName = Resources.ModelTitle_DisplayName });
            AggregatedProperties.Add(ServerProperty = new ImageTextAggregatedProperty<int>(PropertyWrapperFactory.CreatePropertyWrapper<DeviceGridItem, int>(x => x.ServerId), GetServerTitle) { DisplayName = Resources.ServerTitle_DisplayName });

            AggregatedProperties.Add(HostProperty = new SimpleAggregatedProperty<string>(PropertyWrapperFactory.CreatePropertyWrapper<DeviceGridItem, string>(x => x.Host), null) { DisplayName = Resources.HostTitle_DisplayName });
            // Port goes through ConvertToInt, so an entered "8080" is stored as 8080 and any
            // non-numeric text becomes 0.
            AggregatedProperties.Add(PortProperty = new ConvertedAggregatedProperty(PropertyWrapperFactory.CreatePropertyWrapper<DeviceGridItem, int>(x => x.Port), x => ConvertToInt(x)) { DisplayName = Resources.PortTitle_DisplayName });
            AggregatedProperties.Add(UsernameProperty = new SimpleAggregatedProperty<string>(PropertyWrapperFactory.CreatePropertyWrapper<DeviceGridItem, string>(x => x.Username), null) { DisplayName = Resources.UsernameTitle_DisplayName });
            AggregatedProperties.Add(PasswordProperty = new SimpleAggregatedProperty<string>(PropertyWrapperFactory.CreatePropertyWrapper<DeviceGridItem, string>(x => x.Password), null) { DisplayName = Resources.PasswordTitle_DisplayName });

            // These handlers forward changes from the aggregated properties as changes of this
            // view model's own properties, which are what the view binds to.
            DeviceNameProperty.PropertyChanged += (o, e) => OnPropertyChanged(nameof(DeviceName));

            ModelProperty.PropertyChanged += (o, e) =>
            {
                OnPropertyChanged(nameof(ModelName));
                OnPropertyChanged(nameof(ModelImage));
            };

            ServerProperty.PropertyChanged += (o, e) =>
            {
                OnPropertyChanged(nameof(ServerName));
                OnPropertyChanged(nameof(ServerImage));
            };

            HostProperty.PropertyChanged += (o, e) => OnPropertyChanged(nameof(Host));
            PortProperty.PropertyChanged += (o, e) => OnPropertyChanged(nameof(Port));
            UsernameProperty.PropertyChanged += (o, e) => OnPropertyChanged(nameof(Username));
            PasswordProperty.PropertyChanged += (o, e) => OnPropertyChanged(nameof(Password));
            
            // The validator watches Password using the current cyber-security settings, and
            // HandlePropertyChanged is invoked for Password straight away at construction.
            new DevicePasswordValidator(this, nameof(Password), () => Password) { CyberSecuritySettings = Globals.CurrentCyberSecuritySettings }.HandlePropertyChanged(this, nameof(Password));

            // At this point Items is still empty, so this first read runs against no devices.
            Refresh();
        }

        #endregion

        #region Public Properties

        public bool IsMultiple => Items.Count > 1;

        public string DeviceName { get { return DeviceNameProperty.Value; } [UsedImplicitly]set { DeviceNameProperty.Value = value; } }

        public string ModelName => ModelProperty.Text;
        public Image ModelImage => ModelProperty.Image;

        public string ServerName => ServerProperty.Text;
        public Image ServerImage => ServerProperty.Image;

        public string Host { get { return HostProperty.Value; } [UsedImplicitly]set { HostProperty.Value = value; } }
        /// <summary>
        /// Port is typed object because the converted property holds the raw entered value.
        /// </summary>
        public object Port { get { return PortProperty.Value; } [UsedImplicitly]set { PortProperty.Value = value; } }
        public string Username { get { return UsernameProperty.Value; } [UsedImplicitly]set { UsernameProperty.Value = value; } }
        public string Password { get { return PasswordProperty.Value; } [UsedImplicitly]set { PasswordProperty.Value = value; } }

        #endregion

        #region Public Commands

        public ICommand ChangeModelCommand { get; private set; }
        public ICommand ChangeServerCommand { get; private set; }
        
        public ICommand ApplyCommand { get; private set; }
        public ICommand CancelCommand { get; private set; }

        #endregion

        #region Public Overridden Properties

        public override DeviceAutoDiscoveryGridViewType MultipleDeviceGridViewType => DeviceAutoDiscoveryGridViewType.DiscoveredDevices;

        #endregion

        #region Public Aggregated Properties

        public SimpleAggregatedProperty<string> DeviceNameProperty { get; private set; }

        public ImageTextAggregatedProperty<int> ModelProperty { get; private set; }
        public ImageTextAggregatedProperty<int> ServerProperty { get; private set; }

        public SimpleAggregatedProperty<string> HostProperty { get; private set; }
        public ConvertedAggregatedProperty PortProperty { get; private set; }
        public SimpleAggregatedProperty<string> UsernameProperty { get; private set; }
        public SimpleAggregatedProperty<string> PasswordProperty { get; private set; }

        #endregion

        #region Public Items Properties

        public List<DeviceGridItem> Items { get; private set; }

        #endregion

        #region Private Static Methods

        /// <summary>
        /// A model id of 0 means no model and shows Resources.None. Any other id is looked up in
        /// the cached DeviceModelWrapper collection.
        /// </summary>
        private static string GetModelDisplayTitle(int modelId)
        {
            return modelId != 0 ? Globals.CurrentSession.DataReader.GetCache<DeviceModelWrapper>()[modelId].GetDisplayTitle() : Resources.None;
        }

        private static string GetServerTitle(int serverId)
        {
            return Globals.CurrentSession.DataReader.GetCachedItem<Resource>(serverId).GetDisplayTitle(serverId);
        }

        /// <summary>
        /// A null value gives 0, "443" gives 443, and "abc" or an out-of-range "99999999999" also
        /// give 0, because TryParse fails for both.
        /// </summary>
        private static int ConvertToInt(object value)
        {
            return value != null && int.TryParse(value.ToString(), out var result) ? result : 0;
        }

        #endregion

        #region Private Command Methods

        private bool CanExecuteChangeServerCommand()
        {
            // The server can be changed for any non-empty selection, because every device takes
            // the same server id.
            return Items.Count > 0;
        }

        private void ExecuteChangeServerCommand()
        {
            // The current server id is wrapped so the selection dialog can start from it. On
            // success only ServerProperty changes, and devices are not written until Apply.
            IResource value = new Server { Id = ServerProperty.Value };

            if (Utils.SelectServerForDevice(ref value))
                ServerProperty.Value = value.Id;
        }

        private bool CanExecuteChangeModelCommand()
        {
            return Items.Count == 1;
        }

        private void ExecuteChangeModelCommand()
        {
            // Single() throws unless exactly one item is selected, and
            // CanExecuteChangeModelCommand enables this command only when exactly one device is
            // selected. The model list comes from that one item's Models.
            DeviceGridItem item = Items.Single();
            // As with the server, the chosen model id stays pending in ModelProperty until Apply
            // saves it.
            DeviceModelWrapper value = new DeviceModelWrapper(ModelProperty.Value);

            if (Utils.SelectCategorizedModel(item.Models, ref value))
                ModelProperty.Value = value.Id;
        }

        private bool CanExecuteCancelCommand()
        {
            return true;
        }

        private void ExecuteCancelCommand()
        {
            // Re-reading from Items overwrites any unapplied values with what the devices
            // currently hold.
            Refresh();
        }

        private bool CanExecuteApplyCommand()
        {
            // Apply is enabled only when at least one field was edited and at least one device is
            // selected.
            return AggregatedProperties.Any(x => x.IsChanged) && Items.Any();
        }

        private void ExecuteApplyCommand()
        {
            // Display confirmation dialog if multiple items are selected
            if (IsMultiple)
            {
                // The message is filled in with the device count, and the display names of the
                // changed fields become the dialog's lines.
                string message = string.Format(Resources.DeviceParametersViewModel_Apply_Message_Format, Items.Count);
                IEnumerable<string> messageLines = AggregatedProperties.Where(x => x.IsChanged).Select(x => x.DisplayName);

                // Any result other than OK returns without saving, and the edits stay pending on
                // the page.
                if (Utils.ShowMultipleEditConfirmationDialog(message, messageLines, "{7AE98A31-E56C-42D3-9A4C-22C4C09AC862}") != DialogResult.OK)
                    return;
            }

            // List-changed events on both found collections are suspended only for the duration of
            // these using blocks, while every selected item is updated.
            using (ParentViewModel.FoundDevices.SuspendListChangedEvents())
            using (ParentViewModel.FoundChannels.SuspendListChangedEvents())
            {
                foreach (DeviceGridItem item in Items)
                    foreach (IAggregatedProperty property in AggregatedProperties.Where(x => x.IsChanged))
                    {
                        // For attached devices, only name, model and server are saved. Host, port,
                        // username and password are skipped even when they were edited.
                        if (item.IsAttachedDevice && (property == HostProperty || property == PortProperty || property == UsernameProperty || property == PasswordProperty))
                            continue;

                        property.Save(item);
                        // RaisePropertyChanged runs once per saved property per item, so 3 items
                        // with 2 changed fields give up to 6 calls.
                        item.RaisePropertyChanged();
                    }
            }

            // Re-reading after saving makes the fields show the values the devices now hold.
            Refresh();
        }

        #endregion

        #region Private Event Methods

        private void DevicesGridViewModel_SelectedItemsChanged(object sender, EventArgs e)
        {
            // The list is refilled in place rather than replaced, so references to Items stay
            // valid.
            Items.Clear();
            Items.AddRange(ParentViewModel.FoundDevicesGridViewModel.GetSelectedItems());
            OnPropertyChanged(nameof(Items));

            Refresh();
        }

        #endregion

        #region Private Methods

        private void Refresh()
        {
            // Each property reads across all selected items. The null-conditional call skips any
            // null entry in AggregatedProperties.
            foreach (IAggregatedProperty property in AggregatedProperties)
                property?.Read(Items);

            UpdateState();
        }

        #endregion
    }
}
