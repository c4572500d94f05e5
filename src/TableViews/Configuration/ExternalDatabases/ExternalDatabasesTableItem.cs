/*
 * Holds a grid row for an external database. Its type and enabled flag are copied once at
 * construction, and every row reports the same configuration-database icon.
 */
using CentralServer;
using Garvanex.Controls.Grids.Helpers;
using Csc.Infrastructure.Utililities.Controls;
using Garvanex.Shell.Data;
using Csc.Data;

namespace Garvanex.Shell.Views.TableViews.Configuration.ExternalDatabases
{
    public class ExternalDatabasesTableItem : BaseCsObjectTableItem
    {
        public ExternalDatabasesTableItem(ExternalDatabase externalDatabase) : base(externalDatabase)
        {
            ExternalDatabaseType = externalDatabase.Type;
            IsEnabled = externalDatabase.IsEnabled;
        }

        #region Properties

        public ExternalDatabase.ExternalDatabaseType ExternalDatabaseType { get; set; }

        public bool IsEnabled { get; set; }

        /// <summary>
        /// Fixed for every row; the view's icon column binds to it.
        /// </summary>
        public ImageType ImageType => ImageType.IconConfigurationDatabase;
        #endregion
    }
}
