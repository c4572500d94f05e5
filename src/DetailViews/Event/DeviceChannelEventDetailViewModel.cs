/*
 * Edits an event whose source is a device channel and whose parameters name one VCA rule by id and
 * title. Load decodes the channel event data, looks up the source's channel, and starts an async
 * fetch of that channel's rule definitions from its server. Save writes the id and title back
 * through ParameterHelper. The _task field marks the fetch in flight: while it is set, both
 * commands report they cannot execute, and a fetch that completes after being replaced is
 * discarded. Validation requires a non-empty id that, once definitions are known, exists among
 * them and is not flagged Planned.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Garvanex.Controls.UserControls;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.Common;
using Csc.Views;
using CentralServer;
using Csc.Data;

namespace Garvanex.Shell.Views.DetailViews.Event
{
    public class DeviceChannelEventDetailViewModel : EventDetailViewModel
    {
        /// <summary>
        /// Rules offered in the selector dialog, rebuilt from each fetched definition set; the
        /// VcaId setter also searches them to resolve a title.
        /// </summary>
        private readonly BindingList<VcaRule> _vcaRules;
        private DeviceChannel _channel;
        /// <summary>
        /// Null until a fetch returns definitions; while null, the membership and Planned checks
        /// below pass.
        /// </summary>
        private List<ChannelEventDef> _channelEventDefs;
        /// <summary>
        /// Decoded event parameters; Save overwrites only Id and Title before re-encoding this same
        /// object, so its other decoded fields are written back unchanged.
        /// </summary>
        private ChannelEventData _data;
        private string _id;
        private Task _task;
        private string _title;

        public DeviceChannelEventDetailViewModel()
            : base(EventTypes.VcaRule, Csc.Infrastructure.Validation.UseOption.AddRule)
        {
            _vcaRules = new BindingList<VcaRule>();
            _data = new ChannelEventData();

            LoadServerDataCommand = new HardCommand(ExecuteLoadServerDataCommand, CanExecuteLoadServerDataCommand);
            SelectVcaRuleCommand = new HardCommand(ExecuteSelectVcaRuleCommand, CanExecuteSelectVcaRuleCommand);

            AddValidationRule(() => VcaId,
                instance => this,
                item => !string.IsNullOrEmpty(VcaId),
                item => string.Format(Resources.GenericValidation_FieldMustContainValue_ErrorFormat));

            // Passes while definitions are not yet loaded, so a saved id is not rejected before
            // the server has answered.
            AddValidationRule(() => VcaId,
                instance => this,
                item => (_channelEventDefs == null) || _channelEventDefs.Any(r => r.Id == VcaId),
                item => string.Format(Resources.GenericValidation_FieldValueNotInList_ErrorFormat));

            // Example: an id whose definition carries the Planned flag fails with the
            // unsupported-rule message naming the id; an id with no definition also fails here.
            AddValidationRule(() => VcaId,
               instance => this,
               item =>
               {
                   if (_channelEventDefs == null)
                   {
                       return true;
                   }
                   VcaRuleDef definition = _channelEventDefs.FirstOrDefault(r => r.Id == VcaId);
                   if (definition == null)
                   {
                       return false;
                   }
                   if (definition.Flags.HasFlag(VcaRuleDef.RuleFlags.Planned))
                   {
                       return false;
                   }
                   return true;
               },
               item => string.Format(Resources.VcaEventDetailViewModel_UnsupportedRule, VcaId));
        }

        [NotifyPropertyChanged(false)]
        public bool HasServer
        {
            get { return ((_channel != null) && (_channel.ServerId != 0)); }
        }

        public ICommand LoadServerDataCommand { get; }
        public ICommand SelectVcaRuleCommand { get; }

        [TrackChanges]
        [NotifyPropertyChanged(false)]
        public string VcaId
        {
            get { return _id; }
            set
            {
                _id = value;

                if (String.IsNullOrEmpty(_id))
                {
                    _title = String.Empty;
                }
                else
                {
                    VcaRule rule = _vcaRules.FirstOrDefault(x => x.Id == _id);
                    // Title comes first from a fetched rule, then from the decoded data when the
                    // id is the one loaded, else null, which GenerateTitle turns into an empty
                    // name.
                    _title = rule != null
                        ? rule.Title
                        : (_id == _data.Id)
                            ? _data.Title
                            : null;
                }

                Update();
            }
        }

        [TrackChanges]
        [NotifyPropertyChanged(false)]
        public string VcaTitle
        {
            get { return _title; }
        }

        public override void Load(ICSObject resource, ObjectResult response)
        {
            CentralServer.Event evt = ((CentralServer.Event)resource);
            // New events skip the type check; an existing event of another type returns before
            // base.Load, leaving this model's state untouched.
            if (!resource.IsNew())
            {
                if (evt.EventType != MyEventType)
                {
                    return;
                }
            }

            base.Load(resource, response);

            // A new event of another type starts from empty parameter data.
            _data = evt.EventType == MyEventType
                ? ParameterHelper.DecodeAsChannelEventData(evt)
                : new ChannelEventData();
            // Fields are set directly, bypassing the setter's lookup and Update call, before
            // ResetChanges runs on the loaded values.
            _id = _data.Id;
            _title = _data.Title;

            if (SourceId != 0)
            {
                LoadChannel();
            }

            ResetChanges();
            UpdateState();
        }

        public override void Save(ICSObject resource, UpdateRequest request)
        {
            base.Save(resource, request);

            CentralServer.Event evt = ((CentralServer.Event)resource);
            // Copies the current selection into the decoded data so Encode writes it.
            _data.Id = _id;
            _data.Title = _title;
            ParameterHelper.Encode(_data, evt);
        }

        protected override string GenerateTitle()
        {
            string sourceName = GetSource()?.Title;
            string vcaName = VcaTitle ?? string.Empty;

            return CsObjectHelpers.GenerateDeviceAdvancedEventTitle(sourceName, vcaName);
        }

        protected override void OnSourceChanged()
        {
            // The old rule id belonged to the previous channel, so it is cleared and validation
            // flags the empty field until a new rule is chosen.
            VcaId = string.Empty;
            LoadChannel();
        }

        private bool CanExecuteLoadServerDataCommand()
        {
            return ((_channel != null)
                && (_channel.ServerId != 0)
                && (_task == null));
        }

        private bool CanExecuteSelectVcaRuleCommand()
        {
            return (_task == null);
        }

        private async void ExecuteLoadServerDataCommand()
        {
            // Clearing the definitions first makes the list-based validation pass while the new
            // fetch runs.
            _channelEventDefs = null;
            if (_channel.ServerId != 0)
            {
                Task<ChannelConfigurationDefinitions> task = null;
                try
                {
                    task = ServerHelpers.ExecuteAsync(_channel.ServerId,
                        x => x.GetChannelConfigurationDefinitions(_channel.Id,
                            ChannelConfigurationDefinitions.DefinitionFlags.VcaRule),
                        CancellationToken.None);
                    // Recording the task lets a later call replace it, which marks this one as
                    // stale.
                    _task = task;

                    ChannelConfigurationDefinitions configDef = await task;
                    // Example: the source changes twice quickly; the first fetch finishes after
                    // the second began, finds _task holding the second task and returns without
                    // touching the rule list.
                    if (_task != task)
                    {
                        return;
                    }

                    _task = null;
                    _channelEventDefs = configDef?.Events;

                    // The rule list is rebuilt only once fresh definitions arrive; LoadChannel has
                    // already emptied it for a new channel.
                    _vcaRules.Clear();

                    if (_channelEventDefs != null)
                    {
                        foreach (ChannelEventDef definition in _channelEventDefs)
                        {
                            var rule = new VcaRule()
                            {
                                Id = definition.Id,
                                Title = definition.Title,
                                Enabled = !definition.Flags.HasFlag(VcaRuleDef.RuleFlags.Planned)
                            };

                            _vcaRules.Add(rule);
                        }
                    }
                }
                catch
                {
                    // Errors are swallowed; _task is cleared only if this fetch is still current,
                    // and the definitions stay null.
                    if (_task == task)
                    {
                        _task = null;
                    }
                }
                finally
                {
                    // Runs on success, failure and the stale return alike, so command state is
                    // refreshed in every case.
                    UpdateState();
                }
            }
        }

        private void ExecuteSelectVcaRuleCommand()
        {
            try
            {
                // A snapshot is handed to the selector so the dialog works on its own list.
                List<VcaRule> vcaRules = _vcaRules.ToList();
                VcaRule current = vcaRules.FirstOrDefault(x => x.Id == _id);

                var selector = new SingleItemSelectorViewModel<VcaRule>(
                    vcaRules,
                    x => x.Enabled)
                {
                    Current = current,
                    Caption = Resources.TableTitle_Device_advanced_vents
                };

                Control rulesView = new ViewWrapper
                {
                    View = new VcaRuleSelectorView() {ViewModel = selector, TableCaption = Resources.TableTitle_Device_advanced_vents},
                    ViewHeaderControlMode = Garvanex.Controls.UserControls.CscViewHeaderControl.ViewHeaderControlMode.ShowOkCancel
                };

                // The selection is applied only when the dialog returns true with an item chosen;
                // the setter then resolves the title.
                if (DialogUtils.ShowDialogView(rulesView) && selector.Current != null)
                {
                    VcaId = selector.Current.Id;
                }
            }
            finally
            {
                UpdateState();
            }
        }

        private void LoadChannel()
        {
            // Reset first so a source with no matching object leaves no channel and HasServer
            // false.
            _channel = null;

            if (GetSource() != null)
            {
                ObjectRequestEx request = new ObjectRequestEx();
                request.Resources.Add(GetSource());
                IEnumerable<DeviceChannel> channels = Globals.CurrentSession.DataManager.GetObjects(request).
                    GetCsObjects<DeviceChannel>();
                // SingleOrDefault gives null when the request returns no channel.
                _channel = channels.SingleOrDefault();
            }

            // Emptied so rules from the previous channel are not offered while the new fetch runs.
            _vcaRules.Clear();
            // Starts the fetch for the newly loaded channel.
            LoadServerDataCommand.Execute(null);
        }
    }
}
