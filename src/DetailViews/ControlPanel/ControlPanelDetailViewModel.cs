/*
 * View model for the control panel detail page. Load copies the title, server id and enabled flag
 * from the model, and Save writes them back to a model of the same kind. In between, the
 * properties are validated and tracked for changes, and the server id changes only through the
 * select-server command.
 */
using CentralServer;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Csc.Infrastructure.Validation;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.Common;

namespace Garvanex.Shell.Views.DetailViews.ControlPanel
{
	using Server = CentralServer.Server;

	public class ControlPanelDetailViewModel : GarvanexPageViewModel, ICSObjectPageViewModel, ITitleProvider
	{
		public ControlPanelDetailViewModel()
		{
			AddValidationRule(() => Title, () => this, x => !string.IsNullOrWhiteSpace(x.Title), x => Resources.GenericValidation_FieldCannotBeEmptyOrSpaces_ErrorFormat);
			// A ServerId of zero counts as no server selected.
			AddValidationRule(() => ServerId, () => this, x => x.ServerId != 0, x => Resources.GenericValidation_FieldValueIsNotSelected_ErrorFormat);

			SelectServerCommand = new HardCommand(ExecuteSelectServerCommand, CanExecuteSelectServerCommand);
		}

		public ICommand SelectServerCommand { get; }

		[NotifyPropertyChanged(false)]
		public bool IsNew { get; private set; }

		[TrackChanges]
		[NotifyPropertyChanged(false)]
		public int ServerId { get; private set; }

		private bool _isEnabled;
		[TrackChanges]
		[NotifyPropertyChanged(false)]
		public bool IsEnabled
		{
			get { return _isEnabled; }
			set { SetField2(ref _isEnabled, value); }
		}

		private CentralServer.ICSObject _resource;

		public void Load(ICSObject resource, ObjectResult response)
		{
			_resource = resource;
			var model = (CentralServer.ControlPanel)_resource;

			ServerId = model.ServerId;
			IsEnabled = model.IsEnabled;
			Title = model.Title;

			// True when the loaded model has a negative Id.
			IsNew = model.Id < 0;

			// Clears change tracking after the copy, so the loaded values become the baseline
			// instead of counting as pending edits.
			ResetChanges();
			UpdateState();
		}

		public void Save(ICSObject resource, UpdateRequest request)
		{
			var model = (CentralServer.ControlPanel)resource;
			model.Title = this.Title;
			model.ServerId = this.ServerId;
			model.IsEnabled = this.IsEnabled;
		}

		private string _title;
		[TrackChanges]
		[NotifyPropertyChanged(false)]
		public string Title
		{
			get { return _title; }
			// Update runs only when SetField reports that the value actually changed.
			set { if (PropertyChangedNotifier.SetField(ref _title, value)) Update(); }
		}

		private bool CanExecuteSelectServerCommand()
		{
			return true;
		}

		private void ExecuteSelectServerCommand()
		{
			IResource resource = new Server() { Id = ServerId };
			// The picker gets a Server seeded with the current id and may replace it through ref.
			// On false, ServerId keeps its value, but Update still runs.
			if (Utils.SelectServerForDevice(ref resource, false, true))
			{
				ServerId = ((ICSObject)resource).Id;
			}

			Update();
		}
	}
}
