/*
 * Dialog model for the user-group wizard. It sets the caption from resources and supplies the
 * user-group icon.
 */
using System.Drawing;
using Csc.Infrastructure.Bindings;
using CoreProperties = Garvanex.Shell.Properties.Resources;

namespace Garvanex.Shell.Views.Wizards.InitialSetup.UserGroups
{
    public class UserGroupWizardDialogViewModel : MultiPageDialogViewModel
    {
        public UserGroupWizardDialogViewModel() { Caption = CoreProperties.UserGroupWizardViewModel_Caption; }
        public override Bitmap IconBitmap { get { return Images.icon_16_user_group; } }
    }
}
