/*
 * Edit model for one SecurityZoneConfig record in the Admin database. Load copies the record into
 * Title, AccessControlConfigId, SystemId and ChannelId, the three select commands change them
 * through dialogs, validation rules check them, and BeginSave writes them back onto the record.
 * SystemId is chosen from the security items of the selected access control config, so an access
 * control config must be set first.
 */
using CentralServer;
using Garvanex.Controls.Helpers;
using Garvanex.Shell.Properties;
using Csc.Infrastructure.Annotations;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Csc.Infrastructure.Validation;
using System.Linq;
using Csc.Views;
using Garvanex.Shell.Views.Common;

namespace Garvanex.Shell.Views.DetailViews.SecurityZoneConfig
{
	public class SecurityZoneConfigViewModel : ResourceViewModel<CentralServer.SecurityZoneConfig>, ITitleProvider
	{
		/// <summary>
		/// True while ExecuteSelectSystemIdCommand is fetching or showing its dialog, so the
		/// command cannot be started a second time meanwhile.
		/// </summary>
		bool _busy = false;

		public SecurityZoneConfigViewModel()
			: base(DatabaseType.Admin)
		{
			SelectAccessControlConfigIdCommand = new HardCommand(ExecuteSelectAccessControlConfigIdCommand, CanExecuteSelectAccessControlConfigIdCommand);
			SelectSystemIdCommand = new HardCommand(ExecuteSelectSystemIdCommand, CanExecuteSelectSystemIdCommand);
			SelectChannelIdCommand = new HardCommand(ExecuteSelectChannelIdCommand, CanExecuteSelectChannelIdCommand);

			PageViewModelInfos.Register(new PageViewModelInfo(PageViewType.Details));

			// Title and SystemId must be non-blank, and an AccessControlConfigId of 0 counts as
			// nothing selected. ChannelId has no rule, so 0 is accepted.
			AddValidationRule(() => Title, () => this, x => !string.IsNullOrWhiteSpace(x.Title), x => string.Format(Resources.GenericValidation_FieldCannotBeEmptyOrSpaces_ErrorFormat));
			AddValidationRule(() => AccessControlConfigId, () => this, x => x.AccessControlConfigId != 0, x => string.Format(Resources.GenericValidation_FieldValueIsNotSelected_ErrorFormat));
			AddValidationRule(() => SystemId, () => this, x => !string.IsNullOrWhiteSpace(SystemId), x => string.Format(Resources.GenericValidation_FieldValueIsNotSelected_ErrorFormat));
		}

		[Page(nameof(PageViewType.Details))][NotifyPropertyChanged(false)][TrackChanges] public int AccessControlConfigId {  get; private set; }
		[Page(nameof(PageViewType.Details))][NotifyPropertyChanged(false)][TrackChanges] public int ChannelId {  get; private set; }
		[NotifyPropertyChanged(false)] public ICommand SelectAccessControlConfigIdCommand { get; }
		[NotifyPropertyChanged(false)] public ICommand SelectChannelIdCommand { get; }
		[NotifyPropertyChanged(false)] public ICommand SelectSystemIdCommand { get; }
		[Page(nameof(PageViewType.Details))][NotifyPropertyChanged(false)][TrackChanges] public string SystemId {  get; private set; }
		[Page(nameof(PageViewType.Details))][NotifyPropertyChanged(false)][TrackChanges]
		public string Title
		{
			get => _title;

			[UsedImplicitly]
			set => SetField2(ref _title, value);
		}

		public bool CanExecuteSelectAccessControlConfigIdCommand()
		{
			return true;
		}

		public bool CanExecuteSelectChannelIdCommand()
		{
			return true;
		}

		public bool CanExecuteSelectSystemIdCommand()
		{
			// With AccessControlConfigId 0 there is no config to fetch security items for, so the
			// button stays disabled until one is chosen.
			return !_busy && AccessControlConfigId != 0;
		}

		public void ExecuteSelectAccessControlConfigIdCommand()
        {
			// The current id goes into a Resource so the dialog starts from it; the id changes
			// only when the dialog returns true.
			var res = new Resource();
			res.Id = AccessControlConfigId;
			IResource objRes = res;
			if (Common.Utils.SelectAccessControlConfig(ref objRes))
			{
				AccessControlConfigId = objRes.Id;
			}
			Update();           
		}

		public void ExecuteSelectChannelIdCommand()
		{
			// SelectChannel gets the current id by ref and may change it; the result is copied
			// back only when it returns true.
			int currentValue = ChannelId;
			if (Common.Utils.SelectChannel(ref currentValue))
			{
				ChannelId = currentValue;
			}
			Update();
		}
		public async void ExecuteSelectSystemIdCommand()
		{
			try
			{
				_busy = true;

				// Both values are read before the await, so the lookup and the preselection use
				// what was set when the command started.
				string systemId = SystemId;
				int accessControlId = AccessControlConfigId;

				var allSecurityItems = await Globals.CurrentSession.DataManager.DoAsync(x => x.GetSecurityItems(accessControlId, ResourceType.Director));

				// With an empty SystemId nothing is preselected; otherwise the first item with a
				// matching SystemId is, or null if none matches.
				var matchedItem = string.IsNullOrEmpty(systemId) ? null : allSecurityItems.FirstOrDefault(x => x.SystemId == systemId);
				var vm = new SingleItemSelectorViewModel<SecurityItemRaw>(allSecurityItems) { Current = matchedItem };
				bool isOk = DialogUtils.ShowDialogView(new ViewWrapper
				{
					View = new SecurityZoneGridSelectorView
					{
						ViewModel = vm,
						TableCaption = Resources.SecurityZoneConfigDetailViewModel_ExecuteSelectSystemIdCommand_TableCation
					},
					ViewHeaderControlMode = Garvanex.Controls.UserControls.CscViewHeaderControl.ViewHeaderControlMode.Compact
				});

				if (isOk && vm.Current != null)
				{
					// Choosing an item also overwrites Title with the item's title.
					SystemId = vm.Current.SystemId;
					Title = vm.Current.Title;
				}
			}
			catch (System.Exception ex)
			{
				// The failure is shown; the fields stay as they were.
				DialogUtils.ShowExceptionDialog(ex);
			}
			finally
			{
				// Runs on success, failure and cancel alike, so the command is enabled again.
				_busy = false;
				Update();
			}
		}

		protected override void BeginSave(CentralServer.SecurityZoneConfig resource, UpdateRequest request)
		{
			// AccessControlConfigId is written to the record's AccessControlId field, and Load
			// maps it back the same way.
			resource.Title = Title;
			resource.AccessControlId = AccessControlConfigId;
			resource.SystemId = SystemId;
			resource.ChannelId = ChannelId;
		}
		private CentralServer.SecurityZoneConfig _resource;

		private string _title;

		protected override void Load(CentralServer.SecurityZoneConfig resource, ObjectResult response)
		{
			_resource = resource;

			AccessControlConfigId = resource.AccessControlId;
			SystemId = resource.SystemId;
			Title = resource.Title;
			ChannelId = resource.ChannelId;

			// Called only after all four fields have been set from the record.
			ResetChanges();
			UpdateState();
		}

	}
}
