/*
 * Dialog view model that wraps a new, empty CustomCommandListViewModel as its content and sets the
 * dialog caption and a 16-pixel custom-commands icon.
 */
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.DetailViews.Channel.Editors;
using Csc.Data;

namespace Garvanex.Shell.Views.DetailViews.GsmModem.CustomCommands
{
    public class CustomCommandListDialogViewModel : WrappedDialogViewModel<CustomCommandListViewModel>
    {
        public CustomCommandListDialogViewModel() : base(new CustomCommandListViewModel())
        {
            Caption             = Resources.DialogCaption_Custom_commands;
            IconBitmap          = (System.Drawing.Bitmap) ImageHelper.GetImage16(ImageType.CustomCommands);
        }
    }
}
