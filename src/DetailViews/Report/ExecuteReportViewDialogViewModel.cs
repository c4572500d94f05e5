/*
 * Wraps an ExecuteReportViewModel as a dialog. Closing the dialog in any way asks the model to
 * cancel the report. When the model raises Completed, the report result is stored in a
 * ReportDialorResult and the dialog closes with true.
 */
using CentralServer;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Garvanex.Shell.Helpers;
using System.Drawing;
using Csc.Data;

namespace Garvanex.Shell.Views.DetailViews.Report
{
    public class ExecuteReportViewDialogViewModel : DialogViewModel
    {
        public ExecuteReportViewDialogViewModel(ExecuteReportViewModel model)
        {
            Result = new ReportDialorResult();
            CanClose = true;
            Caption = model.Caption;
            Model = model;
            OkCommand = new HardCommand(ExecuteOkCommand);
            Model.Completed += ModelCompleted;
            Closing += ExecuteReportViewDialogViewModel_Closing;
        }

        public override Bitmap IconBitmap => (Bitmap)ImageHelper.GetImage16(ImageType.Report);

        public ExecuteReportViewModel Model { get; private set; }

        public ICommand OkCommand { get; private set; }

        protected virtual void ExecuteOkCommand()
        {
            Close(true);
        }

        protected override void OnRequestClose(ClosingEventArgs e)
        {
            // Cancel only acts while the report is running, so calling it from both close paths,
            // or after completion, has no further effect.
            Model.Cancel();
        }

        private void ExecuteReportViewDialogViewModel_Closing(object sender, ClosingEventArgs e)
        {
            Model.Cancel();
        }

        private void ModelCompleted(object sender, ReportCompletedEventArgs e)
        {
            ((ReportDialorResult)Result).ReportResult = e.ReportResult;
            Close(true);
        }
    }

    public class ReportDialorResult : ViewDialogResult
    {
        public ReportDialorResult() : base(false)
        {
        }

        public ReportResult ReportResult { get; set; }

        /// <summary>
        /// Clearing the stored result lets the same result object be reused for another showing.
        /// </summary>
        protected override void OnReset()
        {
            ReportResult = null;
        }
    }
}
