/*
 * Backs a modal dialog that shows the per-stream breakdown of one archive channel. The constructor
 * takes the caption from the inner detail model, so that model's TableItem must already be set.
 * The view binds its grid to InnerModel, and the OK command closes the dialog.
 */
using CentralServer;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Garvanex.Shell.Helpers;
using System.Drawing;
using Csc.Data;

namespace Garvanex.Shell.Views.TableViews.Monitoring.ArchiveStats
{
    public class ArchiveStatsEntryDetailDialogViewModel : DialogViewModel
    {
        public ArchiveStatsEntryDetailDialogViewModel(ArchiveStatsEntryDetailViewModel model)
        {
            Caption = model.Caption;
            InnerModel = model;
            OkCommand = new HardCommand(ExecuteOkCommand, null);
        }

        public override Bitmap IconBitmap => (Bitmap)ImageHelper.GetImage16(ImageType.Channel);
        public ArchiveStatsEntryDetailViewModel InnerModel { get; private set; }
        public ICommand OkCommand { get; private set; }

        protected virtual void ExecuteOkCommand()
        {
            // The OK command closes the dialog with true, which is the only way this model closes
            // it.
            Close(true);
        }
    }
}
