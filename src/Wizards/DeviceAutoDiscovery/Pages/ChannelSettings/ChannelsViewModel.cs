/*
 * Holds the editable settings of the channels selected in the parent wizard's channel grid, so one
 * edit can be written to all of them. Each field is an aggregated property that reads values from
 * every item in Items and saves a changed value back to each item. A grid selection change
 * replaces Items and calls Refresh to re-read; Apply saves only the changed properties, asking for
 * confirmation when more than one item is selected, then refreshes; Cancel just refreshes,
 * dropping edits. Property values are exposed as plain members, with change events forwarded so
 * the view's bindings update.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Csc.Infrastructure.Annotations;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.AggregatedProperties;
using Csc.Infrastructure.Bindings.Commands;
using Csc.Infrastructure.Utililities;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.Common;
using Garvanex.Shell.Views.Wizards.DeviceAutoDiscovery.Grids;
using Csc.Data;

namespace Garvanex.Shell.Views.Wizards.DeviceAutoDiscovery.Pages.ChannelSettings
{
    using CentralServer;

    public class ChannelsViewModel : DeviceAutoDiscoveryPageViewModel
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ChannelsViewModel"/> class.
        /// </summary>
        public ChannelsViewModel([NotNull] DeviceAutoDiscoveryViewModel parentViewModel)
            : base(parentViewModel)
        {
            // Items must exist before the selection handler and Refresh can run, since both use
            // it.
            Items = new List<ChannelsGridItem>();
            ParentViewModel.ChannelsGridViewModel.SelectedItemsChanged += GridViewModel_SelectedItemsChanged;

            // The assignment inside the call both stores the property and registers it; values are
            // read and written through each item's ChannelName.
            AggregatedProperties.Add(
                ChannelNameProperty =
                new SimpleAggregatedProperty<string>(PropertyWrapperFactory.CreatePropertyWrapper<ChannelsGridItem, string>(x => x.ChannelName))
                {
                    DisplayName = Resources.ChannelsViewModel_Channel_DisplayName
                });

            // The stored value is the item's RecordingConfigId; the two static helpers derive its
            // display text and icon.
            AggregatedProperties.Add(
                RecordingConfigProperty =
                new ImageTextAggregatedProperty<int>(
                    PropertyWrapperFactory.CreatePropertyWrapper<ChannelsGridItem, int>(x => x.RecordingConfigId),
                    GetRecordingConfigTitle, GetRecordingConfigImage)
                {
                    DisplayName = Resources.ChannelsViewModel_Recording_Config_DisplayName,
                });

            ChannelNameProperty.PropertyChanged += (o, e) => OnPropertyChanged("ChannelName");
            // RecordingConfigName and RecordingConfigImage have no storage of their own, so both
            // are announced whenever the underlying property changes.
            RecordingConfigProperty.PropertyChanged += (o, e) =>
            {
                OnPropertyChanged("RecordingConfigName");
                OnPropertyChanged("RecordingConfigImage");
            };

            RegisterProperty<ChannelsViewModel, bool>(x => IsMultiple);

            ApplyCommand = new HardCommand(ExecuteApplyCommand, CanExecuteApplyCommand);
            CancelCommand = new HardCommand(ExecuteCancelCommand, CanExecuteCancelCommand);
            ChangeRecordingConfigCommand = new HardCommand(ExecuteChangeRecordingConfigCommand, CanExecuteChangeRecordingConfigCommand);

            // Items is still empty here, so the properties start from an empty read until the grid
            // reports a selection.
            Refresh();
        }

        public bool IsMultiple
        {
            // Two or more selected items give true; one or none give false.
            get { return Items.Count > 1; }
        }

        public string ChannelName
        {
            get { return ChannelNameProperty.Value; }
            [UsedImplicitly]
            set { ChannelNameProperty.Value = value; }
        }

        public string RecordingConfigName
        {
            get { return RecordingConfigProperty.Text; }
        }

        public Image RecordingConfigImage
        {
            get { return RecordingConfigProperty.Image; }
        }

        public ICommand ChangeRecordingConfigCommand { get; private set; }

        public ICommand ApplyCommand { get; private set; }

        public ICommand CancelCommand { get; private set; }

        public SimpleAggregatedProperty<string> ChannelNameProperty { get; private set; }

        public ImageTextAggregatedProperty<int> RecordingConfigProperty { get; private set; }

        public List<ChannelsGridItem> Items { get; private set; }

        /// <summary>
        /// Gets the type of the multiple grid view.
        /// </summary>
        /// <value>
        /// The type of the multiple grid view.
        /// </value>
        public override DeviceAutoDiscoveryGridViewType MultipleDeviceGridViewType
        {
            get { return DeviceAutoDiscoveryGridViewType.Channels; }
        }

        private static string GetRecordingConfigTitle(int recordingSettingId)
        {
            // Id 0 is treated as no config and shown as the None text; any other id is looked up
            // in the cached config data.
            return recordingSettingId != 0
                       ? Globals.CurrentSession.DataReader.GetCachedItem<RecordingConfig>(recordingSettingId, DatabaseType.Config).GetDisplayTitle()
                       : Resources.None;
        }

        private static Image GetRecordingConfigImage(int recordingSettingId)
        {
            // No icon for id 0.
            return recordingSettingId != 0 ? ImageHelper.GetImage16(ImageType.RecordingConfig) : null;
        }

        private bool CanExecuteChangeRecordingConfigCommand()
        {
            return Items.Count > 0;
        }

        private void ExecuteChangeRecordingConfigCommand()
        {
            // The current id is wrapped in a RecordingConfig and passed by ref; only when
            // SelectRecordingConfig returns true is the chosen resource's Id written back.
            var selectedConfig = new RecordingConfig() { Id = RecordingConfigProperty.Value };
            IResource result = selectedConfig;
            if (Utils.SelectRecordingConfig(ref result))
            {
                RecordingConfigProperty.Value = result.Id;
            }
        }

        private bool CanExecuteCancelCommand()
        {
            return true;
        }

        private void ExecuteCancelCommand()
        {
            // Re-reads every property from Items, discarding any unsaved edit.
            Refresh();
        }

        private bool CanExecuteApplyCommand()
        {
            // Needs at least one changed property and one item; a changed name with nothing
            // selected stays disabled.
            return AggregatedProperties.Any(x => x.IsChanged) && Items.Any();
        }

        private void ExecuteApplyCommand()
        {
            if (IsMultiple)
            {
                // The message gets the item count, and the dialog lists the display names of the
                // changed properties.
                var text = string.Format(Resources.ChannelsViewModel_Apply_Message_Format, Items.Count);

                var properties = AggregatedProperties.Where(x => x.IsChanged).Select(x => x.DisplayName);
                // Any result other than OK returns before anything is saved.
                if (Utils.ShowMultipleEditConfirmationDialog(text, properties, "{7AE98A31-E56C-42D3-9A4C-22C4C09AC862}") != DialogResult.OK)
                    return;
            }

            // List-changed events of FoundChannels are held while saving; each item instead raises
            // its own property change after its saves.
            using (ParentViewModel.FoundChannels.SuspendListChangedEvents())
            {
                foreach (var item in Items)
                {
                    // Only changed properties are written, so fields left untouched keep their
                    // per-item values.
                    foreach (var property in AggregatedProperties.Where(x => x.IsChanged))
                        property.Save(item);

                    item.RaisePropertyChanged();
                }
            }

            // Reads the properties back from the updated items.
            Refresh();
        }

        private void GridViewModel_SelectedItemsChanged(object sender, EventArgs e)
        {
            // The selection replaces Items rather than adding to it.
            Items.Clear();
            Items.AddRange(ParentViewModel.ChannelsGridViewModel.GetSelectedItems());
            OnPropertyChanged("Items");
            Refresh();
        }

        private void Refresh()
        {
            // Each property is read across all Items before UpdateState runs.
            foreach (var item in AggregatedProperties)
                item.Read(Items);

            UpdateState();
        }
    }
}
