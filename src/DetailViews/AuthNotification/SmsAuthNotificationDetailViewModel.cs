/*
 * SMS counterpart of the email detail view model, with the same Load and Save of Title and
 * ProviderResourceId. Here the id names a GSM modem. A third rule requires the modem to be present
 * in the Fact cache with ServerId equal to BuiltInResources.CenralServerId. The select command
 * refreshes modems before opening the picker and adopts the picked id only when the picker returns
 * true.
 */
using System;
using System.Linq.Expressions;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Garvanex.Shell.Properties;
using CentralServer;
using Garvanex.Shell.Views.Common;

namespace Garvanex.Shell.Views.DetailViews.AuthNotification
{
	using GsmModem = CentralServer.GsmModem;

	public class SmsAuthNotificationDetailViewModel : GarvanexPageViewModel, ICSObjectPageViewModel, ITitleProvider
	{
		#region Fields

		private CentralServer.AuthNotification _resource;
		private string _title;

		#endregion

		#region Constructors

		public SmsAuthNotificationDetailViewModel()
		{
			SelectGsmModemCommand = new HardCommand(ExecuteSelectGsmModemCommand, CanExecuteSelectGsmModemCommand);

			AddValidationRule(() => Title, () => this, x => !String.IsNullOrWhiteSpace(x.Title),
				x => string.Format(Resources.GenericValidation_FieldCannotBeEmptyOrSpaces_ErrorFormat));

			AddValidationRule(() => ProviderResourceId, () => ProviderResourceId,
				x => !object.Equals(x, 0), x => string.Format(Resources.GenericValidation_FieldValueIsNotSelected_ErrorFormat));

			// This rule is on the same property as the non-zero rule. A non-zero id still fails
			// when no cached modem has that id, or when the modem belongs to another server.
			AddValidationRule(() => ProviderResourceId, () => ProviderResourceId,
				x =>
				{
					GsmModem modem;
					return Globals.CurrentSession.DataReader.GetCache<GsmModem>(DatabaseType.Fact).TryGetValue(x, out modem)
						&& modem.ServerId == BuiltInResources.CenralServerId;
				}, x => Resources.SmsAuthNotificationDetailViewModel_ModemIsNotOnCentralServer);
		}

		#endregion Constructors

		#region Properties

		public ICommand SelectGsmModemCommand { get; }

		[NotifyPropertyChanged(false)]
		[TrackChanges]
		public int ProviderResourceId { get; private set; }

		#endregion Properties

		#region Public Methods

		public void Load(ICSObject resource, ObjectResult response)
		{
			_resource = (CentralServer.AuthNotification)resource;
			_title = _resource.Title;
			ProviderResourceId = _resource.ProviderResourceId;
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
			// Unlike the email page, this setter uses SetField2 and makes no explicit Update call.
			set => SetField2(ref _title, value);
		}

		public bool CanExecuteSelectGsmModemCommand()
		{
			return true;
		}

		public void ExecuteSelectGsmModemCommand()
		{
			// The int id is wrapped in a Resource because the picker takes an IResource by ref and
			// may replace it.
			IResource providerResourceId = new Resource() { Id = ProviderResourceId };
			// The refresh runs before the picker opens, so the picker and the central-server check
			// read the same fresh modem cache.
			Globals.CurrentSession.DataReader.Refresh(new[] { CSObjectTypes.GsmModem }, DatabaseType.Fact);
			
			if (Utils.SelectGsmModem(ref providerResourceId, BuiltInResources.CenralServerId, false))
			{
				// The returned IResource is cast to ICSObject only to read its Id back into the
				// int property.
				ProviderResourceId = ((ICSObject)providerResourceId).Id;
			}
			// This runs even when the picker returned false.
			Update();
		}

		#endregion
	}
}
