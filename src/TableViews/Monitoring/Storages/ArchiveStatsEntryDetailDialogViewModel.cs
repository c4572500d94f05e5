/*
 * Wraps an ArchiveStatsEntryDetailViewModel in a dialog with an info icon and an OK command that
 * closes it. The caption is copied from the inner model once, in the constructor, so its TableItem
 * must already be set.
 */
using System.Drawing;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Garvanex.Shell.Helpers;
using Csc.Data;

namespace Garvanex.Shell.Views.TableViews.Monitoring.Storages
{
    public class ArchiveStatsEntryDetailDialogViewModel : DialogViewModel
    {
        public ArchiveStatsEntryDetailDialogViewModel(ArchiveStatsEntryDetailViewModel model)
        {
            Caption = model.Caption;
            InnerModel = model;
            OkCommand = new HardCommand(ExecuteOkCommand);
        }

        public override Bitmap IconBitmap
        {
            get { return (Bitmap)ImageHelper.GetImage16(ImageType.Info); }
        }

        public ArchiveStatsEntryDetailViewModel InnerModel { get; private set; }
        public ICommand OkCommand { get; private set; }

        protected virtual void ExecuteOkCommand()
        {
            // Closes the dialog with a true result.
            Close(true);
        }
    }
}
