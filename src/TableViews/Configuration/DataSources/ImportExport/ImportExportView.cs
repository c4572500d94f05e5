/*
 * WinForms view for ImportExportDialogViewModel. The constructor enables HTML drawing, with images
 * from the shared ImageStore16 collection, on both check boxes. BindViewModel then links each
 * box's text, visibility, read-only state and checked value to the matching view model properties.
 * The OK and Cancel buttons run the view model commands and also act as the dialog's accept and
 * cancel buttons. UnbindViewModel clears every binding.
 */
using System.ComponentModel;
using System.Windows.Forms;
using Garvanex.Controls;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Helpers;
using Csc.Infrastructure.Bindings;

namespace Garvanex.Shell.Views.TableViews.Configuration.DataSources.ImportExport
{
    public partial class ImportExportView : CscXtraView, IDialogView
    {
        public ImportExportView()
        {
            InitializeComponent();
            ViewModelType = typeof(ImportExportDialogViewModel);

            _exportDataSource.Properties.AllowHtmlDraw = DevExpress.Utils.DefaultBoolean.True;
            _exportDataSource.Properties.HtmlImages = UiGlobals.ImageStore16.ImageCollection;

            _exportDatabase.Properties.AllowHtmlDraw = DevExpress.Utils.DefaultBoolean.True;
            _exportDatabase.Properties.HtmlImages = UiGlobals.ImageStore16.ImageCollection;
        }

        public IDialogViewModel DialogViewModel => ViewModel as IDialogViewModel;

        public IButtonControl AcceptButton => _okButton;
        public IButtonControl CancelButton => _cancelButton;

        /// <summary>
        /// Assumes ViewModel is an ImportExportDialogViewModel; the cast throws otherwise.
        /// </summary>
        protected override void BindViewModel()
        {
            var viewModel = (ImportExportDialogViewModel) ViewModel;

            ControlBindings.AddOneWayBinding(_header, x => x.Text, viewModel, x => x.Heading);
            
            ControlBindings.AddOneWayBinding(_exportDataSource, x => x.Text, viewModel, x => x.DataSourceHtmlText);
            ControlBindings.AddOneWayBinding(_exportDataSource, x => x.Visible, viewModel,
                x => x.IsDataSourceAvailable);
            // ReadOnly is the inverse of the editable flag, so an editable value of true gives a
            // writable box.
            ControlBindings.AddOneWayBinding(_exportDataSource, x => x.ReadOnly, viewModel, x => x.IsDataSourceEditable,
                x => !x);
            // Two-way: checking or clearing the box writes IsDataSourceSelected back, and that
            // flag in turn decides whether OK can run.
            ControlBindings.AddBinding(_exportDataSource, x => x.EditValue, viewModel, x => x.IsDataSourceSelected);
            
            
            ControlBindings.AddOneWayBinding(_exportDatabase, x => x.Text, viewModel, x => x.DatabaseHtmlText);
            ControlBindings.AddOneWayBinding(_exportDatabase, x => x.Visible, viewModel, x => x.IsDatabaseAvailable);
            ControlBindings.AddOneWayBinding(_exportDatabase, x => x.ReadOnly, viewModel, x => x.IsDatabaseEditable,
                x => !x);
            ControlBindings.AddBinding(_exportDatabase, x => x.EditValue, viewModel, x => x.IsDatabaseSelected);
            // Indents the database box under the profile box when both items are shown, using a
            // margin of 5 on every side with the left raised to 25. Otherwise the margin is a
            // plain 5.
            ControlBindings.AddBinding(_exportDatabase, x => x.Margin, viewModel, x => x.IsDatabaseChildOfDataProfile,
                x => x ? new Padding(5) {Left = 25} : new Padding(5));
            

            ControlBindings.AddCommandBinding(_okButton, viewModel.OkCommand);
            ControlBindings.AddCommandBinding(_cancelButton, viewModel.CancelCommand);

            ControlBindings.Register(new DxPropertyErrorManager(this) {DataSource = ViewModel});
            ControlBindings.Register(new ValidationErrorUiInformer(this) {DataSource = ViewModel});
        }


        protected override void UnbindViewModel()
        {
            ControlBindings.Clear();
        }
    }
}
