/*
 * View model for a video-content-analytics event. It keeps the chosen rule id and title, loads the
 * source's device channel, and fetches rule definitions from that channel's server on a background
 * task. Load decodes VcaRuleData from the event, and Save writes the id and title back into it. A
 * source change clears the selection and reloads the channel, which starts a fetch. NotifyUiTask
 * then rebuilds the rule list on the UI thread, applying only the newest task's result, and both
 * commands are disabled while a task is pending.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using CentralServer;
using Garvanex.Controls.Helpers;
using Garvanex.Controls.UserControls;
using Csc.Data;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Csc.Infrastructure.Validation;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Views.Common;
using Csc.Views;

namespace Garvanex.Shell.Views.DetailViews.Event
{
    public class VcaEventDetailViewModel : EventDetailViewModel
    {
        #region Construction

        public VcaEventDetailViewModel()
            : base(CentralServer.EventTypes.VideoContentAnalytics, UseOption.Locked)
        {
            // Both objects must exist before Load or the VcaId setter runs, since the setter reads
            // each of them.
            _vcaRules = new BindingList<VcaRule>();
            _data = new VcaRuleData();

            LoadServerDataCommand = new
                HardCommand
                (
                    ExecuteLoadServerDataCommand,
                    CanExecuteLoadServerDataCommand
                );

            SelectVcaRuleCommand = new
                HardCommand
                (
                    ExecuteSelectVcaRuleCommand,
                    CanExecuteSelectVcaRuleCommand
                );

            AddValidationRule(() => VcaId, () => this, x => !string.IsNullOrEmpty(VcaId),
                x => string.Format(Shell.Properties.Resources.GenericValidation_FieldMustContainValue_ErrorFormat));
            // While _vcaRuleDefs is null (not fetched yet, or no server), this check passes, so an
            // id that has not been verified is accepted.
            AddValidationRule(() => VcaId, () => this, x => _vcaRuleDefs == null || _vcaRuleDefs.Any(r => r.Id == VcaId),
                x => string.Format(Shell.Properties.Resources.GenericValidation_FieldValueNotInList_ErrorFormat));
            // This is kept apart from the rule above so that a missing id and a disabled rule give
            // different messages. A missing id fails both rules.
            AddValidationRule(() => VcaId, () => this,
                x =>
                {
                    if (_vcaRuleDefs == null)
                        return (true);

                    var rule = _vcaRuleDefs.FirstOrDefault(r => r.Id == VcaId);

                    if (rule == null)
                        return (false);

                    if (rule.Flags.HasFlag(VcaRuleDef.RuleFlags.Disabled))
                        return (false);

                    return (true);
                },
                x => string.Format(Shell.Properties.Resources.VcaEventDetailViewModel_UnsupportedRule, VcaId));
        }

        #endregion

        #region Properties

        /// <summary>
        /// A ServerId of 0 counts as no server.
        /// </summary>
        [NotifyPropertyChanged(false)]
        public bool HasServer => _channel != null && _channel.ServerId != 0;

        public ICommand LoadServerDataCommand { get; }

        public ICommand SelectVcaRuleCommand { get; }

        [TrackChanges]
        [NotifyPropertyChanged(false)]
        public string VcaId
        {
            get
            {
                return _id;
            }
            set
            {
                // The title is resolved here. An empty id gives an empty title. Otherwise the
                // fetched rows are searched first, then the stored data if the id equals _data.Id,
                // else the title is null. Example: an id absent from _vcaRules and different from
                // _data.Id leaves VcaTitle null.
                _id = value;

                if (string.IsNullOrEmpty(_id))
                    _title = string.Empty;
                else
                {
                    VcaRule match = _vcaRules.FirstOrDefault(x => x.Id == _id);

                    _title = match != null ? match.Title : (_id == _data.Id ? _data.Title : null);
                }

                // Called only after _title is set, so whatever Update refreshes sees a matching id
                // and title.
                Update();
            }
        }

        /// <summary>
        /// Read-only; it changes only through the VcaId setter or Load.
        /// </summary>
        [TrackChanges]
        [NotifyPropertyChanged(false)]
        public string VcaTitle
        {
            get
            {
                return _title;
            }
        }

        #endregion

        #region EventViewModel implementation

        public override void Load(ICSObject resource, ObjectResult response)
        {
            var t = (CentralServer.Event)resource;

            // An existing event of another type is ignored. A new event of another type loads with
            // an empty VcaRuleData.
            if (!resource.IsNew() && t.EventType != MyEventType)
                return;

            base.Load(resource, response);

            _data = (t.EventType == MyEventType) ? t.DecodeAsVcaRuleData() : new VcaRuleData();

            // The fields are set directly instead of through VcaId, so the title comes from the
            // stored data with no list lookup and no Update call.
            _id = _data.Id;
            _title = _data.Title;

            if (SourceId != 0)
                LoadChannel();

            // Makes the loaded values the baseline for change tracking.
            ResetChanges();

            UpdateState();
        }

        public override void Save(ICSObject resource, UpdateRequest request)
        {
            base.Save(resource, request);

            var t = (CentralServer.Event)resource;

            // The object decoded in Load is reused, so its other fields are encoded as they were
            // loaded.
            _data.Id = _id;
            _data.Title = _title;

            _data.Encode(t);
        }
        #endregion

        #region EventDetailViewModel implementation

        protected override string GenerateTitle()
        {
            var deviceData = GetSource()?.Title;
            // A null title from an unresolved id becomes empty for the title generator.
            var fdrData = VcaTitle ?? string.Empty;

            return CsObjectHelpers.GenerateVcaEventTitle(deviceData, fdrData);
        }

        protected override void OnSourceChanged()
        {
            // The old rule belongs to the previous source's channel, so the selection is cleared
            // before the reload.
            VcaId = string.Empty;

            LoadChannel();
        }

        #endregion

        #region Member functions

        private bool CanExecuteLoadServerDataCommand()
        {
            return _channel != null && _channel.ServerId != 0 && _task == null;
        }

        private bool CanExecuteSelectVcaRuleCommand()
        {
            return _task == null;
        }

        private void ExecuteLoadServerDataCommand()
        {
            // GetObjectData runs off the UI thread. The continuation uses the current
            // synchronization context, so this command must be run from the UI thread.
            _task = TaskHelpers.HandleAndShowException(Task.Factory.StartNew(GetObjectData));
            _task.ContinueWith(NotifyUiTask, TaskScheduler.FromCurrentSynchronizationContext());

            // Runs after _task is set, so both CanExecute checks see the running task.
            UpdateState();
        }

        private void ExecuteSelectVcaRuleCommand()
        {
            try
            {
                // Works on a snapshot of the list. The selector allows only Enabled rows and
                // preselects the row for the current id, if one is listed.
                List<VcaRule> vcaRules = _vcaRules.ToList();
                VcaRule vcaRuleMatch = vcaRules.FirstOrDefault(x => x.Id == _id);

                var viewModel = new SingleItemSelectorViewModel<VcaRule>(vcaRules, x => x.Enabled)
                {
                    Current = vcaRuleMatch,
                    Caption = Shell.Properties.Resources.TableTitle_VCA_rules
                };

                var wrapper = new ViewWrapper
                {
                    View = new VcaRuleSelectorView
                    {
                        ViewModel = viewModel,
                        TableCaption = Shell.Properties.Resources.TableTitle_VCA_rules
                    },
                    ViewHeaderControlMode = Controls.UserControls.CscViewHeaderControl.ViewHeaderControlMode.OnlyCaption
                };

                // VcaId changes only when the dialog is confirmed with a row chosen; cancelling
                // keeps the current id.
                if (wrapper.ShowDialogView(null) && viewModel.Current != null)
                    VcaId = viewModel.Current.Id;
            }
            finally
            {
                // State is refreshed even if showing the dialog throws.
                UpdateState();
            }
        }

        private void GetObjectData()
        {
            // Reset first, so an early return with no server leaves the definitions unknown.
            _vcaRuleDefs = null;

            // Read once: closing the view (its source cleared) sets _channel to null while this runs.
            var channel = _channel;
            if ((channel?.ServerId ?? 0) == 0)
                return;

            // The result is written to _vcaRuleDefs on the worker thread and read later by
            // NotifyUiTask on the UI thread.
            ServerHelpers.TryExecute(channel.ServerId, x => x.GetVcaRules(channel), out _vcaRuleDefs, out Exception e);
        }

        private void LoadChannel()
        {
            // With no source the channel stays null, so HasServer is false.
            _channel = null;

            if (GetSource() != null)
            {
                ObjectRequestEx request = new ObjectRequestEx();

                request.Resources.Add(GetSource());

                IEnumerable<DeviceChannel> result
                    = Globals.CurrentSession.DataManager.GetObjects(request).GetCsObjects<DeviceChannel>();

                // SingleOrDefault expects at most one channel for the source and throws if more
                // than one is returned.
                _channel
                    = result.SingleOrDefault();
            }

            // The previous channel's rows are dropped at once, before the new fetch finishes.
            _vcaRules.Clear();

            LoadServerDataCommand.Execute(null);
        }

        private void NotifyUiTask(Task parent)
        {
            // A completion from a task that a later fetch has replaced is ignored.
            if (_task != parent)
                return;

            _task = null;

            _vcaRules.Clear();

            if (_vcaRuleDefs != null)
            {
                foreach (VcaRuleDef rule in _vcaRuleDefs)
                {
                    // Disabled rules stay listed with Enabled false, so the selector shows them
                    // greyed and will not select them.
                    VcaRule vm = new VcaRule
                    {
                        Id = rule.Id,
                        Title = rule.Title,
                        Enabled = !rule.Flags.HasFlag(VcaRuleDef.RuleFlags.Disabled)
                    };

                    _vcaRules.Add(vm);
                }
            }

            UpdateState();
        }

        #endregion

        #region Fields

        /// <summary>
        /// Rows offered by the selector and used to resolve VcaTitle.
        /// </summary>
        private readonly BindingList<VcaRule> _vcaRules;

        /// <summary>
        /// Channel of the current source; null when there is no source.
        /// </summary>
        private CentralServer.DeviceChannel _channel;

        /// <summary>
        /// Rule data decoded in Load and encoded again in Save.
        /// </summary>
        private CentralServer.VcaRuleData _data;

        private string _id;

        /// <summary>
        /// The pending fetch; while it is non-null, both commands are disabled.
        /// </summary>
        private Task _task;

        private string _title;

        /// <summary>
        /// Rule definitions from the server. Null means unknown, and the validation rules treat
        /// that as passing.
        /// </summary>
        private List<VcaRuleDef> _vcaRuleDefs;

        #endregion
    }
}
