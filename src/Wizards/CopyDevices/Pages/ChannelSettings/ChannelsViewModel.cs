/*
 * Lets the user edit the channel name of every channel grid row selected in the parent wizard at
 * once. Each selection change copies the grid's selected rows into Items and re-reads every
 * aggregated property from them. Apply writes each changed property back to every item, first
 * showing a confirmation dialog when more than one row is selected, then rebuilds the channel
 * entity indices. Cancel only re-reads the properties, which discards unsaved edits.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Windows.Forms;
using Csc.Infrastructure.Annotations;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Extensions;
using Csc.Infrastructure.Utililities;
using CentralServer;
using Csc.Infrastructure.Bindings.AggregatedProperties;
using Csc.Infrastructure.Bindings.Commands;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.Common;
using Garvanex.Shell.Views.Wizards.CopyDevices.Grids;

namespace Garvanex.Shell.Views.Wizards.CopyDevices.Pages.ChannelSettings
{
    public class ChannelsViewModel : MultipleDevicesPageViewModel
    {
        public ChannelsViewModel(CopyMultipleDeviceViewModel parentViewModel)
        {
            ParentViewModel = parentViewModel;
           
            // Items is refilled only through this handler, so the page follows the channel grid's
            // selection.
            parentViewModel.ChannelsGridViewModel.SelectedItemsChanged += GridViewModel_SelectedItemsChanged;

            IsDefault = true;

            // Items must exist before the Refresh call at the end of the constructor reads the
            // properties from it, and it starts out empty.
            Items = new List<ChannelsGridItem>();

            RegisterProperty<ChannelsViewModel, bool>(x => IsMultiple, false);

            ChannelNameProperty = new SimpleAggregatedProperty<string>(
                    PropertyWrapperFactory.CreatePropertyWrapper<ChannelsGridItem, string>(x => x.ChannelName, false), null)
            { DisplayName = Resources.ChannelsViewModel_ChannelNameProperty_DisplayName };
            AggregatedProperties.Add(ChannelNameProperty);

            // The view binds the editor to ChannelName, so changes to the aggregated property are
            // raised under that name for the binding to update.
            ChannelNameProperty.PropertyChanged += (o, e) => OnPropertyChanged("ChannelName");
        
            ApplyCommand = new HardCommand(ExecuteApplyCommand, CanExecuteApplyCommand);
            CancelCommand = new HardCommand(ExecuteCancelCommand, CanExecuteCancelCommand);
            Refresh();
        }

        public bool IsMultiple
        {
            // For example, one selected channel gives false, so the view enables the name box,
            // while three give true, which disables it and makes Apply ask for confirmation.
            get { return Items.Count > 1; }
        }

        public List<ChannelsGridItem> Items { get; private set; }

        [UsedImplicitly]
        public string ChannelName
        {
            get { return ChannelNameProperty.Value; }
            set { ChannelNameProperty.Value = value; }
        }
        
        public ICommand ApplyCommand { get; private set; }
        
        public ICommand CancelCommand { get; private set; }

        public CopyMultipleDeviceViewModel ParentViewModel { get; private set; }
        public SimpleAggregatedProperty<string> ChannelNameProperty { get; private set; }

        public override MultipleDeviceGridViewType MultipleDeviceGridViewType
        {
            get { return MultipleDeviceGridViewType.Channel; }
        }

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
            // Apply needs both an edited property and a non-empty selection, so typing a name with
            // no rows selected leaves it disabled.
            return AggregatedProperties.Any(x => x.IsChanged) && Items.Any();
        }

        private void ExecuteApplyCommand()
        {
           
            if (IsMultiple)
            {
                // With three selected rows the format receives 3, and the dialog also lists the
                // display names of the changed properties.
                string message = string.Format(Resources.ChannelsViewModel_Apply_Message_Format, Items.Count);

                var changedProperties = AggregatedProperties.Where(x => x.IsChanged).Select(x=>x.DisplayName);

               
                if (Utils.ShowMultipleEditConfirmationDialog(message, changedProperties, "{7AE98A31-E56C-42D3-9A4C-22C4C09AC862}") != DialogResult.OK)
                {
                    return;
                }
            }
            // List-changed events on both grids are suspended for the scope of these using blocks
            // while the loop writes each item.
            using (ParentViewModel.DevicesGridViewModel.Items.SuspendListChangedEvents(true))
            using (ParentViewModel.ChannelsGridViewModel.Items.SuspendListChangedEvents(true))
            {
                foreach (ChannelsGridItem item in Items)
                {
                    foreach (var property in AggregatedProperties.Where(x => x.IsChanged))
                    {
                        property.Save(item);
                    }
                }
                // The channel map's indices are rebuilt after the values are written and before
                // the suspended events resume.
                ParentViewModel.LocalSet.GetEntityMap<DeviceChannel>().RecreateIndices();
            }
            // Re-reading from the items makes the shown values match what was just saved.
            Refresh();
        }

        private void GridViewModel_SelectedItemsChanged(object sender, System.EventArgs e)
        {
            // The same list instance is cleared and refilled rather than replaced.
            Items.Clear();
            Items.AddRange(ParentViewModel.ChannelsGridViewModel.GetSelectedItems());
            OnPropertyChanged("Items");
            Refresh();
        }

        private void Refresh()
        {
            foreach (var aggregatedProperty in AggregatedProperties)
            {
                aggregatedProperty.Read(Items);
            }
            UpdateState();
        }
    }
}
