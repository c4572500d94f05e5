/*
 * Runs a four-step initial setup: server discovery, device and channel discovery, users and
 * groups, then event-action rules. Each step is gated by admin permissions and numbered in the
 * order declared. Each step delegate shows dialogs and maps the outcome to a WizardStepResult:
 * Cancelled when the user backs out, Failed when saving to the system database reports an error,
 * and otherwise Completed with a formatted summary of counts. The users step and the event-action
 * step share one pattern: load system objects into a fresh CsObjectDataSet, let a dialog wizard
 * edit it, then build one UpdateRequest from the dataset and save it.
 */
using System.Collections.Generic;
using System.Linq;
using CentralServer;
using Garvanex.Controls;
using Csc.Data;
using Csc.Data.Local;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.Common;
using Garvanex.Shell.Views.TableViews;
using Garvanex.Shell.Views.Wizards.DeviceAutoDiscovery;
using Garvanex.Shell.Views.Wizards.InitialSetup.EventsActions;
using Garvanex.Shell.Views.Wizards.InitialSetup.UserGroups;
using Garvanex.Shell.Views.Wizards.InitialSetup.Users;
using Garvanex.Shell.Views.Wizards.ServerAutoDiscovery;
using Csc.Views;

namespace Garvanex.Shell.Views.Wizards.InitialSetup
{
	public class EnterpriseWizardViewModel : WizardViewModel
	{
		public EnterpriseWizardViewModel()
		{
			Caption = Resources.EnterpriseWizardViewModel_Caption.ToUi();
			Description = string.Join(System.Environment.NewLine, new string[] { Resources.EnterpriseWizardViewModel_Description_Line1, Resources.EnterpriseWizardViewModel_Description_Line2 }).ToUi();
			StepsDescription = Resources.EnterpriseWizardViewModel_StepsDescription.ToUi();
			// Pre-incremented in each caption, so the steps read 1 to 4 in list order; reordering
			// the list renumbers them.
			int num = 0;
			this.WizardViewModelSteps = new List<WizardStepViewModel>
			{
				new WizardStepViewModel(this)
				{
					Image = ImageHelper.GetImage32(ImageType.DiscoverServer),
					Caption = string.Format(Resources.EnterpriseWizardViewModel_WizardViewModelSteps_Caption_Step_Format, ++num, Resources.EnterpriseWizardViewModel_Server_Caption),
					DefaultDescription = Resources.EnterpriseWizardViewModel_Server_DefaultDescription.ToUi(),
					ActionDescription = Resources.EnterpriseWizardViewModel_Server_ActionDescription.ToUi(),
					ExecuteDelegate = new System.Func<WizardStepViewModel, WizardStepResult>(ExecuteSearchServersStep),
					Restriction = new UserPermissionsRestriction(AdminPermissions.ManageServers)
				},
				new WizardStepViewModel(this)
				{
					Image = ImageHelper.GetImage32(ImageType.Device),
					Caption = string.Format(Resources.EnterpriseWizardViewModel_WizardViewModelSteps_Caption_Step_Format, ++num, Resources.EnterpriseWizardViewModel_Device_Caption),
					DefaultDescription = Resources.EnterpriseWizardViewModel_Device_DefaultDescription,
					ActionDescription = Resources.EnterpriseWizardViewModel_Device_ActionDescription,
					ExecuteDelegate = new System.Func<WizardStepViewModel, WizardStepResult>(ExecuteDeviceAndChannelsStep),
					Restriction = new UserPermissionsRestriction(AdminPermissions.ManageDevices, AdminPermissions.ManageChannels)
				},
				new WizardStepViewModel(this)
				{
					Image = ImageHelper.GetImage32(ImageType.User),
					Caption = string.Format(Resources.EnterpriseWizardViewModel_WizardViewModelSteps_Caption_Step_Format, ++num, Resources.EnterpriseWizardViewModel_User_Caption),
					DefaultDescription = Resources.EnterpriseWizardViewModel_User_DefaultDescription,
					ActionDescription = Resources.EnterpriseWizardViewModel_User_ActionDescription,
					ExecuteDelegate = new System.Func<WizardStepViewModel, WizardStepResult>(ExecuteUsersStep),
					Restriction = new UserPermissionsRestriction(AdminPermissions.ManageUsers)
				},
				new WizardStepViewModel(this)
				{
					Image = ImageHelper.GetImage32(ImageType.UserGroup),
					Caption = string.Format(Resources.EnterpriseWizardViewModel_WizardViewModelSteps_Caption_Step_Format, ++num, Resources.EnterpriseWizardViewModel_EventsActions_Caption),
					DefaultDescription = Resources.EnterpriseWizardViewModel_EventsActions_DefaultDescription,
					ActionDescription = Resources.EnterpriseWizardViewModel_EventsActions_ActionDescription,
					ExecuteDelegate = new System.Func<WizardStepViewModel, WizardStepResult>(ExecuteEventsActionsStep),
					Restriction = new UserPermissionsRestriction(AdminPermissions.ManageEventActionRules)
				}
			};
		}

		private WizardStepResult ExecuteSearchServersStep(WizardStepViewModel step)
		{
			// The search result is tested as a boolean. A false result cancels the step; otherwise
			// the summary reports the FoundServers count and the Servers count.
			ServerAutoDiscoveryResult serverAutoDiscoveryResult = Utils.PerformServerSearch();
			if (!serverAutoDiscoveryResult)
			{
				return WizardStepResult.Cancelled(null);
			}
			return WizardStepResult.Completed(string.Format(Resources.EnterpriseWizardViewModel_ExecuteSearchServersStep_Completed_Format, serverAutoDiscoveryResult.FoundServers.Count, serverAutoDiscoveryResult.Servers.Count));
		}

		private WizardStepResult ExecuteDeviceAndChannelsStep(WizardStepViewModel step)
		{
			// Aggregate that sums device and channel counts over every successful discovery run in
			// the loop below.
			DeviceAutoDiscoveryResult deviceAutoDiscoveryResult = new DeviceAutoDiscoveryResult();
			DeviceAutoDiscoveryResult deviceAutoDiscoveryResult2;
			// Repeats discovery while the last run succeeded and the user answers Yes to running
			// another; a failed run or any other answer ends the loop.
			do
			{
				deviceAutoDiscoveryResult2 = Utils.PerformDeviceAutodiscovery();
				if (deviceAutoDiscoveryResult2)
				{
					deviceAutoDiscoveryResult.DevicesCount += deviceAutoDiscoveryResult2.DevicesCount;
					deviceAutoDiscoveryResult.ChannelCount += deviceAutoDiscoveryResult2.ChannelCount;
				}
				// Once the aggregate tests true it stays true; until then it takes the latest
				// run's outcome. Example: run one succeeds with 2 devices and 8 channels, the user
				// answers Yes, and run two fails. The loop stops, the aggregate stays successful,
				// and the step completes reporting 2 and 8.
				deviceAutoDiscoveryResult.IsSuccess = deviceAutoDiscoveryResult ? true : deviceAutoDiscoveryResult2;
			}
			while (deviceAutoDiscoveryResult2 && Csc.Infrastructure.Bindings.DialogUtils.ShowQuestion(Resources.EnterpriseWizardViewModel_ExecuteDeviceAndChannelsStep_Question, false, null) == System.Windows.Forms.DialogResult.Yes);
			// The step is cancelled only when no run succeeded.
			if (!deviceAutoDiscoveryResult)
			{
				return WizardStepResult.Cancelled(null);
			}
			return WizardStepResult.Completed(string.Format(Resources.EnterpriseWizardViewModel_ExecuteDeviceAndChannelsStep_Completed_Format, deviceAutoDiscoveryResult.DevicesCount, deviceAutoDiscoveryResult.ChannelCount));
		}

		private WizardStepResult ExecuteUsersStep(WizardStepViewModel step)
		{
			CsObjectDataSet csObjectDataSet = new CsObjectDataSet();
			// Loads the system database's custom data objects into the dataset that both dialog
			// wizards below edit.
			IReadOnlyEntitySet rootUsersCsObjects = Globals.CurrentSession.DataReader.GetData(new System.Collections.Generic.List<CSObjectTypes>
			{
				CSObjectTypes.CustomDataObjectType
			}, DatabaseType.System);
			UpdateDataSet(csObjectDataSet, rootUsersCsObjects);
			System.Windows.Forms.DialogResult dialogResult = Csc.Infrastructure.Bindings.DialogUtils.ShowQuestion(Resources.EnterpriseWizardViewModel_ExecuteUsersStep_Question, true, new CscSimpleInfoViewModel(Resources.EnterpriseWizardViewModel_ExecuteUsersStep_VM_Question, ImageType.User, Resources.seWizardViewModel_ExecuteUsersStep_VM_Heading, Resources.seWizardViewModel_ExecuteUsersStep_VM_Text, ""));
			// Cancel returns a Default result rather than Cancelled. Yes runs the group wizard
			// first, and any other answer goes straight to the user wizard.
			if (dialogResult == System.Windows.Forms.DialogResult.Cancel)
			{
				return WizardStepResult.Default(null);
			}
			if (dialogResult == System.Windows.Forms.DialogResult.Yes)
			{
				UserGroupWizardView userGroupWizardView = new UserGroupWizardView();
				var userGroupWizardDialogViewModel = new UserGroupWizardDialogViewModel();
				userGroupWizardDialogViewModel.MultiPageViewModel = new UserGroupWizardViewModel(csObjectDataSet);
				userGroupWizardView.ViewModel = userGroupWizardDialogViewModel;
				// Backing out of the group wizard cancels the whole step, so the user wizard is
				// never shown.
				if (!Csc.Infrastructure.Bindings.DialogUtils.ShowDialogView(userGroupWizardView, null).IsSuccess)
				{
					return WizardStepResult.Cancelled(null);
				}
			}
			UserWizardView userWizardView = new UserWizardView();
			var userWizardDialogViewModel = new UserWizardDialogViewModel();
			// Uses the same dataset as the group wizard, so changes from both end up in the single
			// update request built below.
			userWizardDialogViewModel.MultiPageViewModel = new UserWizardViewModel(csObjectDataSet);
			userWizardView.ViewModel = userWizardDialogViewModel;
			Csc.Infrastructure.Bindings.ViewDialogResult userWizardResult = Csc.Infrastructure.Bindings.DialogUtils.ShowDialogView(userWizardView, null);
			if (!(bool)userWizardResult)
			{
				return WizardStepResult.Cancelled(null);
			}
			UpdateRequest updateRequest = new UpdateRequest();
			// Nothing is saved until the wizards succeed; the request is then built from the
			// dataset and sent to the system database in one call.
			UpdateUpdateRequest(csObjectDataSet, updateRequest);
			UpdateResult updateResult = Utils.UpdateObjects(updateRequest, DatabaseType.System);
			// A null result is treated the same as a non-NoError code.
			if (updateResult == null || updateResult.ErrorCode != ErrorCode.NoError)
			{
				return WizardStepResult.Failed(null);
			}
			// The summary counts the group and user rows whose objects report IsNew.
			int num = csObjectDataSet.UserGroups.Count((ICsObjectRow<UserGroup> x) => x.CsObject.IsNew());
			int num2 = csObjectDataSet.Users.Count((ICsObjectRow<User> x) => x.CsObject.IsNew());
			return WizardStepResult.Completed(string.Format(Resources.EnterpriseWizardViewModel_ExecuteUsersStep_Completed_Format, num, num2));
		}

		private WizardStepResult ExecuteEventsActionsStep(WizardStepViewModel step)
		{
			CsObjectDataSet csObjectDataSet = new CsObjectDataSet();
			// Loads six object types from the system database into a fresh dataset for the
			// events-actions wizard to edit.
			IReadOnlyEntitySet rootUsersCsObjects = Globals.CurrentSession.DataReader.GetData(new System.Collections.Generic.List<CSObjectTypes>
			{
				CSObjectTypes.ChannelType,
				CSObjectTypes.Server,
				CSObjectTypes.CustomDataObjectType,
				CSObjectTypes.ANDriverEvent,
				CSObjectTypes.ANDriverAction,
				CSObjectTypes.EventActionRule
			}, DatabaseType.System);
			UpdateDataSet(csObjectDataSet, rootUsersCsObjects);
			EventsActionsWizardView eventsActionsWizardView = new EventsActionsWizardView();
			var eventsActionsWizardViewModel = new EventsActionsWizardViewModel(csObjectDataSet);
			eventsActionsWizardView.ViewModel = eventsActionsWizardViewModel;
			// Cast so that the dialog's IsOpenConfigurator choice can still be read after saving.
			EventActionsWizardViewDialogResult eventActionsWizardViewDialogResult = (EventActionsWizardViewDialogResult)Csc.Infrastructure.Bindings.DialogUtils.ShowDialogView(eventsActionsWizardView, null);
			if (!eventActionsWizardViewDialogResult)
			{
				return WizardStepResult.Cancelled(null);
			}
			UpdateRequest updateRequest = new UpdateRequest();
			UpdateUpdateRequest(csObjectDataSet, updateRequest);
			UpdateResult updateResult = Utils.UpdateObjects(updateRequest, DatabaseType.System);
			if (updateResult == null || updateResult.ErrorCode != ErrorCode.NoError)
			{
				return WizardStepResult.Failed(null);
			}
			// The rule configurator opens only after a successful save, for the first server in
			// the dataset; with no server it is skipped without notice.
			if (eventActionsWizardViewDialogResult.IsOpenConfigurator)
			{
				ICsObjectRow<Server> cs = csObjectDataSet.Servers.FirstOrDefault();
				if (cs != null)
				{
					Utils.OpenRuleConfigurator(cs.CsObject.Id);
				}
			}
			// Reports how many event-action rules in the dataset report IsNew.
			return WizardStepResult.Completed(string.Format(Resources.EnterpriseWizardViewModel_ExecuteEventsActionsStep_Completed_Format, csObjectDataSet.EventActionRules.Select((ICsObjectRow<EventActionRule> x) => x.CsObject).Count((EventActionRule x) => x.IsNew())));
		}
	}
}
