/*
 * Edits one or more channel rows chosen in the parent wizard's channels grid. The edits cover the
 * channel name and the recording configuration. Each time the grid selection changes, the selected
 * rows are copied into Items and every aggregated property re-reads its value from them. The view
 * binds to ChannelName, RecordingConfigName and RecordingConfigImage, and these properties read
 * and write those aggregated properties. Apply writes each changed property to every row in Items
 * and then re-reads. Cancel only re-reads, which drops the pending edits.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using CentralServer;
using Csc.Infrastructure.Annotations;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.AggregatedProperties;
using Csc.Infrastructure.Bindings.Commands;
using Csc.Infrastructure.Utililities;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Views.Common;
using Garvanex.Shell.Views.Wizards.MultipleDevices.Grids;
using Csc.Data;
using Resources = Garvanex.Shell.Properties.Resources;

namespace Garvanex.Shell.Views.Wizards.MultipleDevices.Pages.ChannelSettings
{
    public class ChannelsViewModel : MultipleDevicesPageViewModel
    {
        public ChannelsViewModel(MultipleDeviceViewModel parentViewModel)
        {
            this.ParentViewModel = parentViewModel;
            // Items stays empty until the grid raises this event, so until then Apply and
            // ChangeRecordingConfig stay disabled.
            this.ParentViewModel.ChannelsGridViewModel.SelectedItemsChanged += this.GridViewModel_SelectedItemsChanged;

            this.IsDefault = true;

            this.Items = new List<ChannelsGridItem>();

            this.RegisterProperty<ChannelsViewModel, bool>(x => this.IsMultiple);

            this.AggregatedProperties.Add(
                this.ChannelNameProperty =
                new SimpleAggregatedProperty<string>(
                    PropertyWrapperFactory.CreatePropertyWrapper<ChannelsGridItem, string>(x => x.ChannelName),
                    null)
                {
                    DisplayName = Resources.ChannelsViewModel_ChannelNameProperty_DisplayName
                });

            // The value is a recording configuration id, which the two static helpers turn into
            // the text and icon shown in the editor.
            this.AggregatedProperties.Add(
                this.RecordingConfigProperty =
                new ImageTextAggregatedProperty<int>(
                    PropertyWrapperFactory.CreatePropertyWrapper<ChannelsGridItem, int>(x => x.RecordingConfigId),
                    GetRecordingConfigTitle, GetRecordingConfigImage)
                {
                    DisplayName = Resources.ChannelsViewModel_RecordingConfigProperty_DisplayName
                });

            // Forwards changes under the names the view binds to, so the editors refresh when an
            // aggregated value changes.
            this.ChannelNameProperty.PropertyChanged += (o, e) => this.OnPropertyChanged("ChannelName");
            // Both names are raised because the title and the image come from the same id.
            this.RecordingConfigProperty.PropertyChanged += (o, e) =>
                                                            {
                                                                this.OnPropertyChanged("RecordingConfigName");
                                                                this.OnPropertyChanged("RecordingConfigImage");
                                                            };

            this.ApplyCommand = new HardCommand(this.ExecuteApplyCommand, this.CanExecuteApplyCommand);
            this.CancelCommand = new HardCommand(this.ExecuteCancelCommand, this.CanExecuteCancelCommand);
            this.ChangeRecordingConfigCommand = new HardCommand(this.ExecuteChangeRecordingConfigCommand,
                                                                this.CanExecuteChangeRecordingConfigCommand);

            // Reads from the still-empty Items so that both properties start in a defined state
            // before any selection arrives.
            this.Refresh();
        }

        /// <summary>
        /// Is true for two or more rows. The view disables the channel name editor in that case,
        /// and Apply then asks for confirmation.
        /// </summary>
        public bool IsMultiple
        {
            get
            {
                return this.Items.Count > 1;
            }
        }

        public List<ChannelsGridItem> Items { get; private set; }

        [UsedImplicitly]
        public string ChannelName
        {
            get
            {
                return (string)this.ChannelNameProperty.Value;
            }

            set
            {
                this.ChannelNameProperty.Value = value;
            }
        }

        public string RecordingConfigName
        {
            get
            {
                return this.RecordingConfigProperty.Text;
            }
        }

        public Image RecordingConfigImage
        {
            get
            {
                return this.RecordingConfigProperty.Image;
            }
        }

        public ICommand ChangeRecordingConfigCommand { get; private set; }

        public ICommand ApplyCommand { get; private set; }

        public ICommand CancelCommand { get; private set; }

        public MultipleDeviceViewModel ParentViewModel { get; private set; }

        public SimpleAggregatedProperty<string> ChannelNameProperty { get; private set; }

        public ImageTextAggregatedProperty<int> RecordingConfigProperty { get; private set; }

        public override MultipleDeviceGridViewType MultipleDeviceGridViewType
        {
            get
            {
                return MultipleDeviceGridViewType.Channel;
            }
        }

        private static string GetRecordingConfigTitle(int recordingSettingId)
        {
            // Id 0 means no configuration: it shows Resources.None and, in the image helper, no
            // icon. Any other id is looked up in the cached configuration data.
            return recordingSettingId != 0
                       ? Globals.CurrentSession.DataReader.GetCachedItem<RecordingConfig>(recordingSettingId,
                                                                                          DatabaseType
                                                                                              .Configuration).GetDisplayTitle()
                       : Garvanex.Shell.Properties.Resources.None;
        }

        private static Image GetRecordingConfigImage(int recordingSettingId)
        {
            return recordingSettingId != 0 ? ImageType.RecordingSettings.GetImage16() : null;
        }

        /// <summary>
        /// Needs at least one selected row, since the chosen id is later saved to the rows.
        /// </summary>
        private bool CanExecuteChangeRecordingConfigCommand()
        {
            return this.Items.Count > 0;
        }

        private void ExecuteChangeRecordingConfigCommand()
        {
            // Seeds the selector with the current aggregated id. The property is only updated when
            // the selection dialog reports success.
            IResource selectedItem =
                new RecordingConfig {Id = this.RecordingConfigProperty.Value};

            if (Utils.SelectRecordingConfig(ref selectedItem))
            {
                this.RecordingConfigProperty.Value = selectedItem.Id;
            }
        }

        private bool CanExecuteCancelCommand()
        {
            return true;
        }

        /// <summary>
        /// Discards pending edits by reading the values back from the rows.
        /// </summary>
        private void ExecuteCancelCommand()
        {
            this.Refresh();
        }

        private bool CanExecuteApplyCommand()
        {
            // Needs both a pending change and a non-empty selection.
            return this.AggregatedProperties.Any(x => x.IsChanged) && this.Items.Any();
        }

        private void ExecuteApplyCommand()
        {
            // For several rows, a dialog lists the display names of the changed fields. Any result
            // other than OK returns and keeps the edits pending.
            if (this.IsMultiple)
            {
                var sampleMessage = string.Format(Resources.ChannelsViewModel_Apply_Message_Format,
                                                  this.Items.Count);
                var changedFields = this.AggregatedProperties.Where(x => x.IsChanged).Select(x => x.DisplayName);

                if (Utils.ShowMultipleEditConfirmationDialog(sampleMessage, changedFields,
                                                             "{7AE98A31-E56C-42D3-9A4C-22C4C09AC862}") !=
                    System.Windows.Forms.DialogResult.OK)
                {
                    return;
                }
            }

            // List-changed events are suspended on the grid item lists and the parent's device and
            // channel lists while rows are written. This avoids a notification for every row.
            using (this.ParentViewModel.DevicesGridViewModel.Items.SuspendListChangedEvents(true))
            using (this.ParentViewModel.ChannelsGridViewModel.Items.SuspendListChangedEvents(true))
            using (this.ParentViewModel.Devices.SuspendListChangedEvents(true))
            using (this.ParentViewModel.Channels.SuspendListChangedEvents(true))
            {
                foreach (var row in this.Items)
                {
                    // Only changed properties are saved, so a field left untouched keeps each
                    // row's own value. For example, with three differently named channels where
                    // only the recording configuration changed, the three names stay distinct.
                    foreach (var p in this.AggregatedProperties.Where(x => x.IsChanged))
                    {
                        p.Save(row);
                    }
                }
            }

            // Re-reads the rows so the page shows the applied values.
            this.Refresh();
        }

        private void GridViewModel_SelectedItemsChanged(object sender, EventArgs e)
        {
            // Rebuilds the same list instance from the grid's current selection, notifies
            // listeners, and then re-reads the properties.
            this.Items.Clear();
            this.Items.AddRange(this.ParentViewModel.ChannelsGridViewModel.GetSelectedItems());
            this.OnPropertyChanged("Items");

            this.Refresh();
        }

        private void Refresh()
        {
            // Each aggregated property reads its value from the current Items, and UpdateState
            // runs afterwards.
            foreach (var p in this.AggregatedProperties)
            {
                p.Read(this.Items);
            }

            this.UpdateState();
        }
    }
}
