/*
 * Wraps a SharedClipDetailViewModel in a dialog with the shared-clips caption and an event icon,
 * whose single OK command closes the dialog with a true result.
 */
using System.Drawing;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Garvanex.Shell.Helpers;
using Csc.Data;

namespace Garvanex.Shell.Views.TableViews.Monitoring.Servers
{
    public class SharedClipDetailDialogViewModel : DialogViewModel
    {
        public SharedClipDetailDialogViewModel(SharedClipDetailViewModel model)
        {
            Caption = Properties.Resources.Action_SharedVideoClips;
            InnerModel = model;
            OkCommand = new HardCommand(ExecuteOkCommand, null);
        }

        public SharedClipDetailViewModel InnerModel { get; }

        public override Bitmap IconBitmap => (Bitmap)ImageHelper.GetImage16(ImageType.Event);
        public ICommand OkCommand { get; }
        /// <summary>
        /// Overridable so a subclass can change what OK does; the default only closes with true.
        /// </summary>
        protected virtual void ExecuteOkCommand()
        {
            Close(true);
        }
    }
}
