/*
 * Wraps an existing detail view model in a dialog. The constructor copies its Caption onto the
 * dialog, keeps the model for the view to bind to, and wires OkCommand so that pressing OK closes
 * the dialog with a true result.
 */
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Garvanex.Shell.Helpers;
using System.Drawing;
using Csc.Data;

namespace Garvanex.Shell.Views.TableViews.Audit
{
    public class AuditEntryDetailDialogViewModel : DialogViewModel
    {
        public AuditEntryDetailDialogViewModel(AuditEntryDetailViewModel auditEntryDetailViewModel)
        {
            // Copied once at construction, and nothing here updates it afterwards.
            Caption = auditEntryDetailViewModel.Caption;
            AuditEntryDetailViewModel = auditEntryDetailViewModel;

            OkCommand = new HardCommand(ExecuteOkCommand);
        }

        public override Bitmap IconBitmap => (Bitmap)Shell.Helpers.ImageHelper.GetImage16(ImageType.audit_16);

        public AuditEntryDetailViewModel AuditEntryDetailViewModel { get; private set; }

        public ICommand OkCommand { get; private set; }



        protected virtual void ExecuteOkCommand()
        {
            Close(true);
        }
    }
}
