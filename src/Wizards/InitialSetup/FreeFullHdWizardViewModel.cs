/*
 * Single-step setup wizard that only discovers devices and channels, gated by the device and
 * channel management permissions. Unlike the enterprise wizard's device step, it runs discovery
 * once and does not offer to repeat it. It reports that single run's device and channel counts.
 */
using CentralServer;
using Garvanex.Controls;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.Common;
using Garvanex.Shell.Views.TableViews;
using Garvanex.Shell.Views.Wizards.DeviceAutoDiscovery;
using System.Collections.Generic;
using Csc.Data;

namespace Garvanex.Shell.Views.Wizards.InitialSetup
{
	public class FreeFullHdWizardViewModel : WizardViewModel
	{
		public FreeFullHdWizardViewModel()
		{
			Caption = Resources.FreeFullHdWizardViewModel_Caption.ToUi();
			Description = string.Join(System.Environment.NewLine, new string[] { Resources.FreeFullHdWizardViewModel_Description_Line1, Resources.FreeFullHdWizardViewModel_Description_Line2 }).ToUi();
			StepsDescription = Resources.FreeFullHdWizardViewModel_StepsDescription;

			// Pre-incremented in the caption, so the only step is numbered 1.
			int num = 0;
			this.WizardViewModelSteps = new List<WizardStepViewModel>
			{
				new WizardStepViewModel(this)
				{
					Image = ImageHelper.GetImage32(ImageType.Device),
					Caption = string.Format(Resources.FreeFullHdWizardViewModel_WizardViewModelSteps_Caption_Step_Format, ++num, Resources.FreeFullHdWizardViewModel_Device_Caption),
					DefaultDescription = Resources.FreeFullHdWizardViewModel_Device_DefaultDescription,
					ActionDescription = Resources.FreeFullHdWizardViewModel_Device_ActionDescription,
					ExecuteDelegate = new System.Func<WizardStepViewModel, WizardStepResult>(ExecuteDeviceAndChannelsStep),
					Restriction = new UserPermissionsRestriction(AdminPermissions.ManageDevices, AdminPermissions.ManageChannels)
				}
			};
		}

		private WizardStepResult ExecuteDeviceAndChannelsStep(WizardStepViewModel step)
		{
			DeviceAutoDiscoveryResult deviceAutoDiscoveryResult = Utils.PerformDeviceAutodiscovery();
			// A discovery result that tests false cancels the step. Otherwise the step completes
			// with that run's DevicesCount and ChannelCount in the formatted summary.
			if (!deviceAutoDiscoveryResult)
			{
				return WizardStepResult.Cancelled(null);
			}
			return WizardStepResult.Completed(string.Format(Resources.FreeFullHdWizardViewModel_ExecuteDeviceAndChannelsStep_Completed_Format, deviceAutoDiscoveryResult.DevicesCount, deviceAutoDiscoveryResult.ChannelCount));
		}
	}
}
