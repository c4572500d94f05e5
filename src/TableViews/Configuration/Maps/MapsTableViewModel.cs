/*
 * Supplies the maps table. Its constructor registers create actions for maps, geographic maps and
 * map groups, followed by the default edit and delete actions. GetResourceData loads server data
 * and turns it into rows. Each create command opens resource creation for its type inside the
 * current parent group and passes the outcome to ProcessResult.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Csc.Data;
using Csc.Infrastructure.Annotations;
using Csc.Infrastructure.Bindings.Commands;
using Garvanex.Shell.Views.Common;
using Garvanex.Shell.Views.DetailViews;
using CentralServer;

namespace Garvanex.Shell.Views.TableViews.Configuration.Maps
{
    [Id("{9D9D9E6B-DB9F-4C18-9129-035A4377BF89}")]
    public class MapsTableViewModel : ConfigurationResourceTableViewModel<MapsTableItem>
    {
        public MapsTableViewModel()
        {
            // Each tuple pairs an object type with its create handler. The loop gives every action
            // a title from that type's object info and an ObjectTypesRestriction on the same type,
            // so adding a creatable type means adding one tuple here.
            foreach (var create in new (CSObjectTypes Type, System.Action Execute)[]
                     {
                         (CSObjectTypes.Map, ExecuteCreateMapCommand),
                         (CSObjectTypes.GeoMap, ExecuteCreateGeoMapCommand),
                         (CSObjectTypes.MapGroup, ExecuteCreateGroupCommand),
                     })
            {
                Actions.Add(new UserAction(create.Execute)
                {
                    Text = Garvanex.Shell.Data.ServerModelHelpers.GetCsObjectInfo(create.Type).NewItemCommandTitle,
                    ActionType = UserActionType.Create,
                    Restrictions = { new ObjectTypesRestriction(create.Type) }
                });
            }

            AddDefaultEditAction();
            AddDefaultDeleteAction();
        }

        protected void ExecuteCreateGeoMapCommand()
        {
            // Passing Context.ParentGroup places the new geographic map in the group currently
            // shown; the map and group commands build the same context.
            CsObjectViewDialogResult result = Utils.CreateResource<GeoMap>(new ResourceContext { ParentGroup = Context.ParentGroup });
            ProcessResult(result);
        }

        protected void ExecuteCreateMapCommand()
        {
            CsObjectViewDialogResult result = Utils.CreateResource<Map>(new ResourceContext { ParentGroup = Context.ParentGroup });
            ProcessResult(result);
        }

        protected async override Task<GetDataResponse> GetResourceData(GetDataOptions options, CancellationToken cancellationToken)
        {
            var data = await GetServerDataAsync(new List<CSObjectTypes>
                                                {
                                                    CSObjectTypes.Map,
                                                    CSObjectTypes.GeoMap,
                                                    CSObjectTypes.MapGroup,
                                                    CSObjectTypes.Group,
                                                    CSObjectTypes.TagGroup,
                                                }, cancellationToken);
            // A null server response is passed on as null rather than as an empty row list.
            if (data == null)
            {
                return null;
            }

            // Group and TagGroup were requested above but produce no rows. Only maps, geographic
            // maps and map groups are listed, in that order.
            var maps = data.GetReadOnlyEntityMap<Map>();
            var geomaps = data.GetReadOnlyEntityMap<GeoMap>();
            var mapGroups = data.GetReadOnlyEntityMap<MapGroup>();
            var tableData = new List<MapsTableItem>();
            tableData.AddRange(maps.Select(x => new MapsTableItem(x.Value)));
            tableData.AddRange(geomaps.Select(x => new MapsTableItem(x.Value)));
            tableData.AddRange(mapGroups.Select(x => new MapsTableItem(x.Value)));
            return new GetDataResponse(tableData);
        }

        private void ExecuteCreateGroupCommand()
        {
            CsObjectViewDialogResult result = Utils.CreateResource<MapGroup>(new ResourceContext { ParentGroup = Context.ParentGroup });
            ProcessResult(result);
        }
    }
}
