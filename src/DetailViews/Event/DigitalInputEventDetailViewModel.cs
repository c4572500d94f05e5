/*
 * Edits an event tied to one digital input of a device channel and one mode of that input, on top
 * of the source, type and title handling of EventDetailViewModel. Load decodes the input and mode
 * ids and titles from the event parameters, and Save encodes them back. Inputs is filled from the
 * selected channel and Modes from the selected input. Changing the source clears the input, which
 * reloads Modes and reselects a mode.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using CentralServer;
using Csc.Data;
using Csc.Data.Localization;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Validation;

namespace Garvanex.Shell.Views.DetailViews.Event
{
	using Event = CentralServer.Event;

	public class DigitalInputEventDetailViewModel : EventDetailViewModel
	{
		private readonly BindingList<DigitalInputDef> _inputs;
		private readonly BindingList<DigitalInputMode> _modes;
		
		/// <summary>
		/// Titles are kept beside their ids so Save can store both; Load writes these fields
		/// directly, skipping the setters' title lookups and mode reset.
		/// </summary>
		private string _id;
		private string _modeId;
		private string _modeTitle;
		private string _title;

		public DigitalInputEventDetailViewModel()
			: base(EventTypes.DigitalInputEvent, UseOption.Required)
		{
			_inputs = new BindingList<DigitalInputDef>();
			_modes = new BindingList<DigitalInputMode>();

			// Empty ids pass; a non-empty id must match an entry of the current Inputs or Modes
			// list.
			AddValidationRule(() => InputId, x => this, x => string.IsNullOrEmpty(InputId) || Inputs.Any(i => string.Equals(i.Id, InputId)),
				x => string.Format(Properties.Resources.GenericValidation_FieldValueNotInList_ErrorFormat), ValidationSeverity.Error);

			AddValidationRule(() => ModeId, x => this, x => string.IsNullOrEmpty(ModeId) || Modes.Any(i => string.Equals(i.Id, ModeId)),
				x => string.Format(Properties.Resources.GenericValidation_FieldValueNotInList_ErrorFormat), ValidationSeverity.Error);
		}

		[TrackChanges]
		[NotifyPropertyChanged(false)]
		public string InputId
		{
			get { return _id; }
			set
			{
				if (!SetField(ref _id, value))
					return;

				// A non-empty id must already be in Inputs, because First takes its title from
				// there.
				_title = _id != string.Empty
					? _inputs.First(x => x.Id == _id).Title
					: string.Empty;

				Update();

				// reload modes and update the current mode in case it doesn't apply to this input
				UpdateModes();

				// Keeps the current mode if the new input offers it, else takes the first mode,
				// else empty; switching to an input whose modes lack the old ModeId selects that
				// input's first mode.
				var new_mode = _modes.FirstOrDefault(x => x.Id == ModeId) ?? _modes.FirstOrDefault();
				ModeId = new_mode != null ? new_mode.Id : string.Empty;
			}
		}

		public BindingList<DigitalInputDef> Inputs
		{
			get { return _inputs; }
		}

		[TrackChanges]
		public string InputTitle
		{
			get { return _title; }
		}

		[TrackChanges]
		public string ModeId
		{
			get { return _modeId; }
			set
			{
				if (!SetField(ref _modeId, value))
					return;

				_modeTitle = _modeId != string.Empty
					? _modes.First(x => x.Id == _modeId).Title
					: string.Empty;

				UpdateState();
			}
		}

		public BindingList<DigitalInputMode> Modes
		{
			get { return _modes; }
		}

		[TrackChanges]
		public string ModeTitle
		{
			get { return _modeTitle; }
		}

		public override void Load(ICSObject resource, ObjectResult response)
		{
			var resource_event = (Event)resource;

			// Check if we were passed the correct type to avoid loading default data
			if (!resource.IsNew() && resource_event.EventType != MyEventType)
				return;

			// Standard load first
			base.Load(resource, response);

			// Load our data from event parameters
			var data = resource_event.EventType == MyEventType
				? ParameterHelper.DecodeAsDigitalInputData(resource_event)
				: new DigitalInputData(); // default parameters

			// base.Load set SourceId, and its change handler cleared the input, so the decoded
			// values overwrite that reset here.
			_id = data.Id;
			_title = data.Title;
			_modeId = data.ModeId;
			_modeTitle = data.ModeTitle;

			// Refills Inputs, and Modes from the restored InputId, so the loaded ids can be
			// matched and validated against the lists.
			if (SourceId != 0)
				LoadObject();

			ResetChanges();
			UpdateState();
		}

		public override void Save(ICSObject resource, UpdateRequest request)
		{
			base.Save(resource, request);

			var resource_event = (Event)resource;

			// Store our data in the event parameters
			ParameterHelper.Encode(new DigitalInputData
			{
				Id = _id,
				ModeId = _modeId,
				Title = _title,
				ModeTitle = _modeTitle
			}, resource_event);
		}

		protected override string GenerateTitle()
		{
			var resource = GetSource();
			var source = resource != null ? resource.Title : null;
			var bucket = Utils.GetDisplayName(MyEventType);
			var detail = InputTitle ?? string.Empty;

			return string.Format(Properties.Resources.DigitalInputEventDetailViewModel_GenerateTitle_Format, source, bucket, detail);
		}

		/// <summary>
		/// Clearing the input empties Modes and sets the mode to empty, and only then is Inputs
		/// refilled for the new channel.
		/// </summary>
		protected override void OnSourceChanged()
		{
			InputId = string.Empty;
			LoadObject();
		}

		private void LoadObject()
		{
			// re-populate inputs
			_inputs.Reset(this.GetInputs());

			UpdateModes();

			UpdateState();
		}

		private void UpdateModes()
		{
			// Change notifications are held back during the clear and refill; when no input
			// matches InputId, Modes is left empty.
			using (_modes.SuspendListChangedEvents(true))
			{
				_modes.Clear();

				var selected_input = _inputs.FirstOrDefault(x => x.Id == InputId);

				if (selected_input == null)
					return;

				_modes.AddRange(selected_input.Modes);
			}
		}

		private List<DigitalInputDef> GetInputs()
		{
			if (GetSource() == null)
				return new List<DigitalInputDef>();

			var request = new ObjectRequestEx();
			request.Resources.Add(GetSource());

			var collection = Globals.CurrentSession.DataManager.GetObjects(request);

			var channel = collection.GetCsObjects<DeviceChannel>().FirstOrDefault(x => x.Id == SourceId);

			if (channel == null)
				return new List<DigitalInputDef>();

			var digital_inputs = AdminSession.GetDigitalInputs(channel.GetDigitalInputs());

			// Inputs with a null or empty id are dropped, so none can match the empty id used for
			// no selection.
			return digital_inputs.Where(x => !string.IsNullOrEmpty(x.Id)).ToList();
		}
	}
}
