/*
 * Holds the state of the database connection dialog: the selectable database types, the chosen
 * type, and a Connection sub-model that matches it. Setting DatabaseType picks or lazily creates
 * the matching connection view model and assigns it to Connection, which the view shows in its
 * placeholder. OK validates before closing with true, and Cancel closes with false.
 */
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Garvanex.Shell.Helpers;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Csc.Data;

namespace Garvanex.Shell.Views.Common.ExternalDatabases
{
    /// <summary>
    /// <see cref="DatabaseSetupViewModel" /> provides functionality and acts as a view model for <see cref="DatabaseSetupView" />.
    /// The view model is used to setup the connection to a database.
    /// </summary>
    public class DatabaseSetupViewModel : DialogViewModel
    {
        #region Constructors
        /// <summary>
        /// Initializes a new instance of the <see cref="DatabaseSetupViewModel" /> class.
        /// </summary>
        protected DatabaseSetupViewModel()
        {
            Caption = Shell.Properties.Resources.DatabaseSetupViewModel_DatabaseSetupViewModel_Database_connection;
            IconBitmap = ImageHelper.GetImage16(ImageType.DatabaseSetting16x16);
            OkCommand = new HardCommand(ExecuteOkCommand, CanExecuteOkCommand);
            CancelCommand = new HardCommand(ExecuteCancelCommand, CanExecuteCancelCommand);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DatabaseSetupViewModel" /> class.
        /// </summary>
        public DatabaseSetupViewModel(IEnumerable<DatabaseType> databaseTypes)
            : this()
        {
            // None is added first, and Distinct keeps first occurrences in order, so None always
            // heads the list and duplicates drop out: passing SqlServer, None, SqlServer yields
            // None, SqlServer. A null sequence makes AddRange throw.
            var list = new List<DatabaseType>();
            list.Add(Shell.Views.Common.ExternalDatabases.DatabaseType.None);
            list.AddRange(databaseTypes);

            var types = list.Distinct().ToArray();

            // Replaces the list from the field initializer, so only a subclass built through the
            // protected constructor keeps the default four entries.
            DatabaseTypes = new BindingList<DatabaseType>(types);
        }

        #endregion

        #region Commands

        public ICommand OkCommand { get; }

        public ICommand CancelCommand { get; }

        protected virtual bool CanExecuteCancelCommand()
        {
            return true;
        }

        protected virtual void ExecuteCancelCommand()
        {
            Close(false);
        }

        /// <summary>
        /// Both CanExecute methods return true, so the buttons stay enabled unless a subclass
        /// overrides them; validation happens only when OK runs.
        /// </summary>
        protected virtual bool CanExecuteOkCommand()
        {
            return true;
        }
        
        protected virtual void ExecuteOkCommand()
        {
            // When validation fails, the dialog stays open and the error is raised for the view to
            // show; Close(true) runs only for valid input.
            if (!Validate())
            {
                RaiseValidationError();
                return;
            }

            Close(true);
        }

        #endregion

        /// <summary>
        /// Sqlite is handled by the DatabaseType switch but is absent from this default list, so it
        /// appears only when passed to the public constructor.
        /// </summary>
        public readonly BindingList<DatabaseType> DatabaseTypes = new BindingList<DatabaseType>
        {
            Shell.Views.Common.ExternalDatabases.DatabaseType.None,
            Shell.Views.Common.ExternalDatabases.DatabaseType.SqlServer,
            Shell.Views.Common.ExternalDatabases.DatabaseType.PostgreSql,
            Shell.Views.Common.ExternalDatabases.DatabaseType.MySql
        };


        private DatabaseType _databaseType;
        private DatabaseConnectionViewModel _connection;
        /// <summary>
        /// There is one cached sub-model per database type, created the first time that type is
        /// chosen, so values entered for one type survive switching to another and back.
        /// </summary>
        private PostgresConnectionViewModel _postgresConnectionViewModel;
        private SqliteConnectionViewModel _sqliteConnectionViewModel;
        private SqlServerConnectionViewModel _sqlServerConnectionViewModel;
        private MySqlConnectionViewModel _mySqlConnectionViewModel;

        /// <summary>
        /// Gets the database connection.
        /// </summary>
        [NotifyPropertyChanged(false), TrackChanges(TrackChangesDetectionOptions.ExcludeViewModel)]
        public DatabaseConnectionViewModel Connection
        {
            get { return _connection; }
            private set
            {
                // Update runs only when SetSubmodel returns true.
                if (SetSubmodel(ref _connection, value))
                {
                    Update();
                }
            }
        }

        /// <summary>
        /// Gets or sets the type of the database.
        /// </summary>
        [NotifyPropertyChanged(false), TrackChanges]
        public DatabaseType DatabaseType
        {
            get { return _databaseType; }
            set
            {
                if (SetField(ref _databaseType, value))
                {
                    Update();

                    // The switch runs only after a real change, so choosing PostgreSql while it is
                    // already selected leaves Connection untouched.
                    switch (_databaseType)
                    {
                        case Shell.Views.Common.ExternalDatabases.DatabaseType.SqlServer:
                            Connection = _sqlServerConnectionViewModel
                                ?? (_sqlServerConnectionViewModel = new SqlServerConnectionViewModel());
                            break;

                        case Shell.Views.Common.ExternalDatabases.DatabaseType.PostgreSql:
                            Connection = _postgresConnectionViewModel
                                ?? (_postgresConnectionViewModel = new PostgresConnectionViewModel());
                            break;

                        case Shell.Views.Common.ExternalDatabases.DatabaseType.MySql:
                            Connection = _mySqlConnectionViewModel
                                ?? (_mySqlConnectionViewModel = new MySqlConnectionViewModel());
                            break;

                        case Shell.Views.Common.ExternalDatabases.DatabaseType.Sqlite:
                            Connection = _sqliteConnectionViewModel
                                ?? (_sqliteConnectionViewModel = new SqliteConnectionViewModel());
                            break;

                        // None and any unlisted value clear Connection, while the cached
                        // sub-models stay in their fields for later reuse.
                        case Shell.Views.Common.ExternalDatabases.DatabaseType.None:
                        default:
                            Connection = null;
                            break;
                    }
                }
            }
        }
    }
}
