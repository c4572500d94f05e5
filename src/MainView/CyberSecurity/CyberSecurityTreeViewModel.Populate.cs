using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using CentralServer;

namespace Garvanex.Shell.Views.MainView.CyberSecurity
{
    public partial class CyberSecurityTreeViewModel
    {
        /// <summary>
        /// Validates the users, the servers (with their connections and storage directories) and
        /// the automatic backup against the current cyber security settings, gives each rule row
        /// the warnings of its rule, then ends the "calculating" state and recalculates the
        /// summary. A failed read leaves the rows without warnings; a cancel leaves the state as
        /// it was.
        /// </summary>
        private async void PopulateProblemCount(CancellationToken cancellationToken)
        {
            var session = Globals.CurrentSession;
            var settings = Globals.CurrentCyberSecuritySettings;
            var warnings = new List<CyberSecurityWarning>();

            try
            {
                if (session != null)
                {
                    var request = new ObjectRequestEx { ObjectTypes = { CSObjectTypes.Connection, CSObjectTypes.StorageDirectory } };
                    var response = await session.DataManager.GetObjectsAsync(request, cancellationToken);

                    var users = await CalculateUserCyberSecurity(session, settings, cancellationToken);
                    warnings.AddRange(users.Values.Where(x => x != null).SelectMany(x => x));

                    var servers = await CalculateServerCyberSecurity(session, settings, response, cancellationToken);
                    warnings.AddRange(servers.Values.Where(x => x != null).SelectMany(x => x));

                    var config = await session.DataManager.DoAsync(x => x.GetAutoBackupConfiguration(), cancellationToken);
                    if (config != null)
                    {
                        var serverFolders = await session.DataManager.DoAsync(x => x.GetServerFolders(), cancellationToken);
                        var backup = await CalculateAutoBackupCyberSecurity(session, settings, config, serverFolders, cancellationToken);
                        warnings.AddRange(backup ?? new CyberSecurityWarning[0]);
                    }
                }
            }
            catch (OperationCanceledException)
            {
                return;
            }
            catch (Exception ex)
            {
                Ralsavel.Diagnostics.Trace.Write("Cyber security check failed: {0}", ex.Message);
            }

            foreach (var item in _items.Values.SelectMany(x => x).Where(x => x.Item != null))
            {
                item.CyberSecurityWarnings = warnings.Where(x => x.CyberSecurityId == item.Item.CyberSecurityId).ToList();
            }

            _populated = true;
            Recalculate();
        }
    }
}
