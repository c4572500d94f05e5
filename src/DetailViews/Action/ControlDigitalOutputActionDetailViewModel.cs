/*
 * Holds the output and mode chosen for a control-digital-output action, with their titles, and
 * reads and writes them through the action's encoded parameters. Outputs is filled from the parent
 * device of the target's device channel, and Modes from the selected output's definition. Setting
 * OutputId rebuilds Modes and re-picks ModeId. Changing the target clears OutputId, then reloads
 * Outputs. Validation rules reject a non-empty id that is missing from its current list.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Extensions;
using Csc.Infrastructure.Validation;
using CentralServer;
using Csc.Data;
using Csc.Data.Localization;
using Csc.Infrastructure.Bindings.Commands;

namespace Garvanex.Shell.Views.DetailViews.Action
{
	using Device = CentralServer.Device;

	public class ControlDigitalOutputActionDetailViewModel : ActionDetailViewModel
	{
		public ControlDigitalOutputActionDetailViewModel()
			: base(ActionTypes.ControlDigitalOutput, UseOption.Optional)
		{
			_inputs = new BindingList<DigitalOutputDef>();
			_modes = new BindingList<DigitalOutputMode>();

			// An empty id is always valid. A non-empty id must match an Outputs Id by ordinal
			// equality.
			AddValidationRule(() => OutputId,
				() => this,
				x => string.IsNullOrEmpty(OutputId) || Outputs.Any(i => string.Equals(i.Id, OutputId)),
				x => string.Format(Properties.Resources.GenericValidation_FieldValueNotInList_ErrorFormat),
				ValidationSeverity.Error);

			AddValidationRule(() => ModeId,
				() => this,
				x => string.IsNullOrEmpty(ModeId) || Modes.Any(i => string.Equals(i.Id, ModeId)),
				x => string.Format(Properties.Resources.GenericValidation_FieldValueNotInList_ErrorFormat),
				ValidationSeverity.Error);
		}

		[TrackChanges]
		[NotifyPropertyChanged(false)]
		public string OutputId
		{
			get { return _id; }
			set
			{
				// SetField returns false when the value is unchanged, which skips the title lookup
				// and the mode rebuild.
				if (!PropertyChangedNotifier.SetField(ref _id, value))
					return;

				// First throws when a non-empty id is not in Outputs, so callers must pass a
				// listed id or string.Empty.
				_title = _id != string.Empty ? _inputs.First(x => x.Id == _id).Title : string.Empty;

				Update();

				UpdateModes();

				// The current mode is kept if the new output still offers it; otherwise the first
				// mode is used, or empty if there is none. Example: with ModeId "Pulse", switching
				// to an output that offers {"On", "Off"} sets ModeId to "On".
				var mode = _modes.FirstOrDefault(x => x.Id == ModeId) ?? _modes.FirstOrDefault();
				ModeId = mode != null ? mode.Id : string.Empty;
			}
		}

		public BindingList<DigitalOutputDef> Outputs
		{
			get { return _inputs; }
		}

		[TrackChanges]
		public string OutputTitle
		{
			get { return _title; }
		}

		[TrackChanges]
		public string ModeId
		{
			get { return _modeId; }
			set
			{
				if (!PropertyChangedNotifier.SetField(ref _modeId, value))
					return;

				// First throws when a non-empty mode id is not in Modes.
				_modeTitle = _modeId != string.Empty ? _modes.First(x => x.Id == _modeId).Title : string.Empty;

				UpdateState();
			}
		}

		public BindingList<DigitalOutputMode> Modes
		{
			get { return _modes; }
		}

		[TrackChanges]
		public string ModeTitle
		{
			get { return _modeTitle; }
		}

		public override void Load(ICSObject resource,
			ObjectResult response)
		{
			var action = (CentralServer.Action)resource;

			// An existing action of a different type is left unloaded. A new action loads default
			// DigitalOutputData.
			if (!resource.IsNew() && action.ActionType != MyActionType)
				return;

			base.Load(resource, response);

			var data = action.ActionType == MyActionType ? ParameterHelper.DecodeAsDigitalOutputData(action) : new DigitalOutputData();

			// Backing fields are set directly because the setters would look up titles in lists
			// that are not filled yet.
			_id = data.Id;
			_title = data.Title;
			_modeId = data.ModeId;
			_modeTitle = data.ModeTitle;

			// The saved titles are kept even if the reloaded lists no longer contain the saved
			// ids.
			if (GetTarget() != null)
				LoadObject();

			// Resets change tracking so that loaded values do not count as edits.
			ResetChanges();
			UpdateState();
		}

		public override void Save(ICSObject resource,
			UpdateRequest request)
		{
			base.Save(resource, request);

			var action = (CentralServer.Action)resource;

			// Titles are saved together with the ids, so the not-in-list fallbacks can still show
			// them later.
			ParameterHelper.Encode(new DigitalOutputData
			{
				Id = _id,
				ModeId = _modeId,
				Title = _title,
				ModeTitle=_modeTitle
			},
			action);
		}

		protected override string GenerateTitle()
		{
			// With no target, targetName is null and is formatted as empty text.
			var targetName = GetTarget()?.Title;
			var actionName = MyActionType.GetDisplayName();
			var outputTitle = OutputTitle;

			return string.Format(Properties.Resources.ControlDigitalOutputActionDetailViewModel_GenerateTitle_Format,
				targetName, actionName, outputTitle);
		}

		protected override void OnTargetChanged()
		{
			// Clearing the id first also empties Modes and ModeId. If the id is already empty, the
			// setter does nothing.
			OutputId = string.Empty;

			LoadObject();
		}

		private void LoadObject()
		{
			_inputs.Reset(GetPossibleDigitalOutputs());

			UpdateModes();

			UpdateState();
		}

		private void UpdateModes()
		{
			// List-changed events are suspended while the list is rebuilt. An early return still
			// disposes the suspension, which leaves Modes empty.
			using (_modes.SuspendListChangedEvents(true))
			{
				_modes.Clear();

				var def = _inputs.FirstOrDefault(x => x.Id == OutputId);
				if (def == null)
					return;

				_modes.AddRange(def.Modes);
			}
		}

		/// <summary>
		/// Returns an empty list when there is no target, no matching channel, a ParentId of 0, or
		/// no cached parent device.
		/// </summary>
		private IList<DigitalOutputDef> GetPossibleDigitalOutputs()
		{
			if (GetTarget() == null)
				return new List<DigitalOutputDef>();

			var request = new ObjectRequestEx
			{
				Resources = { GetTarget() },
				ObjectTypes = { CSObjectTypes.DeviceChannel }
			};

			var deviceChannel = Globals.CurrentSession.DataManager.GetObjects(request).GetCsObjects<DeviceChannel>().FirstOrDefault(x => x.Id == TargetId);

			// Refreshes the device cache before the parent device is read from it.
			Globals.CurrentSession.DataReader.Refresh(new[] { CSObjectTypes.Device }, DatabaseType.CentralServer);

			var device = deviceChannel != null && deviceChannel.ParentId != 0 ?
				Globals.CurrentSession.DataReader.GetCachedItem<Device>(deviceChannel.ParentId, DatabaseType.CentralServer) :
				null;

			if (device == null)
				return new List<DigitalOutputDef>();

			// Outputs with empty ids are dropped, because empty means "none" in the editors and
			// the validation rules.
			return device.GetDigitalOutputs().AsDigitalOutputList().Where(x => !string.IsNullOrEmpty(x.Id)).ToList();
		}

		/// <summary>
		/// Despite its name, this list holds the digital outputs that Outputs exposes.
		/// </summary>
		private readonly BindingList<DigitalOutputDef> _inputs;
		private readonly BindingList<DigitalOutputMode> _modes;
		private string _id;
		private string _modeId;
		private string _modeTitle;
		private string _title;
	}
}
