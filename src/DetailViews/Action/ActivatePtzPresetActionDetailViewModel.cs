/*
 * Edits the parameters of a preset action: the preset id and title and a priority, held in a
 * PTZPresetData that Load decodes from the action and Save encodes back. Changing the target, or
 * loading with a nonzero TargetId, loads the DeviceChannel and starts a background fetch of its
 * preset definitions. The continuation runs on the captured synchronization context, rebuilds the
 * preset lookup list and raises DataReceived. _task marks a fetch in flight: a superseded task's
 * result is dropped by comparing it with _task, and editing and reloading are blocked while it is
 * set.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using CentralServer;
using Csc.Data;
using Csc.Data.Localization;
using Csc.Infrastructure.Bindings.Commands;
using Csc.Infrastructure.Utililities;
using Csc.Infrastructure.Validation;
using Garvanex.Shell.Helpers;
using Resources = Garvanex.Shell.Properties.Resources;

namespace Garvanex.Shell.Views.DetailViews.Action
{
    public class ActivatePtzPresetActionDetailViewModel : ActionDetailViewModel
    {
        /// <summary>
        /// Filled only by NotifyUiTask, and cleared whenever the channel is reloaded.
        /// </summary>
        private readonly List<ILookupEntry<string>> _ptzPresets = new List<ILookupEntry<string>>();

        private DeviceChannel _channel;
        /// <summary>
        /// Starts as empty data, so the properties can be read before Load runs.
        /// </summary>
        private PTZPresetData _data = new PTZPresetData();
        private List<PTZPresetDef> _ptzPresetDefs;

        /// <summary>
        /// Each fetch replaces this, so an older continuation can tell it has been superseded.
        /// </summary>
        private Task _task;

        public IEnumerable<ILookupEntry<string>> PtzPresets => _ptzPresets;
        public ICommand LoadServerDataCommand { get; private set; }

        public string PtzPresetTitle => _data.Title;

        public int PtzPriority
        {
            get => _data.Priority;
            set => SetProperty2(() => _data.Priority, x => _data.Priority = x, value);
        }

        private readonly BindingList<ILookupEntry> _ptzPriorities = new BindingList<ILookupEntry>();

        public string PtzPresetId
        {
            get => _data.Preset;
            set
            {
                SetProperty(() => _data.Preset, x => _data.Preset = x, value);
                // For any value other than an empty string, First throws InvalidOperationException
                // if the id is not among the loaded presets. An empty id clears the title.
                _data.Title = _data.Preset != string.Empty ? _ptzPresets.First(x => x.Key == _data.Preset).Text : string.Empty;
                UpdateState();
            }
        }

        public BindingList<ILookupEntry> PtzPriorities => _ptzPriorities;

        /// <summary>
        /// False while a fetch is running or when no presets were loaded.
        /// </summary>
        public bool IsPtzEditable => _task == null && _ptzPresets.Count > 0;
        public bool HasServer => _channel != null && _channel.ServerId != 0;

        public ActivatePtzPresetActionDetailViewModel()
            : base(ActionTypes.ActivatePtzPreset, UseOption.Required)
        {
            LoadServerDataCommand = new HardCommand(ExecuteLoadServerDataCommand, CanExecuteLoadServerDataCommand);

            RegisterProperty<ActivatePtzPresetActionDetailViewModel, bool>(x => IsPtzEditable);
            RegisterProperty<ActivatePtzPresetActionDetailViewModel, bool>(x => HasServer);
            RegisterProperty<ActivatePtzPresetActionDetailViewModel, string>(x => PtzPresetTitle);

            // Adds eleven entries, priorities 0 through 10, with int keys and their decimal text.
            for (var i = 0; i <= 10; i++)
            {
                _ptzPriorities.Add(new LookupEntry<int>(i, i.ToString()));
            }
        }

        protected override void OnTargetChanged()
        {
            // Clears the preset that belonged to the previous target. An empty value skips the
            // list lookup in the setter.
            PtzPresetId = string.Empty;

            LoadChannel();
        }

        private void LoadChannel()
        {
            _channel = Globals.CurrentSession.DataManager.LoadObjectEx<DeviceChannel>(TargetId);
            // Clearing _task lets a new fetch start while an older one is still running. The older
            // result is then ignored, because _task no longer refers to it.
            _task = null;
            _ptzPresets.Clear();
            // Uses the same command that the reload button is bound to.
            LoadServerDataCommand.Execute(null);
        }

        private bool CanExecuteLoadServerDataCommand()
        {
            return _channel != null && _channel.ServerId != 0 && _task == null;
        }

        private void ExecuteLoadServerDataCommand()
        {
            // The background lambda uses this local copy, so it keeps the channel that was current
            // when the fetch started even if _channel is replaced.
            var channel = _channel;
            List<PTZPresetDef> defs = null;
            // defs is written on the worker thread and read only in the continuation, after the
            // task has finished.
            _task = Task.Factory.StartNew(() => defs = GetPresetDefs(channel)).HandleAndShowException();
            _task.ContinueWith(t =>
            {
                // Only the current task stores its result. NotifyUiTask makes the same check again
                // before touching the list.
                if (_task == t) _ptzPresetDefs = defs;
                NotifyUiTask(t);
            }, TaskScheduler.FromCurrentSynchronizationContext());
            // From here until NotifyUiTask clears _task, IsPtzEditable and
            // CanExecuteLoadServerDataCommand are false.
            UpdateState();
        }

        private static List<PTZPresetDef> GetPresetDefs(DeviceChannel channel)
        {
            // Null for a channel without a server, so the list ends empty rather than holding the
            // previous result.
            List<PTZPresetDef> defs = null;
            if (channel.ServerId != 0)
            {
                // The second out value is discarded, and only defs is returned.
                ServerHelpers.TryExecute<List<PTZPresetDef>>(channel.ServerId,
                   x => x.GetPTZPresets(channel),
                   out defs, out var _);
            }
            return defs;
        }

        private void NotifyUiTask(Task parent)
        {
            if(_task != parent) return;
            _task = null;
            _ptzPresets.Clear();
            // A null result leaves the list empty. Each definition becomes an entry with its Id as
            // key and its Title as text.
            if (_ptzPresetDefs != null) _ptzPresets.AddRange(_ptzPresetDefs.Select(x => new LookupEntry<string>(x.Id, x.Title)));

            // Raised before UpdateState so the view can rebind the lookup to the refilled list.
            OnDataReceived();
            UpdateState();
        }

        public event EventHandler DataReceived;

        protected virtual void OnDataReceived()
        {
            DataReceived?.Invoke(this, EventArgs.Empty);
        }

        public override void Load(ICSObject resource, ObjectResult response)
        {
            var action = (CentralServer.Action) resource;
            // An existing action of another type is ignored entirely. A new resource loads even if
            // its type differs, and it receives fresh data on the line below.
            if (!resource.IsNew() && action.ActionType != MyActionType) return;
            base.Load(resource, response);

            _data = action.ActionType == MyActionType ? action.DecodeAsPTZPresetData() : new PTZPresetData();

            // A TargetId of zero means there is no target, so no channel is loaded and no fetch
            // starts.
            if (TargetId != 0)
            {
                LoadChannel();
            }

            // The three data fields are registered for tracking before ResetChanges runs.
            TrackChanges(() => _data.Preset);
            TrackChanges(() => _data.Title);
            TrackChanges(() => _data.Priority);
            ResetChanges();
            Update();
        }

        public override void Save(ICSObject resource, UpdateRequest request)
        {
            var action = (CentralServer.Action) resource;
            base.Save(resource, request);

            // The preset data is encoded into the action after the base save has run.
            CentralServer.ParameterHelper.Encode(_data, action);
        }

        protected override string GenerateTitle()
        {
            var target = GetTarget()?.Title;
            var action = MyActionType.GetDisplayName();
            var paramValue = PtzPresetTitle;
            // The format arguments are, in order, the target title (null when there is no target),
            // the action's display name and the preset title.
            return string.Format(Resources.ActivatePtzPresetActionDetailViewModel_GenerateTitle_Format, target, action, paramValue);
        }
    }
}
