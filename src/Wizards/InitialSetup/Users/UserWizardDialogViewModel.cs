/*
 * Sets up the dialog that hosts the user wizard: its caption comes from resources and its icon is
 * the users bitmap.
 */
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.Wizards.InitialSetup.Users {
    using System.Drawing;
    using Garvanex.Controls;

    public class UserWizardDialogViewModel : MultiPageDialogViewModel {
        public UserWizardDialogViewModel() {
            Caption = Resources.UserWizardViewModel_Caption;
        }

        public override Bitmap IconBitmap => Images.icon_16_users;
    }
}
