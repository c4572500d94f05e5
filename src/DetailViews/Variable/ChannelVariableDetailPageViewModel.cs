/*
 * Backs a detail page that edits a variable tied to a device channel. Load copies the resource's
 * title, parent channel and variable definition into properties, and Save writes them back. Load
 * also starts a fetch of the channel's variable definitions from the channel's server. While a
 * fetch runs, _counterCts is set, which disables both fetching and variable selection. Choosing
 * another channel clears the variable, cancels the running fetch and starts a new one. The
 * variable selector offers the fetched list, and the validation rules require a non-blank title, a
 * chosen channel and a variable found in that list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using CentralServer;
using Csc.Infrastructure.Annotations;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Csc.Infrastructure.Utililities;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.Common;
using Csc.Views;

namespace Garvanex.Shell.Views.DetailViews.Variable
{
    [SuppressMessage("StyleCop.CSharp.MaintainabilityRules", "SA1402:FileMayOnlyContainASingleClass", Justification = "Reviewed.")]
    public class ChannelVariableDetailPageViewModel : GarvanexPageViewModel, ICSObjectPageViewModel, ITitleProvider
    {
        private readonly BindingList<VariableValueTypes> _valueTypes =
            new BindingList<VariableValueTypes>
            {
                VariableValueTypes.Boolean, VariableValueTypes.Number, VariableValueTypes.Text
            };

        /// <summary>
        /// Filled by ExecuteGetCameraDataCommand, shown by the variable selector and checked by the
        /// last validation rule. It is cleared when each fetch starts, so it stays empty while a
        /// fetch runs or after a fetch fails.
        /// </summary>
        private readonly List<VariableDef> _variableDefs = new List<VariableDef>();
        /// <summary>
        /// Set while a fetch is running and used as the busy flag checked by both can-execute
        /// methods.
        /// </summary>
        private CancellationTokenSource _counterCts;

        private CentralServer.Variable _resource;
        private string _title;

        public ChannelVariableDetailPageViewModel()
        {
            SelectParentIdCommand = new HardCommand(ExecuteSelectParentIdCommand, CanExecuteSelectParentIdCommand);
            SelectVariableCommand = new HardCommand(ExecuteSelectVariableCommand, CanExecuteSelectVariableCommand);
            GetCameraDataCommand = new HardCommand(() => ExecuteGetCameraDataCommand(false),
                CanExecuteGetCameraDataCommand);

            AddValidationRule<ChannelVariableDetailPageViewModel, string>(
                () => Title,
                () => this,
                x => !string.IsNullOrWhiteSpace(x.Title),
                x => string.Format(Resources.GenericValidation_FieldCannotBeEmptyOrSpaces_ErrorFormat));

            AddValidationRule<ChannelVariableDetailPageViewModel, int>(
                () => ParentId,
                () => this,
                x => !Equals(x.ParentId, 0),
                x => string.Format(Resources.GenericValidation_FieldValueIsNotSelected_ErrorFormat));

            // A variable is required only once a channel is chosen; with ParentId 0 the channel
            // rule reports the problem instead.
            AddValidationRule<ChannelVariableDetailPageViewModel, VariableDef>(
                () => VariableDef,
                () => this,
                x => (x.ParentId == 0) || x.VariableDef != null,
                x => string.Format(Resources.GenericValidation_FieldValueIsNotSelected_ErrorFormat));

            // The list is cleared when a fetch starts, so a loaded variable fails this rule until
            // a completed fetch returns its token.
            AddValidationRule<ChannelVariableDetailPageViewModel, VariableDef>(
                () => VariableDef,
                () => this,
                x => x.VariableDef == null || x._variableDefs.Any(c => c.Token == VariableDef.Token),
                x => string.Format(Resources.GenericValidation_FieldValueNotInList_ErrorFormat));
        }

        #region Bindable Properties

        public ICommand GetCameraDataCommand { get; private set; }

        /// <summary>
        /// Set only inside this class, and each place that sets it calls Update afterwards.
        /// </summary>
        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public int ParentId { get; private set; }

        public ICommand SelectParentIdCommand { get; private set; }

        public ICommand SelectVariableCommand { get; private set; }

        public BindingList<VariableValueTypes> ValueTypes => _valueTypes;

        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public VariableDef VariableDef { get; private set; }

        public void Load(ICSObject resource, ObjectResult response)
        {
           // The cast throws if the resource is a different ICSObject type.
           _resource =(CentralServer.Variable) resource;
           // Writes the field directly instead of going through SetProperty2, and ResetChanges
           // below then treats the loaded values as unchanged.
           _title = _resource.Title;
            ParentId = _resource.ParentId;
            // A stored variable is rebuilt from its token, name and value type; without a token no
            // variable is selected.
            VariableDef = _resource.VariableToken != null
                ? new VariableDef(_resource.VariableToken, _resource.VariableName, _resource.ValueType)
                : null;
            // Runs with ignoreErrors true, so a failed fetch during loading shows no dialog. The
            // method is async void and is not awaited, so Load returns before the list arrives.
            if (CanExecuteGetCameraDataCommand())
            {
                ExecuteGetCameraDataCommand(true);
            }
            ResetChanges();
            Update();
        }

        public void Save(ICSObject resource, UpdateRequest request)
        {
            var res = (CentralServer.Variable) resource;
            res.Title = _title;
            res.ParentId = ParentId;
            // With no variable selected, the name and token are saved as null and ValueType as the
            // enum default.
            res.VariableName = VariableDef?.Name;
            res.VariableToken = VariableDef?.Token;
            res.ValueType = VariableDef?.ValueType ?? default;
        }

        [TrackChanges]
        public string Title
        {
            get => _title;

            [UsedImplicitly]
            set => SetProperty2(ref _title, value);
        }

        #endregion

        #region Implementation

        public bool CanExecuteSelectParentIdCommand()
        {
            // The channel can be changed only on a new object (negative Id) or on one that has no
            // channel yet.
            return _resource != null && (_resource.Id < 0 || _resource.ParentId == 0);
        }

        public void ExecuteSelectParentIdCommand()
        {
            // The current id lets the dialog preselect the channel. If SelectChannel returns
            // false, the method returns and nothing changes.
            IResource resource = new Resource {Id = ParentId};
            // Refreshes channel data before the choice, so the dialog and the later lookup in
            // GetChannelConfigurationDefinitions see current channels.
            Globals.CurrentSession.DataReader.Refresh(new[] {CSObjectTypes.DeviceChannel});
            if (!Common.Utils.SelectChannel(ref resource)) return;

            ParentId = resource.Id;
            // The previous variable belonged to the old channel.
            VariableDef = null;
            Update();
            // Cancels the running fetch and clears the flag so a new fetch can start at once. The
            // old fetch's finally then leaves _counterCts alone because it no longer holds that
            // source.
            _counterCts?.Cancel();
            _counterCts = null;
            if (CanExecuteGetCameraDataCommand())
            {
                ExecuteGetCameraDataCommand(true);
            }
        }

        private bool CanExecuteGetCameraDataCommand()
        {
            return _counterCts == null && ParentId != 0;
        }

        private bool CanExecuteSelectVariableCommand()
        {
            return _counterCts == null;
        }

        private async void ExecuteGetCameraDataCommand(bool ignoreErrors)
        {
            // A request made while a fetch is running is ignored.
            if (_counterCts != null)
            {
                return;
            }
            _variableDefs.Clear();
            // Kept in a local so the finally block can tell whether this call still owns
            // _counterCts.
            var cts = new CancellationTokenSource();
            _counterCts = cts;
            try
            {
                using (cts)
                {
                    var configurationDef = await GetChannelConfigurationDefinitions(ParentId, cts.Token);
                    // If the fetch was cancelled while awaiting, its result is dropped and is not
                    // added to the list of a newer channel.
                    cts.Token.ThrowIfCancellationRequested();
                    // The definition's Id becomes the token and its Title becomes the name.
                    var variableDefs = configurationDef.Variables.Select(x => new VariableDef(x.Id, x.Title, x.ValueType));
                    _variableDefs.AddRange(variableDefs);
                }
            }
            catch (OperationCanceledException)
            {
                //Do Nothing
            }
            catch (Exception e)
            {
                // Errors show a dialog only when the command is run explicitly. Fetches started by
                // Load or by a channel change stay silent.
                if (!ignoreErrors)
                {
                    Csc.Infrastructure.Bindings.DialogUtils.ShowError(e.Message);
                }
            }
            finally
            {
                // Reset whatever the outcome, unless a newer fetch has taken over, so the commands
                // become available again. The using block has already disposed the source by this point.
                if (_counterCts == cts) _counterCts = null;
            }

            // Runs after every outcome, including cancellation and errors.
            Update();
        }

        private async Task ExecuteGetCameraDataCommandAsync()
        {
            if (_counterCts != null)
            {
                return;
            }

            _variableDefs.Clear();
            _counterCts = new CancellationTokenSource();
            try
            {
                using (_counterCts)
                {
                    var configurationDef = await GetChannelConfigurationDefinitions(ParentId, _counterCts.Token);
                    var variableDefs = configurationDef.Variables.Select(x => new VariableDef(x.Id, x.Title, x.ValueType));
                    _variableDefs.AddRange(variableDefs);
                }
            }
            catch (OperationCanceledException)
            {
                //Do Nothing
            }
            finally
            {
                _counterCts = null;
            }

            Update();
        }

        private void ExecuteSelectVariableCommand()
        {
            // Looks up the current token in the fetched list so the dialog preselects that entry.
            // The result is null if the variable is not in the list.
            var current = VariableDef == null
                ? null
                : _variableDefs.FirstOrDefault(x => x.Token == VariableDef.Token);

            var viewmodel = new SingleItemSelectorViewModel<VariableDef>(_variableDefs)
            {
                Current = current, Caption = Resources.Utils_SelectVariable_Caption
            };
            
            var view = new VariableDefGridSelectorView()
            {
                ViewModel = viewmodel, TableCaption = Resources.VariableConfigDetailViewModel_ExecuteSelectVariableCommand_TableCation
            };

            var result = DialogUtils.ShowDialogView(
                new ViewWrapper()
                {
                    View = view,
                    ViewHeaderControlMode = Controls.UserControls.CscViewHeaderControl.ViewHeaderControlMode.OK_Cancel,
                }, null);

            // If the dialog is cancelled or nothing is chosen, VariableDef stays unchanged.
            if ((bool) result && viewmodel.Current != null)
            {
                VariableDef = viewmodel.Current;
                Update();
            }
        }

        private async Task<ChannelConfigurationDefinitions> GetChannelConfigurationDefinitions(int channelId,
            CancellationToken token)
        {
            // An unknown channel id throws, and ExecuteGetCameraDataCommand reports it through its
            // general exception handler.
            if (!Globals.CurrentSession.DataReader.GetData<CentralServer.DeviceChannel>().TryGetValue(channelId,
                out var channel))
            {
                throw new InvalidOperationException();
            }

            var connection = await Globals.GetConnectionAsync(channel.ServerId);
            // Holds a reference to the connection until the request completes.
            using (connection.UseRef())
            {
                // The token is checked before connecting and again before the request, so a
                // cancelled fetch stops as early as possible.
                token.ThrowIfCancellationRequested();
                await connection.EnsureConnectionAsync(token);
                token.ThrowIfCancellationRequested();
                var result = await connection.DataManager.DoAsync(
                    x => x.GetChannelConfigurationDefinitions(channel.Id,
                        ChannelConfigurationDefinitions.DefinitionFlags.BasicMetadata), token);
                return result;
            }
        }

        #endregion
    }
}
