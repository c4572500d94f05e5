/*
 * Details page for a scheduled permission, covering the recipient (a user or user group), the
 * target resource, a start and end time, and auto-delete. Load works on a clone of the server
 * object. It copies its fields, converting server times to UI times, then looks up the cached
 * Recipient and Resource and resets change tracking. Save writes the edited values into whatever
 * object it is handed, converting times back. Validation requires both ids to be non-zero and the
 * end to come strictly after the start. The two select commands open pickers, and the resource
 * picker is narrowed by the recipient's type.
 */
using System;
using System.Linq;
using CentralServer;
using Garvanex.Controls;
using Csc.Data;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Csc.Infrastructure.Utililities;
using Csc.Infrastructure.Validation;
using Garvanex.Shell.Data;
using Garvanex.Shell.Views.Common;
using Csc.Views;
using Csc.Resources;

namespace Garvanex.Shell.Views.DetailViews.ScheduledPermission
{
	using User = CentralServer.User;

	public class ScheduledPermissionDetailViewModel : GarvanexPageViewModel, ITitleProvider, ICSObjectPageViewModel
	{
		public ScheduledPermissionDetailViewModel()
		{
			StartDateTime = new DateTimeProperty();
			EndDateTime = new DateTimeProperty();
			RegisterSubModel(() => StartDateTime);
			RegisterSubModel(() => EndDateTime);

			SelectRecipientCommand = new HardCommand(ExecuteSelectRecipientIdCommand, CanExecuteSelectRecipientIdCommand);
			SelectResourceCommand = new HardCommand(ExecuteSelectResourceIdCommand, CanExecuteSelectResourceIdCommand);

			// An id of 0 means nothing has been selected. These rules block an empty recipient or
			// resource at error severity.
			AddValidationRule(() => RecipientId, () => this, x => x.RecipientId != 0, x => string.Format(Properties.Resources.GenericValidation_FieldCannotBeEmpty_ErrorFormat), ValidationSeverity.Error);
			AddValidationRule(() => ResourceId, () => this, x => ResourceId != 0, x => string.Format(Properties.Resources.GenericValidation_FieldCannotBeEmpty_ErrorFormat), ValidationSeverity.Error);

			// The rule is attached to EndDateTime's Time field and uses a strict comparison, so
			// equal start and end values fail. Each field name in the message falls back to "End
			// time" or "Start time" when no name is registered.
			EndDateTime.AddValidationRule(() => EndDateTime.Time, () => this, x => EndDateTime.Value > StartDateTime.Value, x => string.Format(Properties.Resources.FilterPeriodPageViewModel_ToMustBeGreaterThanFromFormat, EndDateTime.FieldNames.GetValueOrDefault("Time") ?? "End time", StartDateTime.FieldNames.GetValueOrDefault("Time") ?? "Start time"), ValidationSeverity.Error);
		}

		private CentralServer.ScheduledPermission _resource = null;
		public ICommand SelectRecipientCommand { get; }

		[TrackChanges]
		[NotifyPropertyChanged(false)]
		public int ResourceId { get; set; }

		[NotifyPropertyChanged(false)]
		[TrackChanges]
		public bool IsNew { get; private set; }

		[NotifyPropertyChanged(false)]
		[TrackChanges]
		public int RecipientId { get; private set; }

		public ICommand SelectResourceCommand { get; }

		[TrackChanges(TrackChangesDetectionOptions.DoNotTrackChangeState)]
		public DateTimeProperty StartDateTime { get; }

		[TrackChanges(TrackChangesDetectionOptions.DoNotTrackChangeState)]
		public DateTimeProperty EndDateTime { get; }

		private bool _autoDelete;

		/// <summary>
		/// Auto delete permissions.
		/// </summary>
		[NotifyPropertyChanged(false)]
		[TrackChanges]

		public bool AutoDelete
		{
			get { return _autoDelete; }
			set { SetField2(ref _autoDelete, value); }
		}

		/// <summary>
		/// User or user group.
		/// </summary>
		[NotifyPropertyChanged(false)]
		public IResource Recipient { get; private set; }

		[NotifyPropertyChanged(false)]
		public IResource Resource { get; private set; }

		public void Load(ICSObject resource, ObjectResult response)
		{
			// The page edits a clone. Save writes into the object passed to it, not into
			// _resource.
			_resource = (CentralServer.ScheduledPermission)((ICloneable)resource).Clone();

			ResourceId = _resource.ResourceId;
			RecipientId = _resource.RecipientId;
			StartDateTime.Value = Helpers.ConversionHelpers.FromServerToUiTime(_resource.TimeFrom);
			EndDateTime.Value = Helpers.ConversionHelpers.FromServerToUiTime(_resource.TimeTo);
			AutoDelete = _resource.AutoDelete;

			Recipient = Globals.CurrentSession.DataReader.GetCachedItem<Resource>(RecipientId, DatabaseType.Configuration);
			Resource = Globals.CurrentSession.DataReader.GetCachedItem<Resource>(ResourceId, DatabaseType.Configuration);

			IsNew = _resource.IsNew();

			// Called after all fields are filled, so the loaded values become the unchanged
			// baseline rather than counting as edits.
			ResetChanges();
			UpdateState();
		}

		public void Save(ICSObject resource, UpdateRequest request)
		{
			var r = (CentralServer.ScheduledPermission)resource;

			r.RecipientId = RecipientId;
			r.ResourceId = ResourceId;
			r.TimeFrom = Helpers.ConversionHelpers.FromUiToServerTime(StartDateTime.Value);
			r.TimeTo = Helpers.ConversionHelpers.FromUiToServerTime(EndDateTime.Value);
			r.AutoDelete = AutoDelete;
		}

		/// <summary>
		/// Joins the recipient name, the resource name ("None" when the formatter yields null) and
		/// both times. For example, a user and a device give "user - device - from start to end".
		/// </summary>
		[NotifyPropertyChanged(false)]
		[TrackChanges(ReadOnRegistration = false)]
		public string Title =>
			RecipientId.FormatWith(Globals.Formatters.ResourceDisplayNameFormatter) + " - " +
			(ResourceId.FormatWith(Globals.Formatters.ResourceDisplayNameFormatter) ?? Properties.Resources.None) + " - from " +
			StartDateTime.Value.FormatWith(Globals.Formatters.GeneralDateTimeFormatter) + " to " +
			EndDateTime.Value.FormatWith(Globals.Formatters.GeneralDateTimeFormatter);

		private bool CanExecuteSelectRecipientIdCommand(object arg)
			=> true;

		private bool CanExecuteSelectResourceIdCommand()
			=> true;

		private void ExecuteSelectRecipientIdCommand(object obj)
		{
			// The picker is seeded with the current id as a User and may return a user group
			// instead. A cancelled pick returns early and changes nothing.
			IResource user = new User { Id = RecipientId };
			if (!Utils.SelectUserOrUserGroup(ref user)) return;

			RecipientId = user.Id;
			Recipient = user;
			// The permissions page follows the recipient (these properties announce no change of their own).
			OnPropertyChanged(nameof(RecipientId));
			Update();
		}

		private void ExecuteSelectResourceIdCommand()
		{
			// With no recipient, type 0 is used. Only resource types that some verb from the
			// recipient's type leads to are offered.
			var types = ServerModelHelpers.GetVerbs(Recipient?.Type ?? 0).Select(x => x.To).ToHashSet();
			// Seeds the picker with the current ResourceId; the Device type only builds the seed
			// object.
			IResource resource = new Resource(ResourceType.Device)
				{ Id = ResourceId };
			if (!Utils.SelectAddableResource(ref resource, Properties.Resources.Utils_AssignResource_Caption, Properties.Resources.Utils_TableCaption_AvailableResources, x => types.Contains(x.Type), null)) return;

			ResourceId = resource.Id;
			Resource = resource;
			OnPropertyChanged(nameof(ResourceId));
			Update();
		}
	}

}
