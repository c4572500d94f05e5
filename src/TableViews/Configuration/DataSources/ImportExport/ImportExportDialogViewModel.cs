/*
 * Backs a dialog that shows up to two items, a data source profile and a time series database,
 * each as HTML text with a check box for selecting it. SetItems fills the state: an item is
 * available when it is non-null, and an available item starts selected and editable. OK is allowed
 * while at least one item is selected and closes the dialog with true. Cancel is always allowed
 * and closes with false. When both items are present, the database is treated as a child of the
 * profile.
 */
using System.Drawing;
using CentralServer;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Csc.Infrastructure.Utililities;
using Garvanex.Shell.Helpers;

namespace Garvanex.Shell.Views.TableViews.Configuration.DataSources.ImportExport
{
    public class ImportExportDialogViewModel : DialogViewModel
    {
        private string _databaseHtmlText;
        private string _dataSourceHtmlText;
        private string _heading;
        private bool _isDatabaseAvailable;
        private bool _isDatabaseEditable;
        private bool _isDatabaseSelected;
        private bool _isDataSourceAvailable;
        private bool _isDataSourceEditable;
        private bool _isDataSourceSelected;

        public ImportExportDialogViewModel()
        {
            OkCommand = new HardCommand(ExecuteOkCommand, CanExecuteOkCommand);
            CancelCommand = new HardCommand(ExecuteCancelCommand, CanExecuteCancelCommand);
        }

        [NotifyPropertyChanged(false)]
        public string Heading
        {
            get => _heading;
            set => SetField2(ref _heading, value);
        }

        public ICommand OkCommand { get; }
        public ICommand CancelCommand { get; }

        [NotifyPropertyChanged(false)]
        public bool IsDataSourceSelected
        {
            get => _isDataSourceSelected;
            set => SetField2(ref _isDataSourceSelected, value);
        }

        [NotifyPropertyChanged(false)]
        public bool IsDatabaseSelected
        {
            get => _isDatabaseSelected;
            set => SetField2(ref _isDatabaseSelected, value);
        }

        [NotifyPropertyChanged(false)]
        public string DataSourceHtmlText
        {
            get => _dataSourceHtmlText;
            set => SetField2(ref _dataSourceHtmlText, value);
        }


        [NotifyPropertyChanged(false)]
        public string DatabaseHtmlText
        {
            get => _databaseHtmlText;
            set => SetField2(ref _databaseHtmlText, value);
        }


        [NotifyPropertyChanged(false)]
        public bool IsDataSourceAvailable
        {
            get => _isDataSourceAvailable;
            set => SetField2(ref _isDataSourceAvailable, value);
        }


        [NotifyPropertyChanged(false)]
        public bool IsDataSourceEditable
        {
            get => _isDataSourceEditable;
            set => SetField2(ref _isDataSourceEditable, value);
        }


        [NotifyPropertyChanged(false)]
        public bool IsDatabaseEditable
        {
            get => _isDatabaseEditable;
            set => SetField2(ref _isDatabaseEditable, value);
        }


        [NotifyPropertyChanged(false)]
        public bool IsDatabaseAvailable
        {
            get => _isDatabaseAvailable;
            set => SetField2(ref _isDatabaseAvailable, value);
        }

        public override Bitmap IconBitmap => Images.icon_16_external_database;


        /// <summary>
        /// Derived on each read from both availability flags. For example, it is true only after
        /// SetItems receives both a profile and a database.
        /// </summary>
        [NotifyPropertyChanged(false)]
        public bool IsDatabaseChildOfDataProfile => IsDataSourceAvailable && IsDatabaseAvailable;


        /// <summary>
        /// Either argument may be null, which marks that item unavailable, but it is still passed
        /// to FormatWith. The selection flags are copied from the availability flags just set
        /// above, so a missing item never starts selected.
        /// </summary>
        public void SetItems(DataSourceProfile dataSourceProfile,TimeSeriesDatabase timeSeriesDatabase)
        {
            IsDataSourceAvailable = dataSourceProfile is not null;
            IsDatabaseAvailable = timeSeriesDatabase is not null;

            DataSourceHtmlText = dataSourceProfile.FormatWith(Globals.Formatters.ResourceHtmlFormatter);
            DatabaseHtmlText = timeSeriesDatabase.FormatWith(Globals.Formatters.ResourceHtmlFormatter);
            

            IsDataSourceSelected  = IsDataSourceAvailable;
            IsDatabaseSelected = IsDatabaseAvailable;
            
            // Both items are made editable regardless of availability. A missing item stays
            // unselected because the view hides it rather than locking it.
            IsDatabaseEditable = true;
            IsDataSourceEditable = true;
        }
        
        
        protected virtual bool CanExecuteCancelCommand()
        {
            return true;
        }

        /// <summary>
        /// For example, with only a database passed to SetItems, this returns true until
        /// IsDatabaseSelected is cleared.
        /// </summary>
        protected virtual bool CanExecuteOkCommand()
        {
            return IsDataSourceSelected || IsDatabaseSelected;
        }

        protected virtual void ExecuteCancelCommand()
        {
            Close(false);
        }

        protected virtual void ExecuteOkCommand()
        {
            Close(true);
        }
        
    }
}
