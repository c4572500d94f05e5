/*
 * Wraps a CyberSecurityReportDetailViewModel as InnerModel for a dialog that shows the 16-pixel
 * Info icon. Its only command, OkCommand, closes the dialog with true.
 */
using System.Drawing;
using Csc.Data;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Garvanex.Shell.Helpers;

namespace Garvanex.Shell.Views.MainView.CyberSecurity
{
    /// <summary>
    /// The dialog around the cyber security report grid (InnerModel); OK only closes it.
    /// </summary>
    public class CyberSecurityReportDetailDialogViewModel : DialogViewModel
    {
        public CyberSecurityReportDetailDialogViewModel(CyberSecurityReportDetailViewModel model)
        {
            InnerModel = model;
            OkCommand = new HardCommand(ExecuteOkCommand);
        }

        public override Bitmap IconBitmap
        {
            get { return ImageHelper.GetImage16(ImageType.Info); }
        }

        public CyberSecurityReportDetailViewModel InnerModel { get; private set; }

        public ICommand OkCommand { get; private set; }

        /// <summary>
        /// Virtual, so a derived dialog can add work before closing or replace it. The command made
        /// in the constructor calls whichever override exists.
        /// </summary>
        protected virtual void ExecuteOkCommand()
        {
            Close(true);
        }
    }
}
