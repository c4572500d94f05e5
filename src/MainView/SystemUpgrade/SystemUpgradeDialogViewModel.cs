/*
 * Sets up the upgrade dialog with its caption and no cancel or apply command, and once the dialog
 * is shown asks its pages to check file packages when they are a SystemUpgradeViewModel.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CentralServer;
using Csc.Infrastructure.Utililities;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.MainView.SystemUpgrade
{
    public class SystemUpgradeDialogViewModel : MultiPageDialogViewModel
    {
        public SystemUpgradeDialogViewModel()
        {
            Caption = Resources.UpgradeSettingsViewModel_Caption;
            CancelCommand = null;
            ApplyCommand = null;

            base.Shown += SystemUpgradeDialogViewModel_Shown;
        }

        public override Bitmap IconBitmap => Images.icon_16_details;

        private void SystemUpgradeDialogViewModel_Shown(object sender, EventArgs e)
        {
            (MultiPageViewModel as SystemUpgradeViewModel)?.CheckFilePackages();
        }
    }
}
