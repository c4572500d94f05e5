/*
 * Backs a dialog that edits several device channels at once. Each added DeviceChannel is wrapped
 * in a ChannelViewModel, loaded, and kept in a binding list whose changes call Update. Setting
 * ActiveViewType raises events so the view can swap panels, and a handler supplies the matching
 * grid view model. OK validates every registered grid and jumps to the first invalid one.
 * Otherwise, after a confirmation, it sends one update request built from copies of the changed
 * channels and closes only if every result succeeds.
 */
using CentralServer;
using Csc.Data;
using Csc.Infrastructure.Annotations;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.BulkEdit.MultipleChannel.Grids;
using Garvanex.Shell.Views.Common;
using Garvanex.Shell.Views.DetailViews;
using Csc.Views.Grids;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using UpdateRequest = Garvanex.Shell.Views.DetailViews.UpdateRequest;

namespace Garvanex.Shell.Views.BulkEdit.MultipleChannel
{
    public partial class MultipleChannelViewModel : DialogViewModel
    {
        #region Private Fields

        /// <summary>
        /// Holds whatever a handler put into ViewChangedEventArgs.ViewModel on the last grid
        /// switch; it is later cast to IValidatableGridViewModel.
        /// </summary>
        private object _activeGridViewModel;
        private MultipleChannelGridViewType _activeGridViewType;

        MultipleChannelViewType _activeViewType;

        private readonly BindingList<ChannelViewModel> _channels = new BindingList<ChannelViewModel>();

        /// <summary>
        /// Filled from outside through GridViewModelMap; entries may be null, and OK skips those.
        /// </summary>
        readonly Dictionary<MultipleChannelGridViewType, IValidatableGridViewModel> _gridViewModelMap = new Dictionary<MultipleChannelGridViewType, IValidatableGridViewModel>();

        #endregion

        #region Private Fields

        /// <summary>
        /// Several view types can share one grid type; all four listed here share Channel, so
        /// switching among them never changes the grid.
        /// </summary>
        private readonly Dictionary<MultipleChannelViewType, MultipleChannelGridViewType> _viewGridViewMap =
            new Dictionary<MultipleChannelViewType, MultipleChannelGridViewType>
                {
                    {MultipleChannelViewType.Details, MultipleChannelGridViewType.Channel},
                    {MultipleChannelViewType.MotionDetector, MultipleChannelGridViewType.Channel},
                    {MultipleChannelViewType.MainstreamVideoConfiguration, MultipleChannelGridViewType.Channel},
                    {MultipleChannelViewType.SubstreamVideoConfiguration, MultipleChannelGridViewType.Channel}
                };

        private readonly Dictionary<MultipleChannelViewType, ChangeableViewModel> _viewModelMap =
            new Dictionary<MultipleChannelViewType, ChangeableViewModel>();

        #endregion

        #region Constructor

        public MultipleChannelViewModel()
        {
            Caption = "Multiple channel edit";

            // Both commands are created before RefreshPersistedData runs.
            OkCommand = new HardCommand(ExecuteOkCommand, CanExecuteOkCommand);
            CancelCommand = new HardCommand(ExecuteCancelCommand, CanExecuteCancelCommand);

            RefreshPersistedData();

            // Subscribed after RefreshPersistedData, so Update runs only for list changes made
            // from here on.
            _channels.ListChanged += _channels_ListChanged;
            ChannelsGridViewModel = new ChannelsGridViewModel(this);
        }

        #endregion

        #region Public Events

        public event EventHandler<ViewChangedEventArgs<MultipleChannelGridViewType>> ActiveGridViewChanged;

        public event EventHandler<ViewChangedEventArgs<MultipleChannelViewType>> ActiveViewChanged;

        #endregion

        public void AddChannels(IEnumerable<DeviceChannel> channels)
        {
            foreach (DeviceChannel channel in channels)
            {
                ChannelViewModel channelModel = new ChannelViewModel(channel);
                // Each channel is loaded with the dialog's current CancellationToken, so the token
                // should be set before channels are added.
                channelModel.Load(CancellationToken);
                // Adding to the binding list raises ListChanged, so Update runs once per added
                // channel.
                Channels.Add(channelModel);
                channelModel.PropertyChanged += channelModel_PropertyChanged;
            }
        }

        #region Public Properties

        [UsedImplicitly]
        public MultipleChannelViewType ActiveViewType
        {
            get
            {
                return _activeViewType;
            }
            set
            {
                // Re-assigning the current view returns early and raises no events.
                if (value == _activeViewType)
                {
                    return;
                }

                _activeViewType = value;
                OnPropertyChanged("ActiveViewType");

                ViewChangedEventArgs<MultipleChannelViewType> args =
                    new ViewChangedEventArgs<MultipleChannelViewType>
                    {
                        ViewType = _activeViewType
                    };
                OnActiveViewChanged(args);

                MultipleChannelGridViewType gridViewType;
                // A view type missing from the map leaves gridViewType at the enum default rather
                // than failing.
                _viewGridViewMap.TryGetValue(args.ViewType, out gridViewType);

                // Example: going from Details to MotionDetector raises only ActiveViewChanged,
                // since both map to Channel and the grid stays as it is.
                if (gridViewType == _activeGridViewType)
                {
                    return;
                }

                _activeGridViewType = gridViewType;

                ViewChangedEventArgs<MultipleChannelGridViewType> gridArgs =
                    new ViewChangedEventArgs<MultipleChannelGridViewType>
                    {
                        ViewType = _activeGridViewType
                    };
                // Handlers are expected to fill gridArgs.ViewModel, which is read back right
                // after.
                OnActiveGridViewChanged(gridArgs);
                // The value must be null or implement IValidatableGridViewModel, otherwise the
                // cast below throws.
                _activeGridViewModel = gridArgs.ViewModel;

                ((IValidatableGridViewModel)_activeGridViewModel)?.Refresh();
            }
        }

        public ICommand ApplyCommand { get; private set; }

        public ICommand CancelCommand { get; }

        public CancellationToken CancellationToken { get; set; }

        public BindingList<ChannelViewModel> Channels
        {
            get
            {
                return _channels;
            }
        }

        public ChannelsGridViewModel ChannelsGridViewModel { get; private set; }

        public Dictionary<MultipleChannelGridViewType, IValidatableGridViewModel> GridViewModelMap
        {
            get
            {
                return _gridViewModelMap;
            }
        }

        public ICommand OkCommand { get; }

        public Dictionary<MultipleChannelViewType, ChangeableViewModel> ViewModelMap
        {
            get
            {
                return _viewModelMap;
            }
        }

        #endregion

        #region Protected Methods

        protected virtual void OnActiveGridViewChanged(ViewChangedEventArgs<MultipleChannelGridViewType> e)
        {
            // Copying the delegate to a local first means an unsubscribe between the null check
            // and the call cannot make the call hit null.
            EventHandler<ViewChangedEventArgs<MultipleChannelGridViewType>> handler = ActiveGridViewChanged;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        protected virtual void OnActiveViewChanged(ViewChangedEventArgs<MultipleChannelViewType> e)
        {
            EventHandler<ViewChangedEventArgs<MultipleChannelViewType>> handler = ActiveViewChanged;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        #endregion

        #region Private Event Handles

        private void _channels_ListChanged(object sender, ListChangedEventArgs e)
        {
            Update();
        }

        private void channelModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            ChannelViewModel obj = (ChannelViewModel)sender;
        }
        #endregion

        #region Private Methods

        private void ExecuteOkCommand()
        {
            // Every non-null grid is validated before any IsValid is read, so UpdateState sees the
            // results of all of them.
            foreach (KeyValuePair<MultipleChannelGridViewType, IValidatableGridViewModel> pair in
                _gridViewModelMap.Where(x => x.Value != null))
            {
                pair.Value.Validate();
            }

            UpdateState();
            // Only the first invalid grid found in dictionary order is handled, because the loop
            // returns on its first pass.
            foreach (
                var gridViewType in
                    _gridViewModelMap.Where(x => x.Value != null)
                        .Select(x => x)
                        .Where(valid => !valid.Value.IsValid))
            {
                MultipleChannelGridViewType gridViewType1 = gridViewType.Key;
                // Picks the view type with the lowest enum value among those mapped to the invalid
                // grid; for Channel that is the lowest of the four mapped views. If none maps,
                // FirstOrDefault yields the enum default.
                MultipleChannelViewType multipleChannelViewType = (from x in _viewGridViewMap
                                                                   where x.Value == gridViewType1
                                                                   select x.Key
                                                                       into x
                                                                       orderby x
                                                                       select x).FirstOrDefault();
                // Switching the view first lets the matching grid become active before its error
                // is shown.
                ActiveViewType = multipleChannelViewType;
                gridViewType.Value.ActivateError();

                return;
            }

            // Anything other than Yes leaves the dialog open with all edits kept.
            if (
                (DialogResult)DialogUtils.ShowConfirmation(Properties.Resources.BulkEdit_ConfirmationQuestion,
                    Properties.Resources.BulkEdit_ConfirmationInfo, Properties.Resources.BulkEdit,
                    MessageBoxIcon.Question, "{07A0B8F5-698C-411E-82D4-0978516DB928}") !=
                DialogResult.Yes)
            {
                return;
            }

            UpdateRequest updateRequest = new UpdateRequest();

            foreach (ChannelViewModel channelModel in Channels)
            {
                // Unchanged channels are left out, so the request holds only edited channels.
                if (!channelModel.IsChanged)
                {
                    continue;
                }
                DeviceChannel deviceChannel = channelModel.DeviceChannel.CloneEx();
                // Edits are written into the object returned by CloneEx, not into
                // channelModel.DeviceChannel, and that object is converted into the request entry.
                channelModel.Apply(deviceChannel);
                UpdateRequestObject updateRequestObject = deviceChannel.ToUpdateRequestObject();
                updateRequest.UpdateRequestObjects.Add(updateRequestObject);
            }

            // Titles come from the current session's data reader cache.
            Utils.AddTempTitles(updateRequest, Globals.CurrentSession.DataReader.Cache);

            IList<UpdateResult> updateResults = Utils.UpdateObjects(updateRequest.UpdateRequests, DatabaseType.System);
            // For a null result, a result count that differs from the request count, or any null
            // or non-zero ErrorCode result, the method returns and the dialog stays open with the
            // edits intact.
            if (updateResults == null)
            {
                return;
            }

            if (updateResults.Count != updateRequest.UpdateRequests.Count)
            {
                return;
            }

            if (updateResults.Any(updateResult => updateResult == null || updateResult.ErrorCode != 0))
            {
                return;
            }

            // Reached only when every update result is non-null with ErrorCode 0.
            Close(true);
        }

        private bool CanExecuteCancelCommand()
        {
            return true;
        }
        private bool CanExecuteOkCommand()
        {
            // OK is enabled only while at least one channel reports IsChanged.
            return Channels.Count(x => x.IsChanged) > 0;
        }
        private void ExecuteCancelCommand()
        {
            // Closes without sending anything; unsent edits are dropped with the dialog.
            Close(false);
        }
        #endregion
    }
}
