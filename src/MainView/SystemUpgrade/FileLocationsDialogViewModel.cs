using System.Drawing;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.MainView.SystemUpgrade
{
    /// <summary>
    /// The dialog of the editable installation package locations (its MultiPageViewModel is a
    /// FileLocationsViewModel); OK, Cancel and Apply come from the base dialog view model.
    /// </summary>
    public class FileLocationsDialogViewModel : MultiPageDialogViewModel
    {
        public FileLocationsDialogViewModel()
        {
            Caption = Resources.FileLocationsDialogViewModel_Caption;
        }

        public override Bitmap IconBitmap => Images.icon_16_details;
    }
}
