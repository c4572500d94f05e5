/*
 * Shows and edits the digital outputs of the device behind a channel page, in a grid with an
 * attached editor. Load copies the device's outputs into a working list, and each configuration
 * read started by the parent ChannelViewModel rebuilds that list from the reported outputs before
 * refilling the grid rows. The page counts as changed whenever the working list differs from the
 * list captured at load, and Save sends an updated device clone only when the outputs differ. Grid
 * selection, list changes and editor save or cancel events keep the editor aimed at the current
 * row.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using CentralServer;
using Csc.Data;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using static Csc.Infrastructure.Bindings.Helpers;
using Csc.Infrastructure.Utililities;
using Garvanex.Shell.Data;
using Garvanex.Shell.Helpers;
using Csc.Views.Grids;

namespace Garvanex.Shell.Views.DetailViews.Channel
{
    using Device = CentralServer.Device;

    /// <summary>
    /// Serves as the page view model for a channel object, combining a grid of outputs with a
    /// single editor.
    /// </summary>
    public class OutputsConfigurationViewModel : GarvanexPageViewModel, ICSObjectPageViewModel
    {
        private readonly BaseGridViewModel<OutputsTableItem> _gridViewModel;

        /// <summary>
        /// Working list that the grid rows wrap and the editor changes; Save writes this list back.
        /// </summary>
        private List<DeviceDigitalOutput> _items;

        /// <summary>
        /// Outputs as read from the device at load time, the baseline for change detection.
        /// </summary>
        private List<DeviceDigitalOutput> _originalItems;

        private DeviceChannel _resource;

        [TrackChanges]
        private string _title;

        public OutputsConfigurationViewModel()
        {
            _gridViewModel = new OutputsGridViewModel();
            EditorViewModel = new OutputEditorViewModel(this);

            // The page reports unsaved changes whenever the working list no longer matches the
            // load-time baseline.
            RegisterGetIsChangedDelegate(() => !CompareItems());

            _gridViewModel.CurrentChanged += _gridViewModel_CurrentChanged;
            _gridViewModel.Items.ListChanged += Items_ListChanged;

            EditorViewModel.Saved += EditorViewModel_Saved;
            EditorViewModel.Cancelled += EditorViewModel_Cancelled;

            // Validation passes only once a configuration read has finished, so the page stays
            // invalid while data is pending or after a failed read.
            AddValidationRule(() => this, x => x.IsDataReceived, x => "");
        }

        public OutputEditorViewModel EditorViewModel { get; private set; }

        public IBaseGridViewModel GridViewModel
        {
            get { return _gridViewModel; }
        }

        [NotifyPropertyChanged(false)]
        public bool IsDataReceived { get; private set; }

        public string Title
        {
            get { return _title; }
            set { SetProperty2(ref _title, value); }
        }

        public void Load(ICSObject resource, ObjectResult response)
        {
            _resource = (DeviceChannel)resource;

            // The device is taken from the parent's object set; with no device the baseline is an
            // empty list.
            var device = ParentViewModel.Objects.OfType<Device>().FirstOrDefault();
            _originalItems = device != null ? device.GetDigitalOutputs() : new List<DeviceDigitalOutput>();

            _items = _originalItems;
            _items = new List<DeviceDigitalOutput>();

            // Only outputs with a non-blank InternalId enter the working list, each as a clone so
            // edits leave the baseline untouched.
            foreach (var item in _originalItems)
                if (!string.IsNullOrWhiteSpace(item.InternalId))
                    _items.Add(item.Clone());

            // Resetting after both lists are set makes the freshly loaded state the unchanged
            // state; the grid itself is filled later by ReadConfiguration.
            ResetChanges();
            UpdateState();
        }

        public void Save(ICSObject resource, UpdateRequest request)
        {
            var device = ParentViewModel.Objects.OfType<Device>().FirstOrDefault();
            if (device == null)
                return;

            var originalItems = device.GetDigitalOutputs();
            // An unchanged output list adds nothing to the request.
            if (EqualityComparer.Default.Equals(_items, originalItems))
                return;

            // A clone of the device carries the edited outputs, so the device held by the parent
            // is not modified here.
            var clone = device.CloneEx();
            clone.SetDigitalOutputs(_items);

            request.UpdateRequestObjects.Add(clone.ToUpdateRequestObject());
        }

        protected override void OnParent(ICscObjectViewModel viewModel)
        {
            base.OnParent(viewModel);

            var viewModelForChannel = viewModel as ChannelViewModel;
            if (viewModelForChannel == null)
                return;

            // Each configuration read the channel starts is routed to ReadConfiguration with its
            // task and cancellation token.
            viewModelForChannel.ConfigurationReadTaskStarted += (o, e) => ReadConfiguration(e.Task, e.CancellationToken);
        }

        /// <summary>
        /// Runs as async void from the event handler, so every failure is caught here;
        /// IsDataReceived becomes true only on a full, non-cancelled read with at least one output.
        /// </summary>
        private async void ReadConfiguration(Task<ChannelConfigurationDefinitions> task, CancellationToken cancellationToken)
        {
            IsDataReceived = false;
            Update();
            try
            {
                var config = await task;
                // A cancelled read stops here, before any state is replaced.
                cancellationToken.ThrowIfCancellationRequested();

                // A missing or empty output list leaves the working list and grid as they were;
                // the finally block still refreshes state.
                if (config == null)
                    return;

                if (config.DigitalOutputs == null)
                    return;

                if (config.DigitalOutputs.Count == 0)
                    return;

                var items = new List<DeviceDigitalOutput>();
                // The result follows the order of the reported outputs, and working items with no
                // reported match are dropped. Example: working ids 1 and 2, reported ids 2 and 3,
                // gives the edited item 2 with new capabilities, then a new clone of 3.
                foreach (var output in config.DigitalOutputs)
                {
                    var item = _items?.FirstOrDefault(x => x.Id == output.Id);
                    if (item != null && item.InternalId != string.Empty)
                    {
                        // Keeping the existing item preserves the user's edits while taking the
                        // device's current capabilities.
                        item.Capabilities = output.Capabilities; // Update the capabilities in case of firmware update.

                        ServerModelHelpers.Initialize(item, false);
                    }
                    else
                    {
                        item = output.Clone();
                        // A reported output with no usable working item is cloned and initialized
                        // with true rather than false as for kept items.
                        ServerModelHelpers.Initialize(item, true);
                    }

                    items.Add(item);
                }

                _items = items;

                UpdateList(config);

                IsDataReceived = true;
            }
            catch (OperationCanceledException)
            {
            }
            catch (Exception)
            {
                // A failed read leaves IsDataReceived false.
            }
            finally
            {
                // Runs on success, early return, cancellation and failure alike, so bound state
                // always reflects the final IsDataReceived.
                Update();
            }
        }

        /// <summary>
        /// The editor always works on the row selected in the grid.
        /// </summary>
        private void _gridViewModel_CurrentChanged(object sender, EventArgs e)
        {
            EditorViewModel.TableItem = _gridViewModel.Current;
        }

        private bool CompareItems()
        {
            return ServerModelHelpers.Comparer.Equals(_items, _originalItems);
        }

        private void EditorViewModel_Cancelled(object sender, OutputEditorViewModel.EditItemEventArgs e)
        {
            // Cancelling points the editor back at the current row.
            EditorViewModel.TableItem = _gridViewModel.Current;
        }

        private void EditorViewModel_Saved(object sender, OutputEditorViewModel.EditItemEventArgs e)
        {
            // Reset bindings in multiple, so the grid is updated with all changed values
            _gridViewModel.Items.ResetBindings();
        }

        /// <summary>
        /// Any change to the row list refreshes page state and retargets the editor, whose current
        /// row may have changed.
        /// </summary>
        private void Items_ListChanged(object sender, ListChangedEventArgs e)
        {
            Update();
            EditorViewModel.TableItem = _gridViewModel.Current;
        }

        private void UpdateList(ChannelConfigurationDefinitions config)
        {
            // Maps output Id to its reported state; Enumerable.ToDictionary throws on a repeated
            // Id, which ReadConfiguration's catch turns into a failed read.
            var states = config?.DigitalOutputStates?.ToDictionary(x => x.Id, x => x.State);
            // List-changed notifications are suspended while the rows are cleared and refilled.
            using (_gridViewModel.Items.SuspendListChangedEvents(true))
            {
                _gridViewModel.Items.Clear();

                foreach (var output in _items)
                {
                    // An output with no reported state shows the default States value.
                    _gridViewModel.Items.Add(new OutputsTableItem(output) { State = states?.GetValueOrDefault(output.Id) ?? default(DeviceDigitalState.States) });
                }
            }
        }

        /// <summary>
        /// Grid view model for output rows, created with a null base argument.
        /// </summary>
        private class OutputsGridViewModel : BaseGridViewModel<OutputsTableItem>
        {
            public OutputsGridViewModel()
                : base(null)
            {
            }
        }
    }
}
