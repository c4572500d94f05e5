/*
 * Dialog view model around a StatusProblemDetailViewModel. It takes its caption from the inner
 * model, exposes the inner model for binding, shows the status icon, and closes with a true result
 * when OkCommand runs.
 */
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Csc.Infrastructure.Bindings.Commands.Generic;
using Garvanex.Shell.Helpers;
using Csc.Data;

namespace Garvanex.Shell.Views.TableViews.Monitoring.Common
{
    public class StatusProblemDetailDialogViewModel : DialogViewModel
    {
        public StatusProblemDetailDialogViewModel(StatusProblemDetailViewModel model)
        {
            // The caption string is copied once here, so later changes to the inner model's
            // Caption do not reach the dialog.
            Caption = model.Caption;
            InnerModel = model;
            OkCommand = new HardCommand(ExecuteOkCommand);
        }

        public override System.Drawing.Bitmap IconBitmap => (System.Drawing.Bitmap)Helpers.ImageHelper.GetImage16(ImageType.Status);

        public StatusProblemDetailViewModel InnerModel { get; }

        public ICommand OkCommand { get; }

        protected virtual void ExecuteOkCommand()
        {
            Close(true);
        }
    }
}
