/*
 * Shows one audit entry as a read-only grid of caption and value rows, between the header and
 * footer laid out in the designer part. The constructor sets up the columns once. BindViewModel
 * points the grid at the detail model held inside the dialog view model, and UnbindViewModel
 * detaches it again. The footer button serves as the dialog's cancel button, and there is no
 * accept button.
 */
using System.Windows.Forms;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Grids.CustomGrid;
using Garvanex.Controls.Grids.Helpers;
using Csc.Infrastructure.Bindings;
using static Csc.Infrastructure.Bindings.Helpers;

namespace Garvanex.Shell.Views.TableViews.Audit
{
    public partial class AuditEntryDetailView : CscXtraView, IDialogView
    {

        public AuditEntryDetailView()
        {
            InitializeComponent();
            this.ViewModelType = typeof(AuditEntryDetailDialogViewModel);

            this._gridView.DefaultUi();
            // Two text columns with empty captions show each AuditEntryGridItem's Caption and
            // Text, and the caption column keeps a minimum width of 100.
            this._gridView.GridViewBinder
                .AddColumn(c => c.NewColumn<AuditEntryGridItem, string>(GridColumnType.Text, "", 200, x => x.Caption).Do(x=>x.GridColumn.MinWidth = 100))
                .AddColumn(c => c.NewColumn<AuditEntryGridItem, string>(GridColumnType.Text, "", 200, x => x.Text))
                ;
            this._gridView.OptionsView.RowAutoHeight = true;
            this._gridView.OptionsView.ColumnAutoWidth = true;
            this._gridView.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.True;
            this._gridView.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.True;

        }

        private AuditEntryDetailViewModel AuditEntryDetailViewModel
        {
            // Throws if ViewModel is null or is not an AuditEntryDetailDialogViewModel, the type
            // set in the constructor.
            get { return ((AuditEntryDetailDialogViewModel)this.ViewModel).AuditEntryDetailViewModel; }
        }

        public IDialogViewModel DialogViewModel
        {
            get { return (IDialogViewModel)this.ViewModel; }
        }

        public IButtonControl AcceptButton
        {
            get { return null; }
        }
        public IButtonControl CancelButton
        {
            get { return _ok; }
        }

        protected override void BindViewModel()
        {
            this._grid.DataSource = this.AuditEntryDetailViewModel.ItemsSource;
            // Best fit runs after the data source is assigned, so the column widths are measured
            // against the loaded rows.
            this._gridView.BestFitColumns();
        }

        protected override void UnbindViewModel()
        {
            this._grid.DataSource = null;
            this.ControlBindings.Clear();
        }
    }
}
