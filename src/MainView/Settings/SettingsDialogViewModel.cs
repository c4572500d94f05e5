/*
 * Supplies the settings dialog's caption from resources and its icon through the IconBitmap
 * override, on top of the shared multi-page dialog behaviour.
 */
using System.Drawing;
using Garvanex.Controls;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.MainView.Settings
{
    public class SettingsDialogViewModel : MultiPageDialogViewModel
    {
        #region Construction

        public SettingsDialogViewModel()
        {
            Caption = Resources.SettingsViewModel_Caption;            
        }

        #endregion Construction

        #region Properties

        public override Bitmap IconBitmap { get { return Images.icon_16_details; } }

        #endregion Properties
    }
}
