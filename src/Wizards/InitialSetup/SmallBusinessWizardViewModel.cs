/*
 * Defines a three-step setup wizard: discover devices and channels, add user groups and users,
 * then add event and action rules. Each step holds a caption, descriptions, an image, a permission
 * restriction and an execute delegate that returns a WizardStepResult. The user step and the rule
 * step load current server objects into a new CsObjectDataSet, let dialog wizards edit that set,
 * send the changes in one UpdateRequest, and report counts of new objects. A dialog the user backs
 * out of gives Cancelled, and a null or unsuccessful update response gives Failed.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CentralServer;
using Csc.Data.Local;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Csc.Resources;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.Common;
using Garvanex.Shell.Views.TableViews;
using Garvanex.Shell.Views.Wizards.DeviceAutoDiscovery;
using Garvanex.Shell.Views.Wizards.InitialSetup.EventsActions;
using Garvanex.Shell.Views.Wizards.InitialSetup.UserGroups;
using Garvanex.Shell.Views.Wizards.InitialSetup.Users;
using static System.Environment;
using static Garvanex.Controls.UiGlobals;
using static Csc.Infrastructure.Bindings.DialogUtils;
using static Garvanex.Shell.Globals;
using Csc.Data;
using Csc.Views;
using AdminPermissions = CentralServer.AdminPermissions;

namespace Garvanex.Shell.Views.Wizards.InitialSetup {
	public class SmallBusinessWizardViewModel : WizardViewModel {
		public SmallBusinessWizardViewModel() {
			Caption = Properties.Resources.SmallBusinessWizardViewModel_Caption.ToUi();
			Description = string.Join(
				NewLine,
				Properties.Resources.SmallBusinessWizardViewModel_Description_Line1,
				Properties.Resources.SmallBusinessWizardViewModel_Description_Line2
			).ToUi();
			StepsDescription = Properties.Resources.SmallBusinessWizardViewModel_StepsDescription.ToUi();

			// Each caption pre-increments i, so steps are numbered 1, 2 and 3 in list order, and
			// inserting or moving a step renumbers the ones after it.
			var i = 0;
			this.WizardViewModelSteps = new List<WizardStepViewModel>() {
				new WizardStepViewModel(this){
					Image = ImageHelper.GetImage32(ImageType.Device),
					Caption = string.Format(
						Properties.Resources.SmallBusinessWizardViewModel_WizardViewModelSteps_Caption_Step_Format,
						++i, Properties.Resources.SmallBusinessWizardViewModel_Device_Caption
					),
					DefaultDescription = Properties.Resources.SmallBusinessWizardViewModel_Device_DefaultDescription,
					ActionDescription = Properties.Resources.SmallBusinessWizardViewModel_Device_ActionDescription,
					ExecuteDelegate = ExecuteDeviceAndChannelsStep,
					Restriction = new CombinedRestriction(
						new UserPermissionsRestriction(AdminPermissions.ManageNvrs, AdminPermissions.ManageIpVideoCameras)
					),
				},
				new WizardStepViewModel(this){
					Image = ImageHelper.GetImage32(ImageType.User),
					Caption = string.Format(
						Properties.Resources.SmallBusinessWizardViewModel_WizardViewModelSteps_Caption_Step_Format,
						++i, Properties.Resources.SmallBusinessWizardViewModel_User_Caption
					),
					DefaultDescription = Properties.Resources.SmallBusinessWizardViewModel_User_DefaultDescription,
					ActionDescription = Properties.Resources.SmallBusinessWizardViewModel_User_ActionDescription,
					ExecuteDelegate = ExecuteUsersStep,
					Restriction = new UserPermissionsRestriction(AdminPermissions.ManageUsers),
				},
				new WizardStepViewModel(this){
					Image = ImageHelper.GetImage32(ImageType.EventRule),
					Caption = string.Format(
						Properties.Resources.SmallBusinessWizardViewModel_WizardViewModelSteps_Caption_Step_Format,
						++i, Properties.Resources.SmallBusinessWizardViewModel_EventsActions_Caption
					),
					DefaultDescription = Properties.Resources.SmallBusinessWizardViewModel_EventsActions_DefaultDescription,
					ActionDescription = Properties.Resources.SmallBusinessWizardViewModel_EventsActions_ActionDescription,
					ExecuteDelegate = ExecuteEventsActionsStep,
					Restriction = new UserPermissionsRestriction(AdminPermissions.ManageEventRules),
				},
			};
		}

		/// <summary>
		/// The autodiscovery result is tested as a truth value: false gives Cancelled, otherwise
		/// its device and channel counts fill the completion text, e.g. 2 devices and 8 channels.
		/// </summary>
		private WizardStepResult ExecuteDeviceAndChannelsStep(WizardStepViewModel step) {
			var result = Utils.PerformDeviceAutodiscovery();
			if (!result) {
				return WizardStepResult.Cancelled();
			}

			return WizardStepResult.Completed(string.Format(
				Properties.Resources.SmallBusinessWizardViewModel_ExecuteDeviceAndChannelsStep_Completed_Format, result.DevicesCount, result.ChannelCount
			));
		}

		private WizardStepResult ExecuteUsersStep(WizardStepViewModel step) {
			var dataSet = new CsObjectDataSet();
			var entitySet = Globals.CurrentSession.DataReader.GetData(new List<CSObjectTypes>() {
				CSObjectTypes.User
			});
			// Existing users are loaded before the dialogs open, so the wizards edit a set that
			// already holds the current users.
			UpdateDataSet(dataSet, entitySet);

			var dialogResult = ShowQuestion(Properties.Resources.SmallBusinessWizardViewModel_ExecuteUsersStep_Question, true, new CscSimpleInfoViewModel(
				Properties.Resources.SmallBusinessWizardViewModel_ExecuteUsersStep_VM_Question, ImageType.User,
				Properties.Resources.SmallBusinessWizardViewModel_ExecuteUsersStep_VM_Heading,
				Properties.Resources.SmallBusinessWizardViewModel_ExecuteUsersStep_VM_Text
			));
			// Cancel gives Default, whose state is Unknown, not Cancelled, so Run offers no skip
			// prompt and ProcessResult shows DefaultDescription and returns false.
			if (dialogResult == DialogResult.Cancel) {
				return WizardStepResult.Default();
			}

			// Only Yes opens the group wizard first; No goes straight to the user wizard. Both
			// wizards edit the same dataSet, so groups added here are in the set the user wizard
			// receives.
			if (dialogResult == DialogResult.Yes) {
				var userGroupWizardDialogResult = ShowDialogView(new UserGroupWizardView(){
					ViewModel = new UserGroupWizardDialogViewModel(){
						MultiPageViewModel = new UserGroupWizardViewModel(dataSet)
					}
				});
				if (!userGroupWizardDialogResult.IsSuccess) {
					return WizardStepResult.Cancelled();
				}
			}

			var userWizardDialogResult = ShowDialogView(new UserWizardView(){
				ViewModel = new UserWizardDialogViewModel(){
					MultiPageViewModel = new UserWizardViewModel(dataSet)
				}
			});
			// The user wizard's result is converted to bool; false ends the step as Cancelled
			// without sending anything.
			if (!(bool)userWizardDialogResult) {
				return WizardStepResult.Cancelled();
			}

			// Nothing is sent until every dialog has returned successfully, so changes from a
			// cancelled step are discarded with the local dataSet.
			var updateRequest = new UpdateRequest();
			UpdateUpdateRequest(dataSet, updateRequest);

			var updateResult = Utils.UpdateObjects(updateRequest);
			// A null response is handled the same way as a non-success error code.
			if (updateResult == null || updateResult.ErrorCode != ErrorCode.Success) {
				return WizardStepResult.Failed();
			}

			// Counts are taken from objects marked new in dataSet, e.g. two new groups and three
			// new users format as 2 and 3.
			var userGroupsCount = dataSet.UserGroups.Count(x => x.CsObject.IsNew());
			var usersCount = dataSet.Users.Count(x => x.CsObject.IsNew());

			return WizardStepResult.Completed(string.Format(
				Properties.Resources.SmallBusinessWizardViewModel_ExecuteUsersStep_Completed_Format, userGroupsCount, usersCount
			));
		}

		private WizardStepResult ExecuteEventsActionsStep(WizardStepViewModel step) {
			var dataSet = new CsObjectDataSet();
			// Rules are loaded together with the user, storage, camera, IO device and server
			// objects into the one set passed to the rule wizard.
			var entitySet = Globals.CurrentSession.DataReader.GetData(new List<CSObjectTypes>() {
				CSObjectTypes.EventActionRule,
				CSObjectTypes.EventActionRulesRoot,
				CSObjectTypes.User,
				CSObjectTypes.StorageDevice,
				CSObjectTypes.Camera,
				CSObjectTypes.IoDevice,
				CSObjectTypes.Server,
			});
			UpdateDataSet(dataSet, entitySet);

			var eventActionsWizardResult = (EventActionsWizardViewDialogResult)ShowDialogView(new EventsActionsWizardView() {
				ViewModel = new EventsActionsWizardViewModel(dataSet)
			});

			// The result is cast to EventActionsWizardViewDialogResult and then tested as a truth
			// value; false returns Cancelled and nothing is sent.
			if (!eventActionsWizardResult) {
				return WizardStepResult.Cancelled();
			}

			var updateRequest = new UpdateRequest();
			UpdateUpdateRequest(dataSet, updateRequest);

			var updateResult = Utils.UpdateObjects(updateRequest);
			if (updateResult == null || updateResult.ErrorCode != ErrorCode.Success) {
				return WizardStepResult.Failed();
			}

			// The rule configurator opens only after a successful save, and only for the first
			// server in dataSet; with no server nothing opens, but the step still completes.
			if (eventActionsWizardResult.IsOpenConfigurator) {
				var serverData = dataSet.Servers.FirstOrDefault();
				if (serverData != null) {
					Utils.OpenRuleConfigurator(serverData.CsObject.Id);
				}
			}

			// Only rules still marked new are counted, so rules that already existed do not add to
			// the reported number.
			var eventRulesCount = dataSet.EventActionRules.Select(x => x.CsObject).Count(x => x.IsNew());

			return WizardStepResult.Completed(string.Format(
				Properties.Resources.SmallBusinessWizardViewModel_ExecuteEventsActionsStep_Completed_Format, eventRulesCount
			));
		}
	}
}
