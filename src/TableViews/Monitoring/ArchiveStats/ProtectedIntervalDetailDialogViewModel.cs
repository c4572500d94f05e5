/*
 * Wraps a protected-interval detail model in a modal dialog, supplying its caption, a 16-pixel
 * icon and an OK command.
 */
using System.Drawing;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;
using Csc.Data;

namespace Garvanex.Shell.Views.TableViews.Monitoring.ArchiveStats
{
    public class ProtectedIntervalDetailDialogViewModel : DialogViewModel
    {
        public ProtectedIntervalDetailDialogViewModel(ProtectedIntervalDetailViewModel model)
        {
            Caption = Resources.ArchiveStatsTableViewModel_Action_ProtecedIntervals;
            InnerModel = model;
            // The null second argument leaves OK with no availability check.
            OkCommand = new HardCommand(ExecuteOkCommand, null);
        }

        public override Bitmap IconBitmap => (Bitmap)ImageHelper.GetImage16(ImageType.ProtectedInterval);
        public ProtectedIntervalDetailViewModel InnerModel { get; private set; }
        public ICommand OkCommand { get; private set; }

        protected virtual void ExecuteOkCommand()
        {
            // OK simply closes the dialog with a true result.
            Close(true);
        }
    }
}
