/*
 * Supplies rows and commands for the layout template grid. The constructor registers a default
 * create action restricted to the LayoutTemplate object type, followed by delete and edit actions.
 * GetResourceData, called by the base to load data, fetches layout templates from the server and
 * wraps each one as a LayoutTemplatesTableItem.
 */
namespace Garvanex.Shell.Views.TableViews.Configuration.LayoutTemplates;

using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Csc.Data;
using Csc.Infrastructure.Annotations;
using Garvanex.Shell.Data;
using Garvanex.Shell.Views.Common;
using Garvanex.Shell.Views.DetailViews;
using CentralServer;

[Id("{9209E778-5EF2-4D74-AAED-AED46B8A38B0}")]
public class LayoutTemplatesTableViewModel : ConfigurationResourceTableViewModel<LayoutTemplatesTableItem>
{
    public LayoutTemplatesTableViewModel()
        : base(true, true)
    {
        this.Actions.Add(new
                          UserAction(this.ExecuteCreateLayoutTemplateCommand)
                         {
                             Text = ServerModelHelpers.GetCsObjectInfo(CSObjectTypes.LayoutTemplate)
                                                      .NewItemCommandTitle,
                             ActionType = UserActionType.Create,
                             IsDefault = true,
                             Restrictions =
                             {
                                 new ObjectTypesRestriction(CSObjectTypes.LayoutTemplate)
                             }
                         });

        this.AddDefaultDeleteAction();
        this.AddDefaultEditAction();
    }

    #region Create

    protected void ExecuteCreateLayoutTemplateCommand()
    {
        var result = Utils.CreateResource<LayoutTemplate>();
        // Creation goes through Utils.CreateResource, and its result is handed to the inherited
        // ProcessResult.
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
                                          CSObjectTypes.LayoutTemplate, CSObjectTypes.DataCachingServerDefinition    
                                      }, 
                                      cancellationToken);
        // A null server response yields null rather than an empty response, which keeps a failed
        // fetch distinct from an empty one.
        if (serverData == null)
        {
            return null;
        }

        var layoutTemplates = serverData.GetReadOnlyEntityMap<LayoutTemplate>();

        var records = new List<LayoutTemplatesTableItem>();
        // Builds one row per map entry from its Value. A template whose screens or dimensions
        // throw still gets a row, with zero values.
        records.AddRange(layoutTemplates.Select(x => new LayoutTemplatesTableItem(x.Value)));

        return new GetDataResponse(records);
    }
}
