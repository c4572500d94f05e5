using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using CentralServer;
using Csc.Data;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Csc.Infrastructure.Utililities;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.Common;
using Csc.Views;

namespace Garvanex.Shell.Views.DetailViews.VcaCounter
{
    public class VcaCounterDetailViewModel : TitleProviderResourcePageViewModel, ICSObjectPageViewModel
    {
        public VcaCounterDetailViewModel()
        {
            VcaCounters = new List<ChannelVcaCounter>();
            AddValidationRule(() => Title,
                () => this,
                x => !string.IsNullOrWhiteSpace(x.Title),
                x => string.Format(Resources.GenericValidation_FieldCannotBeEmptyOrSpaces_ErrorFormat));
            AddValidationRule(() => ParentId,
                () => this,
                x => x.ParentId != 0,
                x => string.Format(Resources.GenericValidation_FieldValueIsNotSelected_ErrorFormat));
            // A counter is required only once a channel is set, so an unset channel reports a
            // single error, not two.
            AddValidationRule(() => VcaCounter,
                () => this,
                x => x.ParentId == 0 || x.VcaCounter != null,
                x => string.Format(Resources.GenericValidation_FieldValueIsNotSelected_ErrorFormat));
            // The chosen counter must be one the channel's server offered. If the list failed to
            // load, it stays empty and this rule fails for any stored counter.
            AddValidationRule(() => VcaCounter,
                () => this,
                x => x.ParentId == 0 || x.VcaCounter == null || x.VcaCounters.Any(c => c.Id == VcaCounter.Id),
                x => string.Format(Resources.GenericValidation_FieldValueNotInList_ErrorFormat));
        }

        /// <summary>
        ///     Gets the get camera data command.
        /// </summary>
        /// <value>
        ///     The get camera data command.
        /// </value>
        public ICommand GetCameraDataCommand { get; private set; }

        /// <summary>
        ///     Gets or sets the identifier of the parent.
        /// </summary>
        /// <value>
        ///     The identifier of the parent.
        /// </value>
        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public int ParentId { get; private set; }

        /// <summary>
        ///     Gets or sets the select channel identifier command.
        /// </summary>
        /// <value>
        ///     The select channel identifier command.
        /// </value>
        public ICommand SelectChannelIdCommand { get; protected set; }

        /// <summary>
        ///     Gets or sets the select counter command.
        /// </summary>
        /// <value>
        ///     The select counter command.
        /// </value>
        public ICommand SelectCounterCommand { get; protected set; }

        /// <summary>
        ///     Gets or sets the vca counter.
        /// </summary>
        /// <value>
        ///     The vca counter.
        /// </value>
        [NotifyPropertyChanged(false)]
        [TrackChanges(typeof(EqualityComparer))]
        public ChannelVcaCounter VcaCounter { get; protected set; }

        /// <summary>
        ///     The vca counters
        /// </summary>
        protected readonly List<ChannelVcaCounter> VcaCounters;

        /// <summary>
        /// While this is non-null a load is running, and the get and select-counter commands stay
        /// disabled.
        /// </summary>
        private CancellationTokenSource _counterCts;
        private CentralServer.VcaCounter _resource;

        /// <summary>
        ///     Loads the specified resource.
        /// </summary>
        /// <param name="resource">The resource.</param>
        /// <param name="response">The response.</param>
        public void Load(ICSObject resource, ObjectResult response)
        {
            _resource = (CentralServer.VcaCounter)resource;
            Title = _resource.Title;
            IsAutoTitle = _resource.IsNew();
            ParentId = _resource.ParentId;
            // Rebuilds the stored choice from its token and name so that it shows before the
            // channel's list has loaded.
            VcaCounter = new ChannelVcaCounter { Id = _resource.VcaCounterToken, Title = _resource.VcaCounterName };

            if (CanExecuteGetCameraDataCommand())
            {
                ExecuteGetCameraDataCommand(true);
            }

            // ExecuteGetCameraDataCommand is async void and returns at its first pending await, so
            // this reset usually runs before the counter list arrives. A counter picked by default
            // after that is tracked as a change.
            ResetChanges();
            Update();
        }

        /// <summary>
        ///     Saves the specified resource.
        /// </summary>
        /// <param name="resource">The resource.</param>
        /// <param name="request">The request.</param>
        public void Save(ICSObject resource, UpdateRequest request)
        {
            CentralServer.VcaCounter ccd = (CentralServer.VcaCounter)resource;
            ccd.Title = Title;
            ccd.ParentId = ParentId;
            // VcaCounter is dereferenced here. The constructor rules require it whenever ParentId
            // is non-zero, and ParentId zero fails its own rule.
            ccd.VcaCounterToken = VcaCounter.Id;
            ccd.VcaCounterName = VcaCounter.Title;
        }

        /// <summary>
        ///     Generates the title.
        /// </summary>
        /// <returns></returns>
        protected override string GenerateTitle()
        {
            // Either name may be null when the channel is not cached or no counter is chosen.
            // string.Format renders null arguments as empty text.
            string zoneName = Globals.CurrentSession.DataReader.GetCachedItem<Resource>(ParentId)?.Title;
            string receiverName = VcaCounter?.Title;
            return string.Format(Resources.VcaCounterDetailViewModel_GenerateTitle_Format, zoneName, receiverName);
        }

        /// <summary>
        ///     Initializes this instance.
        /// </summary>
        public override void Initialize()
        {
            InitializeCommands();
        }

        #region Command Implementations

        /// <summary>
        ///     Gets a value indicating whether this instance can execute get camera data command.
        /// </summary>
        /// <value>
        ///     <c>true</c> if this instance can execute get camera data command; otherwise, <c>false</c>.
        /// </value>
        protected virtual bool CanExecuteGetCameraDataCommand()
        {
            // A fetch needs a chosen channel and no load already running.
            return _counterCts == null && ParentId != 0;
        }

        /// <summary>
        ///     Determines whether this instance [can execute select counter command].
        /// </summary>
        /// <returns>
        ///     <c>true</c> if this instance [can execute select counter command] the specified can execute; otherwise, <c>false</c>.
        /// </returns>
        protected bool CanExecuteSelectCounterCommand()
        {
            return _counterCts == null;
        }

        /// <summary>
        ///     Executes the get vca counter command.
        /// </summary>
        /// <param name="ignoreErrors">if set to <c>true</c> [ignore errors].</param>
        protected virtual async void ExecuteGetCameraDataCommand(bool ignoreErrors)
        {
            // Stops a second load from starting while one is already running.
            if (_counterCts != null) return;

            // Cleared first so counters from the previous channel are never offered for the new
            // one.
            VcaCounters.Clear();
            CancellationTokenSource cts = new CancellationTokenSource();
            _counterCts = cts;

            try
            {
                using (cts)
                {
                    List<ChannelVcaCounter> counters = (await GetChannelConfigurationDefinitions(ParentId, cts.Token)).VcaCounters;
                    cts.Token.ThrowIfCancellationRequested();
                    VcaCounters.AddRange(counters);
                }

                // A counter is filled in only when none is chosen, which means null after a
                // channel change or an empty Id on a new resource. With an empty list,
                // FirstOrDefault leaves it null, and the rule at the constructor then reports that
                // nothing is selected.
                if (VcaCounter == null || string.IsNullOrEmpty(VcaCounter.Id))
                {
                    VcaCounter = VcaCounters.FirstOrDefault();
                }
            }
            catch (OperationCanceledException)
            {
            }
            catch (Exception error)
            {
                // Only the user-triggered refresh reports errors. Load and channel changes pass
                // true.
                if (!ignoreErrors)
                {
                    DialogUtils.ShowError(error.Message);
                }
            }
            finally
            {
                // Reset in finally so the commands are enabled again after success, cancellation
                // or failure, unless a newer load has already replaced it.
                if (_counterCts == cts)
                {
                    _counterCts = null;
                }
            }
            Update();
        }

        /// <summary>
        ///     Executes the select counter command.
        /// </summary>
        protected void ExecuteSelectCounterCommand()
        {
            // Matches by Id, not by instance, because the counter built in Load is never an item
            // of the loaded list. The result is null when the stored Id is not in the list, and
            // the grid then opens with nothing current.
            ChannelVcaCounter currentCounter = VcaCounter != null ? VcaCounters.FirstOrDefault(x => x.Id == VcaCounter.Id) : null;
            SingleItemSelectorViewModel<ChannelVcaCounter> viewModel = new SingleItemSelectorViewModel<ChannelVcaCounter>(VcaCounters)
            {
                Current = currentCounter,
                Caption = Resources.Utils_SelectCounter_Caption
            };

            ViewWrapper view = new ViewWrapper
            {
                View = new ChannelVcaCounterGridSelectorView
                {
                    ViewModel = viewModel,
                    TableCaption = Resources.CounterConfigDetailViewModel_ExecuteSelectCounterCommand_TableCation
                },
                ViewHeaderControlMode = Controls.UserControls.CscViewHeaderControl.ViewHeaderControlMode.Simple
            };

            // Closing the dialog without a confirmed row keeps the current counter.
            if ((bool)DialogUtils.ShowDialogView(view) && viewModel.Current != null)
            {
                VcaCounter = viewModel.Current;
                Update();
            }
        }

        /// <summary>
        ///     Initializes the commands.
        /// </summary>
        protected virtual void InitializeCommands()
        {
            SelectChannelIdCommand = new HardCommand(ExecuteSelectChannelIdCommand, CanExecuteSelectChannelIdCommand);
            SelectCounterCommand = new HardCommand(ExecuteSelectCounterCommand, CanExecuteSelectCounterCommand);
            GetCameraDataCommand = new HardCommand(() => ExecuteGetCameraDataCommand(false), CanExecuteGetCameraDataCommand);
        }

        /// <summary>
        ///     Determines whether this instance [can execute select camera identifier command].
        /// </summary>
        /// <returns>
        ///     <c>true</c> if this instance [can execute select camera identifier command]; otherwise,
        ///     <c>false</c>.
        /// </returns>
        protected virtual bool CanExecuteSelectChannelIdCommand()
        {
            return true;
        }

        /// <summary>
        ///     Executes the select camera identifier command.
        /// </summary>
        protected void ExecuteSelectChannelIdCommand()
        {
            // Passes the current channel in. The chosen one comes back through ref, and a false
            // result leaves everything unchanged.
            IResource activeUnit = new Resource { Id = ParentId };
            if (!Common.Utils.SelectChannel(ref activeUnit))
            {
                return;
            }

            // Cancels a load still running for the previous channel.
            _counterCts?.Cancel();
            _counterCts = null;

            ParentId = activeUnit.Id;
            // The old counter belongs to the previous channel. The reload then defaults to the new
            // channel's first counter.
            VcaCounter = null;

            if (CanExecuteGetCameraDataCommand())
            {
                ExecuteGetCameraDataCommand(true);
            }
            Update();
        }

        #endregion
        /// <summary>
        /// Finds the channel's server in the cached DeviceChannel data and asks it for that
        /// channel's VCA counter definitions. Throws when the channel is not in the cache.
        /// </summary>
        private async Task<ChannelConfigurationDefinitions> GetChannelConfigurationDefinitions(int channelId, CancellationToken token)
        {
            if (!Globals.CurrentSession.DataReader.GetData<DeviceChannel>().TryGetValue(channelId, out var channel))
            {
                throw new InvalidOperationException("");
            }

            CscConnection connection = await Globals.GetConnectionAsync(channel.ServerId);
            using (connection.UseRef())
            {
                // Cancellation is checked before each remote step, so a channel switch stops the
                // chain early.
                token.ThrowIfCancellationRequested();
                await connection.EnsureConnectionAsync(token);

                token.ThrowIfCancellationRequested();
                return await connection.DataManager.DoAsync(x => x.GetChannelConfigurationDefinitions(channel.Id, ChannelConfigurationDefinitions.DefinitionFlags.VcaCounters), token);
            }
        }
    }
}
