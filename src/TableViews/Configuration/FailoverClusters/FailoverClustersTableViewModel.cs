/*
 * Supplies rows and commands for the failover cluster grid. The constructor registers create,
 * navigate, delete and edit actions, and enables the view only when Globals.Features contains
 * LDFMonitoring. GetResourceData is the override the base calls to fetch clusters from the server
 * and wrap each as a FailoverClustersTableItem. The navigate action hands one selected cluster row
 * to the Servers2 view.
 */
namespace Garvanex.Shell.Views.TableViews.Configuration.FailoverClusters;

using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Csc.Data;
using Csc.Infrastructure.Annotations;
using Csc.Infrastructure.Bindings.Commands;
using Garvanex.Shell.Data;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.Common;
using Garvanex.Shell.Views.DetailViews;
using CentralServer;

[Id("{97BC5755-F33D-43CC-9DF6-8841E0380143}")]
public class FailoverClustersTableViewModel : ConfigurationResourceTableViewModel<FailoverClustersTableItem>
{
    public FailoverClustersTableViewModel() 
        : base(true, true)
    {
        // The create action is the default one and carries a FailoverCluster object-type
        // restriction. Its caption is the NewItemCommandTitle from that type's object info.
        this.Actions.Add(new
                          UserAction(this.ExecuteCreateFailoverClusterCommand)
                         {
                             Text = ServerModelHelpers.GetCsObjectInfo(CSObjectTypes.FailoverCluster)
                                                      .NewItemCommandTitle,
                             ActionType = UserActionType.Create,
                             IsDefault = true,
                             Restrictions =
                             {
                                 new ObjectTypesRestriction(CSObjectTypes.FailoverCluster)
                             }
                         });

        this.Actions.Add(new UserAction(this.ExecuteNavigateToServersCommand, this.CanExecuteNavigateToServersCommand)
                               {
                                   Text = Resources.FailoverClustersTableViewModel_Actions_NavigateToServers_Text,
                                   ActionType = UserActionType.Navigation
                               });

        this.AddDefaultDeleteAction();

        this.AddDefaultEditAction();
        
        // Evaluated once, at construction.
        this.IsEnabled = Globals.Features.Contains(Feature.LDFMonitoring);
    }

    #region Create

    protected void ExecuteCreateFailoverClusterCommand()
    {
        var result = Utils.CreateResource<FailoverCluster>();
        this.ProcessResult(result);
    }
    #endregion

    protected override async Task<GetDataResponse> GetResourceData(GetDataOptions options, CancellationToken cancellationToken)
    {
        var serverData
            = await
              this.GetServerDataAsync(
                                      new List<CSObjectTypes>
                                      {
                                          CSObjectTypes.FailoverCluster, CSObjectTypes.DataCachingServerDefinition
                                      }, 
                                      cancellationToken
                                     );

        // A null server response is returned as null rather than as an empty response.
        if (serverData == null)
        {
            return null;
        }

        var failoverCluster = serverData.GetReadOnlyEntityMap<FailoverCluster>();
        var records = new List<FailoverClustersTableItem>();

        // One row per map entry, built from the entry's Value.
        records.AddRange(failoverCluster.Select(x => new FailoverClustersTableItem(x.Value)));

        return new GetDataResponse(records);
    }

    #region NavigateToServers

    private bool CanExecuteNavigateToServersCommand()
    {
        // Enabled only when exactly one selected row is a failover cluster. For example, two
        // selected clusters give a count of 2, which disables navigation.
        return this.GetSelectedItems().Where(x => x.ItemType == ResourceType.FailoverCluster).Count() == 1;
    }

    private void ExecuteNavigateToServersCommand()
    {
        var selected = this.GetSelectedItems().FirstOrDefault(x => x.ItemType == ResourceType.FailoverCluster);

        // Returns without navigating when no selected row is a failover cluster.
        if (selected == null) return;

        // Switches to the Servers2 view, passing the chosen cluster row in a one-element array.
        this.ChangeView(ViewType.Servers2, new[] { selected });
    }
    #endregion
}
