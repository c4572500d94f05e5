/*
 * Lists and edits the servers belonging to one failover cluster, whose id is read from the parent
 * of the view context. Loading fetches all servers and keeps those whose FailoverClusterId
 * matches. The add, remove and change-failover commands write through Utils or the session
 * DataManager, then call RefreshAsync, and focus the affected row when the refresh reports
 * success.
 */
namespace Garvanex.Shell.Views.TableViews.Configuration.Servers2;

using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Csc.Data;
using Csc.Infrastructure.Annotations;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.Common;
using Garvanex.Shell.Views.DetailViews;
using CentralServer;

[Id("{B5F228E1-C44F-4A34-B15C-AE2CFF2547E8}")]
public class Servers2TableViewModel : ConfigurationResourceTableViewModel<Servers2TableItem>
{
    #region Constructors

    public Servers2TableViewModel()
        : base(true, true)
    {
        this.Actions.Add(new UserAction(this.ExecuteAddServerCommand, this.CanExecuteAddServerCommand) { Text = Resources.Servers2TableViewModel_Actions_AddServer_Text, ActionType = UserActionType.Other });
        this.Actions.Add(new
                          UserAction
            (this.ExecuteRemoveServerCommand, this.CanExecuteRemoveServerCommand)
                         {
                             Text = Resources.Servers2TableViewModel_Actions_RemoveServer_Text,
                             ActionType = UserActionType.Other
                         });

        this.Actions.Add(new
                          UserAction
            (this.ExecuteChangeFailoverServerCommand, this.CanExecuteChangeFailoverServerCommand)
                         {
                             Text = Resources.Servers2TableViewModel_Actions_ChangeFailoverServer_Text,
                             ActionType = UserActionType.Other
                         });
    }
    #endregion

    /// <summary>
    /// When the items have dependencies, null replaces the base dialog id. Otherwise the base id
    /// for the no-dependency case is used.
    /// </summary>
    protected override string GetDeletionDialogId(bool hasDeps)
    {
        if (hasDeps) return null;
        return base.GetDeletionDialogId(false);
    }

    /// <summary>
    /// Read from the context's parent on each access, so the load filter and the commands use the
    /// current parent id.
    /// </summary>
    private int FailoverClusterId => this.Context.Parent.Id;

    protected override async Task<GetDataResponse> GetResourceData(
        GetDataOptions options, CancellationToken cancellationToken)
    {
        var serverData
            = await
              this.GetServerDataAsync(
                                      new List<CSObjectTypes>
                                      {
                                          CSObjectTypes.Server, CSObjectTypes.DataCachingServerDefinition,
                                          CSObjectTypes.FleetMaintenanceServerDefinition
                                      }, 
                                      cancellationToken
                                     );
        if (serverData == null)
        {
            return null;
        }

        var servers = serverData.GetReadOnlyEntityMap<Server>();

        var records = new List<Servers2TableItem>();
        // Only servers whose FailoverClusterId equals the parent's id become rows. For example,
        // with parent id 5, servers with cluster id 0 or 7 are dropped.
        records.AddRange(servers
           .Where(x => x.Value.FailoverClusterId == FailoverClusterId)
           .Select(x => new Servers2TableItem(x.Value)));

        return new GetDataResponse(records);
    }
    
    /// <summary>
    /// The resource argument is ignored, so a per-resource reload reruns the full cluster query.
    /// </summary>
    protected override Task<GetDataResponse> GetResourceData(IResource resource,
                                                             GetDataOptions options,
                                                             CancellationToken cancellationToken)
    {
        return this.GetResourceData(options, cancellationToken);
    }

    #region Commands

    private bool CanExecuteAddServerCommand()
    {
        return true;
    }

    private bool CanExecuteChangeFailoverServerCommand()
    {
        // Enabled when at least one selected server is not itself a failover node. The command
        // then acts only on the first such server.
        return this.GetSelectedItems()
                   .Any(x => x.ItemType == ResourceType.Server && !x.Server.IsFailoverNode());
    }

    private bool CanExecuteRemoveServerCommand()
    {
        return this.GetSelectedItems().Any(x => x.ItemType == ResourceType.Server);
    }

    private async void ExecuteAddServerCommand()
    {
        IResource server = null;
        // The chosen server comes back through the ref argument. A false return means nothing was
        // picked.
        var selected = Utils.SelectServerNoFailoverCluster(ref server);
        if (!selected)
        {
            return;
        }

        // Replaces the picked resource with the cached Server of the same id, which is what the
        // cast and AssignFailoverClusterId below work on.
        server = Globals.CurrentSession.DataReader.GetCachedItem<Server>(server.Id);
        var success = Utils.AssignFailoverClusterId(new[]
                                                    {
                                                        (Server)server
                                                    }, this.FailoverClusterId);

        // Refresh runs only after a successful assignment, and focus only after a successful
        // refresh, so a failure at either step stops the chain.
        if (success)
        {
            success = await this.RefreshAsync();
        }

        if (success)
        {
            this.SetFocusedItemTask(server.Id);
        }
    }

    private async void ExecuteChangeFailoverServerCommand()
    {
        var items = this.GetSelectedItems();
        // First throws if no selected server qualifies. The CanExecute check enables the command
        // only when one does.
        var first = items.First(x => x.ItemType == ResourceType.Server && !x.Server.IsFailoverNode());

        IResource failoverServer = null;
        var selected = Utils.SelectFailoverServer(this.FailoverClusterId, ref failoverServer);
        if (!selected) return;

        {
            // The new failover id is set on the object returned by Clone, not on the row's Server,
            // and that object is sent through AssignFailoverServer.
            var server = (Server)first.Server.Clone();
            server.FailoverServerId = failoverServer.Id;
            
            await Globals.CurrentSession.DataManager.DoAsync(x =>
            {
                x.AssignFailoverServer(server);
            });
        }
        
        // Once the assignment call returns, the grid reloads, and the original row is refocused by
        // id if the refresh succeeds.
        var action = await this.RefreshAsync();
        if (action)
        {
            this.SetFocusedItemTask(first.Id);
        }
    }

    private async void ExecuteRemoveServerCommand()
    {
        // Sets FailoverClusterId to 0 on every selected server, so the load filter drops them
        // unless the parent id is itself 0. The grid refreshes only when the assignment reports
        // success.
        if (Utils.AssignFailoverClusterId(this.GetSelectedItems()
                                             .Where(x => x.ItemType == ResourceType.Server)
                                             .ToList()
                                             .Select(x => (Server)x.Resource)
                                             .ToList(), 0))
        {
            await this.RefreshAsync();
        }
    }
    #endregion
}
