/*
 * A WinForms view for the report-running dialog. Once bound to an
 * ExecuteReportViewDialogViewModel, it wires the marquee progress bar and two viewers to the inner
 * ExecuteReportViewModel. It shows either the PDF viewer or the rich-text viewer according to the
 * report's file type, and reloads that viewer whenever the file bytes change. Bindings are created
 * on ViewModelBinding and all removed on ViewModelUnbinding.
 */
using System;
using System.IO;
using Garvanex.Controls.Controls;
using Csc.Infrastructure.Bindings;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.DetailViews.Report
{
    public partial class ExecuteReportView : CscXtraView, IDialogView
    {
        public ExecuteReportView()
        {
            InitializeComponent();
            ViewModelType = typeof(ExecuteReportViewDialogViewModel);
            ViewModelBinding += ExecuteReportView_ViewModelBinding;
            ViewModelUnbinding += ExecuteReportView_ViewModelUnbinding;
        }

        /// <summary>
        /// Valid only while the bound view model is an ExecuteReportViewDialogViewModel; any other
        /// type makes the cast throw an InvalidCastException.
        /// </summary>
        private ExecuteReportViewModel InternalViewModel => ((ExecuteReportViewDialogViewModel)ViewModel).Model;

        public IDialogViewModel DialogViewModel => (IDialogViewModel)ViewModel;

        public System.Windows.Forms.IButtonControl AcceptButton => null;

        /// <summary>
        /// There is no accept button; the single _ok button serves as the cancel button.
        /// </summary>
        public System.Windows.Forms.IButtonControl CancelButton => _ok;

        private void ExecuteReportView_ViewModelBinding(object sender, EventArgs e)
        {
            ControlBindings.AddBinding(_progress,   x => x.Visible, InternalViewModel, x => x.ShowProgress, updateMode: System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);
            ControlBindings.AddOneWayBinding(_progress, x => x.EditValue, InternalViewModel, x => x.ProgressText, null);
            // The marquee animates only while the report is busy, and pauses as soon as IsBusy
            // turns false.
            ControlBindings.AddOneWayBinding(_progress, x => x.Paused, InternalViewModel, x => x.IsBusy, x => !x);
            // Visibility follows FileType without regard to case: "PDF" or "pdf" shows the PDF
            // viewer, "csv" shows the text viewer, and null or any other type hides both.
            ControlBindings.AddOneWayBinding(_pdfViewer, x => x.Visible, InternalViewModel, x => x.FileType, x => "pdf".Equals(x, StringComparison.InvariantCultureIgnoreCase));
            ControlBindings.AddOneWayBinding(_textViewer, x => x.Visible, InternalViewModel, x => x.FileType, x => "csv".Equals(x, StringComparison.InvariantCultureIgnoreCase));

            ControlBindings.AddActionBinding(_pdfViewer.PdfViewer, InternalViewModel, x => x.FileData, (viewer, model) =>
            {
                // This runs each time FileData changes. The previous document is closed first, so
                // a reset to null leaves the viewer empty, and a load is tried only for non-null
                // PDF data.
                viewer.CloseDocument();
                if (model.FileData != null && "pdf".Equals(model.FileType, StringComparison.InvariantCultureIgnoreCase))
                {
                    try
                    {
                        viewer.LoadDocument(new MemoryStream(model.FileData));
                        viewer.ZoomMode = DevExpress.XtraPdfViewer.PdfZoomMode.FitToWidth;
                    }
                    catch { }
                }
            });
            ControlBindings.AddActionBinding(_textViewer, InternalViewModel, x => x.FileData, (viewer, model) =>
            {
                viewer.Document.Text = "";
                if (model.FileData != null && "csv".Equals(model.FileType, StringComparison.InvariantCultureIgnoreCase))
                {
                    try
                    {
                        viewer.LoadDocument(new MemoryStream(model.FileData), DevExpress.XtraRichEdit.DocumentFormat.PlainText);
                    }
                    catch { }
                }
            });
        }

        private void ExecuteReportView_ViewModelUnbinding(object sender, EventArgs e)
        {
            ControlBindings.Clear();
        }
    }
}
