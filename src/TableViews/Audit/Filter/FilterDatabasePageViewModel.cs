/*
 * Lets the user choose which audit source database a query reads from and, when that choice is
 * SelectedServer, which server. Load copies Database and ServerId from Parent.AuditQuery with
 * _loading set, so the Database setter skips Parent.UpdateFirstRecordTime during the copy, then
 * calls it once at the end. Save writes both values back. The select-server command can run only
 * while SelectedServer is chosen, and a validation rule on ServerId fails when SelectedServer is
 * chosen with ServerId 0. Parent must be set before Load, Save or any Database change made outside
 * Load.
 */
using System.ComponentModel;
using Csc.Data;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Csc.Infrastructure.Extensions;
using Csc.Infrastructure.Validation;
using Garvanex.Shell.Views.Common;
using Csc.Views;
using Resources = Garvanex.Shell.Properties.Resources;
using AuditData = Csc.Data.AuditRecords;

namespace Garvanex.Shell.Views.TableViews.Audit.Filter
{
    /// <summary>
    /// FilterDatabasePageViewModel class.
    /// </summary>
    [View(typeof(FilterDatabasePageView))]
    public class FilterDatabasePageViewModel : PageViewModel
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="FilterDatabasePageViewModel" /> class.
        /// </summary>
        public FilterDatabasePageViewModel()
        {
            // AllServers always comes first and SelectedServer always comes last, with the
            // optional entries between them; for example, a session with no video feature that is
            // not a central server gets [AllServers, SelectedServer].
            Databases = new BindingList<AuditData.SourceDatabase>
            {
                AuditData.SourceDatabase.AllServers
            };

            if (Globals.CurrentSession.Features.Contains(Feature.HasVideo))
                Databases.Add(AuditData.SourceDatabase.CentralServer);

            if (Globals.CurrentSession.IsCentralServer)
                Databases.Add(AuditData.SourceDatabase.LocalServer);

            Databases.Add(AuditData.SourceDatabase.SelectedServer);


            // The command's availability follows CanExecuteSelectServerCommand, so it is usable
            // only while Database is SelectedServer.
            SelectServerCommand = new HardCommand(ExecuteSelectServerCommand, CanExecuteSelectServerCommand);
            // The rule is keyed to ServerId and passes unless both conditions hold: Database is
            // SelectedServer and ServerId is 0. For example, SelectedServer with ServerId 0 fails
            // with the not-selected message, while AllServers with ServerId 0 passes.
            AddValidationRule(
                () => ServerId,
                () => this,
                x => x.Database != AuditData.SourceDatabase.SelectedServer || x.ServerId != 0,
                x => string.Format(Resources.GenericValidation_FieldValueIsNotSelected_ErrorFormat));
        }

        #endregion

        #region Public properties

        /// <summary>
        /// Gets the databases.
        /// </summary>
        public BindingList<AuditData.SourceDatabase> Databases { get; }

        /// <summary>
        /// Server id.
        /// </summary>
        [TrackChanges]
        [NotifyPropertyChanged(false)]
        public int ServerId { get; private set; }

        /// <summary>
        /// Gets and sets select server command.
        /// </summary>
        public ICommand SelectServerCommand { get; set; }

        /// <summary>
        /// Source database.
        /// </summary>
        [TrackChanges]
        [NotifyPropertyChanged(false)]
        public AuditData.SourceDatabase Database
        {
            get { return _database; }
            set
            {
                // The refresh runs only when SetField reports a change, so assigning the same
                // value again does nothing.
                if (SetField(ref _database, value))
                {
                    // Inside Load the refresh is skipped, because Load makes its own single call
                    // once both values are in place.
                    if (!_loading)
                        Parent.UpdateFirstRecordTime();
                }
            }
        }

        /// <summary>
        /// Gets and sets parent view model.
        /// </summary>
        public FilterViewModel Parent { get; set; }

        #endregion

        #region Public methods

        /// <summary>
        /// Loads.
        /// </summary>
        public override void Load()
        {
            // This suppresses the per-assignment refresh in the Database setter until ServerId has
            // also been loaded.
            _loading = true;

            Database = Parent.AuditQuery.Database;
            ServerId = Parent.AuditQuery.ServerId;

            // The reset runs after both assignments, so the loaded values become the baseline.
            ResetChanges();
            Update();

            _loading = false;

            // This is the one refresh for the load, made after _loading is cleared.
            Parent.UpdateFirstRecordTime();
        }

        /// <summary>
        /// Saves.
        /// </summary>
        public override void Save()
        {
            // ServerId is written back even when Database is not SelectedServer, so an earlier
            // server choice is kept in the query.
            Parent.AuditQuery.Database = Database;
            Parent.AuditQuery.ServerId = ServerId;
        }
        #endregion

        #region Private methods

        private bool CanExecuteSelectServerCommand()
        {
            return Database == AuditData.SourceDatabase.SelectedServer;
        }

        private void ExecuteSelectServerCommand()
        {
            // The picker is seeded with the current ServerId, which is 0 when no server has been
            // chosen.
            CentralServer.IResource resource = new CentralServer.Server {Id = ServerId};
            // ServerId changes only when SelectServer returns true; otherwise the previous id
            // stays.
            if (Views.Common.Utils.SelectServer(ref resource, false))
            {
                ServerId = resource.Id;
            }

            // The refresh runs whether or not a new server was accepted.
            Parent.UpdateFirstRecordTime();

            Update();
        }
        #endregion

        #region Private fields

        /// <summary>
        /// database.
        /// </summary>
        private AuditData.SourceDatabase _database;

        private bool _loading;
        #endregion
    }
}
