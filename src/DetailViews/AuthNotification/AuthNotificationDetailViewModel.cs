/*
 * Holds the email page's editable state: a title and a provider resource id. Load copies both from
 * a CentralServer.AuthNotification and Save writes them back onto the given object. Validation
 * rejects a blank or whitespace-only title and a provider id of 0. The select command passes the
 * current id to a mail server picker and adopts the result only when the picker returns true.
 */
using System;
using System.Linq.Expressions;
using Csc.Infrastructure.Annotations;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Csc.Infrastructure.Serialization;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.Common;
using CentralServer;
using Csc.Infrastructure;

namespace Garvanex.Shell.Views.DetailViews.AuthNotification
{
	/// <summary>
	/// Represents a AuthNotification detail page view model.
	/// </summary>
	public class AuthNotificationDetailViewModel : GarvanexPageViewModel, ICSObjectPageViewModel, ITitleProvider
	{
		#region Fields

		/// <summary>
		/// Holds the object from the last Load. Save writes to whatever resource it is passed
		/// instead.
		/// </summary>
		private CentralServer.AuthNotification _resource;
		private string _title;

		#endregion Fields

		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="AuthNotificationDetailViewModel"/>.
		/// </summary>
		public AuthNotificationDetailViewModel()
		{
			// CanExecute returns true unconditionally, so the select button is always enabled.
			SelectServerIdCommand = new HardCommand(ExecuteSelectMailServerIdCommand, CanExecuteSelectMailServerIdCommand);

			AddValidationRule(() => Title, () => this, x => !String.IsNullOrWhiteSpace(x.Title),
				x => string.Format(Resources.GenericValidation_FieldCannotBeEmptyOrSpaces_ErrorFormat));

			// The validated value is the boxed int, and object.Equals compares it with a boxed 0.
			// An unselected provider (id 0) therefore fails, and any other id passes this rule.
			AddValidationRule(() => ProviderResourceId, () => ProviderResourceId,
				x => !object.Equals(x, 0), x => string.Format(Resources.GenericValidation_FieldValueIsNotSelected_ErrorFormat));
			
		}

		#endregion Constructors

		#region Properties

		/// <summary>
		/// Gets the selecting of mail server command.
		/// </summary>
		public ICommand SelectServerIdCommand { get; }

		[NotifyPropertyChanged(false)]
		[TrackChanges]
		public int ProviderResourceId { get; private set; }

		#endregion Properties

		#region Public Methods

		public void Load(ICSObject resource, ObjectResult response)
		{
			_resource = (CentralServer.AuthNotification)resource;
			// This assigns the backing field rather than Title, so the setter's Update does not
			// run during loading.
			_title = _resource.Title;
			ProviderResourceId = _resource.ProviderResourceId;
			// Changes are reset after both values are assigned, so the loaded values become the
			// unchanged baseline before the state is refreshed.
			ResetChanges();
			UpdateState();
		}

		public void Save(ICSObject resource, UpdateRequest request)
		{
			var counter = (CentralServer.AuthNotification)resource;
			counter.Title = _title;
			counter.ProviderResourceId = ProviderResourceId;
		}

		[TrackChanges]
		[NotifyPropertyChanged(false)]
		public string Title
		{
			get => _title;
			[UsedImplicitly]set
			{
				// SetField returns true only when the value actually differs. Update is skipped
				// when the same text is assigned again.
				if (SetField(ref _title, value))
				{ 
					Update();
				}
			}
		}

		/// <summary>
		/// Whether or not the SelectMailServerId command can be executed.
		/// </summary>
		/// <returns>True if yes, false otherwise.</returns>
		public bool CanExecuteSelectMailServerIdCommand()
		{
			return true;
		}

		/// <summary>
		/// Executes the selecting mail server command.
		/// </summary>
		public void ExecuteSelectMailServerIdCommand()
		{
			var providerResourceId = ProviderResourceId;

			// The id goes in by ref as the picker's starting value. When the call returns false,
			// the local copy is ignored and ProviderResourceId keeps its old value.
			if (Utils.SelectMailServerId(ref providerResourceId, true))
			{
					ProviderResourceId = providerResourceId;
			}

			// This runs whether or not a new id was chosen.
			Update();
		}
		#endregion
	}
}
