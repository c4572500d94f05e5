using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using CentralServer;
using Csc.Data.CyberSecurity;

namespace Garvanex.Shell.Views.MainView.CyberSecurity
{
    public partial class CyberSecurityTreeViewModel
    {
        /// <summary>
        /// Validates the users, the servers (with their connections and storage directories) and
        /// the automatic backup against each level's own rules, gives each level's rule rows the
        /// warnings of their rule at that level, then ends the "calculating" state and recalculates
        /// the summary. A failed read leaves the rows of the levels not yet checked without warnings;
        /// a cancel leaves the state as it was.
        /// </summary>
        private async void PopulateProblemCount(CancellationToken cancellationToken)
        {
            var session = Globals.CurrentSession;
            var found = _items.Keys.ToDictionary(x => x, x => new List<CyberSecurityWarning>());

            try
            {
                if (session != null)
                {
                    var request = new ObjectRequestEx { ObjectTypes = { CSObjectTypes.Connection, CSObjectTypes.StorageDirectory } };
                    var response = await session.DataManager.GetObjectsAsync(request, cancellationToken);

                    var config = await session.DataManager.DoAsync(x => x.GetAutoBackupConfiguration(), cancellationToken);
                    var serverFolders = config == null ? null : await session.DataManager.DoAsync(x => x.GetServerFolders(), cancellationToken);
                    foreach (var level in _items.Keys)
                    {
                        var settings = new CyberSecuritySettings { Level = level, Items = new HashSet<CyberSecurityId>(_items[level].Where(x => x.Item != null).Select(x => x.Item.CyberSecurityId)) };
                        var warnings = found[level];

                        var users = await CalculateUserCyberSecurity(session, settings, cancellationToken);
                        warnings.AddRange(users.Values.Where(x => x != null).SelectMany(x => x));

                        var servers = await CalculateServerCyberSecurity(session, settings, response, cancellationToken);
                        warnings.AddRange(servers.Values.Where(x => x != null).SelectMany(x => x));

                        if (config != null)
                        {
                            var backup = await CalculateAutoBackupCyberSecurity(session, settings, config, serverFolders, cancellationToken);
                            warnings.AddRange(backup ?? new CyberSecurityWarning[0]);
                        }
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

            foreach (var level in _items.Keys)
            {
                foreach (var item in _items[level].Where(x => x.Item != null))
                {
                    item.CyberSecurityWarnings = found[level].Where(x => x.CyberSecurityId == item.Item.CyberSecurityId).ToList();
                }
            }

            _populated = true;
            Recalculate();
        }
    }
}
