/*
 * Drives the recording table for configs, profiles and schedules. The constructor adds one count
 * filter and one create action per type, then the default edit and delete actions. GetResourceData
 * fetches those types plus groups and builds a RecordingTableItem for each config, profile and
 * schedule. Unlike the maps table, the create commands pass no resource context to
 * Utils.CreateResource.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Csc.Data;
using Csc.Infrastructure.Annotations;
using Garvanex.Shell.Data;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.Common;

namespace Garvanex.Shell.Views.TableViews.Configuration.Recording
{
    [Id("{5A038BB7-F927-46B0-9C94-066FEA6E18FC}")]
    public class RecordingTableViewModel : ConfigurationResourceTableViewModel<RecordingTableItem>
    {
        public RecordingTableViewModel()
        : base(true, true)
        {
            // Each filter matches rows by ItemType and builds its label from the count it
            // receives. For example, a count of 4 is substituted into the recording config format
            // string.
            Filters.Add(new TableFilter<RecordingTableItem>
            {
                GetIsVisible = x => x.ItemType == CentralServer.ResourceType.RecordingConfig,
                ComposeText = count => string.Format(Resources.RecordingTableViewModel_Filters_RecordingConfig_Format, count)
            });
            Filters.Add(new TableFilter<RecordingTableItem>
            {
                GetIsVisible = x => x.ItemType == CentralServer.ResourceType.RecordingProfile,
                ComposeText = count => string.Format(Resources.RecordingTableViewModel_Filters_RecordingProfile_Format, count)
            });
            Filters.Add(new TableFilter<RecordingTableItem>
            {
                GetIsVisible = x => x.ItemType == CentralServer.ResourceType.RecordingSchedule,
                ComposeText = count => string.Format(Resources.RecordingTableViewModel_Filters_RecordingSchedule_Format, count)
            });

            // Recording config creation is the only create action here marked IsDefault. Profile
            // and schedule creation differ from it only in their handler, title and type
            // restriction.
            Actions.Add(new UserAction(ExecuteCreateRecordingConfigCommand)
            {
                Text = CentralServer.CSObjectTypes.RecordingConfig.GetCsObjectInfo().NewItemCommandTitle,
                ActionType = UserActionType.Create,
                IsDefault = true,
                Restrictions =
                {
                    new ObjectTypesRestriction(CentralServer.CSObjectTypes.RecordingConfig)
                }
            });
            Actions.Add(new UserAction(ExecuteCreateRecordingProfileCommand)
            {
                Text = CentralServer.CSObjectTypes.RecordingProfile.GetCsObjectInfo().NewItemCommandTitle,
                ActionType = UserActionType.Create,
                Restrictions =
                {
                    new ObjectTypesRestriction(CentralServer.CSObjectTypes.RecordingProfile)
                }
            });
            Actions.Add(new UserAction(ExecuteCreateRecordingScheduleCommand)
            {
                Text = CentralServer.CSObjectTypes.RecordingSchedule.GetCsObjectInfo().NewItemCommandTitle,
                ActionType = UserActionType.Create,
                Restrictions =
                {
                    new ObjectTypesRestriction(CentralServer.CSObjectTypes.RecordingSchedule)
                }
            });

            AddDefaultEditAction();
            AddDefaultDeleteAction();
        }
        
        protected void ExecuteCreateRecordingConfigCommand()
        {
            // Called with no ResourceContext, so no parent group is passed in; ProcessResult then
            // handles the result, as in the other two commands.
            var result = Utils.CreateResource<CentralServer.RecordingConfig>();
            ProcessResult(result);
        }

        protected void ExecuteCreateRecordingProfileCommand()
        {
            var result = Utils.CreateResource<CentralServer.RecordingProfile>();
            ProcessResult(result);
        }
        
        protected void ExecuteCreateRecordingScheduleCommand()
        {
            var result = Utils.CreateResource<CentralServer.RecordingSchedule>();
            ProcessResult(result);
        }

        protected async override Task<GetDataResponse> GetResourceData(GetDataOptions options, CancellationToken cancellationToken)
        {
            var data = await GetServerDataAsync(new List<CentralServer.CSObjectTypes>
            {
                CentralServer.CSObjectTypes.RecordingConfig,
                CentralServer.CSObjectTypes.RecordingProfile,
                CentralServer.CSObjectTypes.RecordingSchedule,
                CentralServer.CSObjectTypes.Group,
            }, cancellationToken);
            // A null server response is returned as null rather than as an empty list.
            if (data == null)
            {
                return null;
            }
            
            // Groups were requested above but become no rows.
            var recordingConfigs = data.GetReadOnlyEntityMap<CentralServer.RecordingConfig>();
            var recordingProfiles = data.GetReadOnlyEntityMap<CentralServer.RecordingProfile>();
            var recordingSchedule = data.GetReadOnlyEntityMap<CentralServer.RecordingSchedule>();
            var tableData = new List<RecordingTableItem>();
            // Config values select the RecordingConfig constructor because it is the closer
            // overload match, so only config rows get a ControllerId. Profiles and schedules go
            // through the IResource constructor.
            tableData.AddRange(recordingConfigs.Select(x => new RecordingTableItem(x.Value)));
            tableData.AddRange(recordingProfiles.Select(x => new RecordingTableItem(x.Value)));
            tableData.AddRange(recordingSchedule.Select(x => new RecordingTableItem(x.Value)));
            return new GetDataResponse(tableData);
        }
    }
}
