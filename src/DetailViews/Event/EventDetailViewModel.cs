/*
 * Base for event detail pages: it holds the event's source resource id, type and title, validates
 * them, and copies them between the event object and the page. Subclasses react to a changed
 * source through OnSourceChanged and to a user's pick through OnSourceSelected.
 */
using CentralServer;
using Csc.Data;
using Csc.D2D;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Csc.Infrastructure.Validation;
using Garvanex.Shell.Views.Common;

namespace Garvanex.Shell.Views.DetailViews.Event
{
	using Event = CentralServer.Event;

	public abstract class EventDetailViewModel : TitleProviderResourcePageViewModel, ICSObjectPageViewModel
	{
		private readonly UseOption _sourceUse;

		private int _sourceId;
		protected readonly EventTypes MyEventType;
		protected ICSObject Resource;

		protected EventDetailViewModel(EventTypes eventType, UseOption targetUse)
		{
			MyEventType = eventType;
			_sourceUse = targetUse;

			ChangeSourceCommand = new HardCommand(ExecuteChangeSourceCommand, CanExecuteChangeSourceCommand);

			AddValidationRule(() => EventType, x => this, x => x.EventType != EventTypes.None,
				x => Properties.Resources.EventDetailViewModel_EventTtypeField_Error, ValidationSeverity.Error);

			AddValidationRule(() => Title, x => this, x => !string.IsNullOrWhiteSpace(x.Title),
				x => Properties.Resources.EventDetailViewModel_TitleField_Error, ValidationSeverity.Error);

			// The source check applies only when a source is required; with UseOption.None the
			// SourceId setter ignores every assignment.
			AddValidationRule(() => SourceId, x => this, x => _sourceUse != UseOption.Required || x.SourceId != 0,
				x => Properties.Resources.EventDetailViewModel_SourceField_Error, ValidationSeverity.Error);
		}

		public ICommand ChangeSourceCommand { get; }

		[NotifyPropertyChanged(false)]
		public EventTypes EventType { get { return ((EventViewModel)ParentViewModel).EventType; } }

		[NotifyPropertyChanged(false)]
		public bool IsSourceAssignable { get { return _sourceUse != UseOption.None; } }

		[NotifyPropertyChanged(false)]
		public bool IsSystem { get { return Resource?.IsSystemObject ?? false; } }

		public bool IsNew { get; protected set; }

		public IResource GetSource()
		{
			// Zero means no source; otherwise the resource is read from the session's cache of
			// system database items.
			return SourceId != 0
				? (IResource)Globals.CurrentSession.DataReader.GetCachedItem<Resource>(SourceId, DatabaseType.System)
				: null;
		}

		[TrackChanges]
		[NotifyPropertyChanged(false)]
		public int SourceId
		{
			get { return _sourceId; }
			set
			{
				if (_sourceUse == UseOption.None)
					return;

				// OnSourceChanged runs only when the value actually changes, which includes the
				// first Load of an event that has a source.
				if (SetField2(ref _sourceId, value))
					OnSourceChanged();
			}
		}

		public virtual void Load(ICSObject resource, ObjectResult response)
		{
			Resource = resource;

			var resource_event = (Event)Resource;

			// Negative ids mark events not yet stored; only those get an automatic title and an
			// enabled ChangeSourceCommand.
			IsNew = resource_event.Id < 0;
			IsAutoTitle = IsNew;

			SourceId = resource_event.SourceId;

			ViewTitle = resource_event.Title;

			ResetChanges();
			Update();
		}

		public virtual void Save(ICSObject resource, UpdateRequest request)
		{
			var resource_event = (Event)resource;

			// System events are left untouched on save.
			if (IsSystem)
				return;

			resource_event.EventType = MyEventType;
			resource_event.SourceId = SourceId;
			resource_event.Title = ViewTitle;
		}

		protected virtual bool CanExecuteChangeSourceCommand()
		{
			return IsNew;
		}

		protected virtual void ExecuteChangeSourceCommand()
		{
			var source = GetSource();

			// A cancelled selection leaves the source unchanged; otherwise the setter's
			// OnSourceChanged, if the id differs, runs before OnSourceSelected.
			if (!Utils.SelectEventSource(ref source, MyEventType, _sourceUse))
				return;

			SourceId = source.Id;

			OnSourceSelected();
		}

		protected virtual void OnSourceChanged()
		{
		}

		protected virtual void OnSourceSelected()
		{
		}
	}
}
