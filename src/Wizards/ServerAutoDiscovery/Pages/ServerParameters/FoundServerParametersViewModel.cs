/*
 * Edits the servers selected in the found-servers grid, handling several at once through
 * aggregated properties for title, failover flag and failover cluster. Each selection change
 * refills Items, and Refresh then reads every aggregated property from the selected servers. When
 * exactly one server is selected, its network-server list is mirrored into Connections as
 * "host:port" strings. Apply writes the changed properties to every selected server, asking for
 * confirmation when more than one is selected, and then refreshes. Cancel only refreshes, which
 * discards the edits.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using CentralServer;
using Csc.Infrastructure.Annotations;
using Csc.Infrastructure.Bindings.AggregatedProperties;
using Csc.Infrastructure.Bindings.Commands;
using Csc.Infrastructure.Utililities;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.Common;
using Garvanex.Shell.Views.Wizards.ServerAutoDiscovery.Grids;
using Csc.Infrastructure.Bindings;
using Csc.Data;

namespace Garvanex.Shell.Views.Wizards.ServerAutoDiscovery.Pages.ServerParameters
{
    public class FoundServerParametersViewModel : ServerAutoDiscoveryPageViewModel
    {
        #region Fields

        /// <summary>
        /// This is non-null only while exactly one server is selected, and it is stopped before it
        /// is dropped or replaced.
        /// </summary>
        private BindingListSynchronizationManager<ICscFoundNetworkServer, string> _bindingListSynchronizationManager;

        #endregion

        #region Constructor

        public FoundServerParametersViewModel(ServerAutoDiscoveryViewModel parentViewModel)
            : base(parentViewModel)
        {
            Connections = new BindingList<string>();

            AggregatedProperties.Add(TitleProperty = 
                new SimpleAggregatedProperty<string>(
                    PropertyWrapperFactory.CreatePropertyWrapper((FoundServer x) => x.ServerTitle), null) { DisplayName = Resources.FoundServerParametersViewModel_Title_DisplayName });
            AggregatedProperties.Add(IsFailoverNodeProperty = 
                new SimpleAggregatedProperty<object>(
                    PropertyWrapperFactory.CreatePropertyWrapper((FoundServer x) => x.IsFailoverNode), null) { DisplayName = Resources.FoundServerParametersViewModel_IsFailover_DisplayName });
            // The cluster id is shown formatted as a resource display name, with an image taken
            // from the cached resource that has that id.
            AggregatedProperties.Add(FailoverClusterProperty = 
                new ImageTextAggregatedProperty<int>(
                    PropertyWrapperFactory.CreatePropertyWrapper((FoundServer x) => x.FailoverClusterId),
                    x => x.FormatWith(Globals.Formatters.ResourceDisplayNameFormatter),
                    x => ImageHelper.GetImage16(Globals.CurrentSession.DataReader.GetCachedItem<Resource>(x), ImageType.Deplicated))
                { DisplayName = Resources.FoundServerParametersViewModel_FailoverCluster_DisplayName });
            ChangeFailoverClusterCommand = new HardCommand(ExecuteChangeFailoverClusterCommand, CanExecuteChangeFailoverClusterCommand);
            ApplyCommand = new HardCommand(ExecuteApplyCommand, CanExecuteApplyCommand);
            CancelCommand = new HardCommand(ExecuteCancelCommand, CanExecuteCancelCommand);
            // Items stays empty until the first selection change, so Apply and Change Failover
            // Cluster are disabled until then.
            Items = new List<FoundServer>();
            // This subscription is the only place that fills Items.
            ParentViewModel.FoundDevicesGridViewModel.SelectedItemsChanged += DevicesGridViewModel_SelectedItemsChanged;
        }

        #endregion

        #region Properties

        public ICommand ApplyCommand { get; private set; }

        public ICommand CancelCommand { get; private set; }

        private bool CanExecuteChangeFailoverClusterCommand()
        {
            return Items.Count > 0;
        }

        private void ExecuteChangeFailoverClusterCommand()
        {
            // The dialog is seeded with a FailoverCluster holding the current value. If the user
            // picks one, only the aggregated property changes, and the servers are updated later
            // by Apply.
            var fc = new FailoverCluster { Id = FailoverClusterProperty.Value };
            IResource resource = fc;
            if (Common.Utils.SelectFailoverCluster(ref resource))
            {
                FailoverClusterProperty.Value = resource.Id;
            }
        }

        public ICommand ChangeFailoverClusterCommand { get; private set; }

        public SimpleAggregatedProperty<string> TitleProperty { get; private set; }

        public SimpleAggregatedProperty<object> IsFailoverNodeProperty { get; private set; }

        public ImageTextAggregatedProperty<int> FailoverClusterProperty { get; private set; }

        public override ServerAutoDiscoveryGridViewType ServerAutoDiscoveryGridViewType
        {
            get
            {
                return ServerAutoDiscoveryGridViewType.FoundServers;
            }
        }

        private List<FoundServer> Items { get; set; }

        public BindingList<string> Connections { get; private set; }

        #endregion

        #region Methods

        private bool CanExecuteCancelCommand()
        {
            return true;
        }

        private void ExecuteCancelCommand()
        {
            Refresh();
        }

        private bool CanExecuteApplyCommand()
        {
            // Apply needs at least one changed property and at least one selected server.
            return AggregatedProperties.Any(x => x.IsChanged) && Items.Any();
        }

        private void ExecuteApplyCommand()
        {
            // A single server is saved without asking. With 3 servers selected, for example, the
            // message is formatted with 3 and the dialog lists the display names of the changed
            // properties.
            if (Items.Count > 1)
            {
                var title = string.Format(Resources.FoundServerParametersViewModel_Apply_Message_Format, Items.Count);
                var properties = AggregatedProperties.Where(x => x.IsChanged).Select(x => x.DisplayName);
                if (Common.Utils.ShowMultipleEditConfirmationDialog(title, properties, "{7AE98A31-E56C-42D3-9A4C-22C4C09AC862}") !=
                    System.Windows.Forms.DialogResult.OK)
                {
                    return;
                }
            }

            // List-changed events on the parent's found-server list are suspended while every
            // changed property is written into every selected server.
            using (ParentViewModel.FoundServers.SuspendListChangedEvents(true))
            {
                foreach (var item in Items)
                {
                    // Only changed properties are saved, so untouched fields keep each server's
                    // own value. For example, editing only the cluster on two servers with
                    // different titles leaves both titles as they were.
                    foreach (var property in AggregatedProperties.Where(x => x.IsChanged))
                    {
                        property.Save(item);
                    }
                }
            }

            // Обновление по кнопке отмены и обновление после сохранения идет одинаково.
            Refresh();
        }

        private void DevicesGridViewModel_SelectedItemsChanged(object sender, EventArgs e)
        {
            // Items stays the same list object and is refilled with the grid's current selection.
            Items.Clear();
            Items.AddRange(ParentViewModel.FoundDevicesGridViewModel.GetSelectedItems());
            OnPropertyChanged("Items");
            Refresh();
        }

        private void Refresh()
        {
            // The old synchronization is stopped before Connections is cleared, so the previous
            // server's list no longer feeds it.
            if (_bindingListSynchronizationManager != null)
            {
                _bindingListSynchronizationManager.Stop();
                _bindingListSynchronizationManager = null;
            }
            Connections.Clear();

            foreach (var property in AggregatedProperties)
            {
                // Each aggregated property reads its value from all the selected items together.
                property.Read(Items);
            }

            // For zero or several selected servers, Connections stays empty.
            if (Items.Count == 1)
            {
                _bindingListSynchronizationManager = Items[0].FoundNetworkServers.CreateSynchronizationManager(Connections, x => x.Host + ":" + x.Port);
                _bindingListSynchronizationManager.Start();
            }

            // UpdateState runs last, after the properties and Connections have been rebuilt.
            UpdateState();
        }

        [UsedImplicitly]
        public event EventHandler ActiveItemChanged;

        protected virtual void OnActiveItemChanged()
        {
            // The delegate is copied to a local first, so a handler removed between the null check
            // and the call cannot cause a null invocation.
            var handler = ActiveItemChanged;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }

        #endregion
    }
}
