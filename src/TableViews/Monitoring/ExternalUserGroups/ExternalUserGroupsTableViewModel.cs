/*
 * Loads rows for the external user group monitoring table and offers one action that opens the
 * generic status dialog for the selected row. Loading joins the LDAP user groups read from the
 * server with the external user group statuses each server reports. Each reported status yields
 * one row, using a placeholder group titled Unknown when its id is not among the loaded groups.
 * Loaded groups with no reported status get a Critical row. The view model is enabled only when
 * the ExternalUserGroups feature is present.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using CentralServer;
using Garvanex.Controls;
using Csc.Data;
using Csc.Infrastructure.Bindings.Commands;
using Csc.Infrastructure.Bindings.Commands.Generic;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.TableViews.Monitoring.Common;

namespace Garvanex.Shell.Views.TableViews.Monitoring.ExternalUserGroups;

/// <summary>
/// TableViewModel for external user groups
/// Locked by feature
/// </summary>
public class ExternalUserGroupsTableViewModel : MonitoringResourceTableViewModel<ExternalUserGroupResourceTableItem>
{
    #region Fields (1) 

    private readonly HardCommand<ExternalUserGroupResourceTableItem> _defaultCommand;

    #endregion Fields 

    #region Constructors (1) 

    public ExternalUserGroupsTableViewModel()
    {
        // The command's own predicate accepts any item, so the action's availability comes only
        // from CanExecuteShowNotificationsCommand.
        _defaultCommand = new HardCommand<ExternalUserGroupResourceTableItem>(ExecuteShowNotificationsCommand, item => true);

        Actions.Add(new UserAction(() => _defaultCommand.Execute(Current), CanExecuteShowNotificationsCommand)
        {
            Text = Resources.TableView_Notifications,
            ActionType = UserActionType.Other,
            Tag = "View",
        });

        IsEnabled = Globals.Features.Contains(Feature.ExternalUserGroups);
    }

    #endregion Constructors 

    #region Protected methods (2) 

    protected override ICommand GetEditCommandForItem(ExternalUserGroupResourceTableItem item)
    {
        // Editing a row runs the same command as the action, bypassing the action's enablement
        // check.
        return _defaultCommand;
    }

    protected override async Task<GetDataResponse> GetResourceData(GetDataOptions options, CancellationToken cancellationToken)
    {
        var serverData = await GetServerDataAsync(new List<CSObjectTypes>
        {
            (CSObjectTypes.UserGroupLdap),
            CSObjectTypes.Resource,
        }, cancellationToken);

        // Without server data the whole load returns null and no rows are built.
        if (serverData is null)
        {
            return null;
        }

        var userGroups = serverData.GetReadOnlyEntityMap<UserGroupLdap>();
        var resources = serverData.GetReadOnlyEntityMap<Resource>();

        var result = new List<ExternalUserGroupResourceTableItem>();

        var serverTimes = await Globals.CurrentSession.DataManager.DoAsync(x => x.GetServerStatuses(null, ServerStatusRequestFlags.ExternalUserGroupStatus), cancellationToken);
        // Starts as every loaded group id and loses each id a status reports, so what remains are
        // groups without any status. Example: groups 1, 2 and 3 with statuses for 1 and 5 give
        // rows for 1, Unknown 5, then Critical rows for 2 and 3. A group reported by two servers
        // gets two rows.
        var processedItems = new HashSet<int>(userGroups.Select(x => x.Key));
        if (serverTimes is not null)
        {
            foreach (var serverStatus in serverTimes)
            {
                foreach (var entry in serverStatus.ExternalUserGroupStatuses)
                {
                    if (!userGroups.TryGetValue(entry.Id, out var userGroup))
                    {
                        userGroup = new UserGroupLdap
                        {
                            Id = entry.Id,
                            Title = Resources.Unknown,
                        };
                    }
                    else
                    {
                        processedItems.Remove(userGroup.Id);
                    }

                    var t = new ExternalUserGroupResourceTableItem(userGroup, entry);

                    result.Add(t);
                }
            }
        }

        foreach (int item in processedItems)
        {
            // Every remaining id came from userGroups, so this lookup finds each one.
            if (userGroups.TryGetValue(item, out var userGroup))
            {
                var t = new ExternalUserGroupResourceTableItem(userGroup, null);

                result.Add(t);
            }
        }

        return new GetDataResponse(result.OrderBy(x => x.ItemType)
                                    .ThenBy(x => x.Title)
                                    .ToList());
    }

    #endregion Protected methods 

    #region Private methods (2) 

    private bool CanExecuteShowNotificationsCommand()
    {
        // Needs exactly one selected row that has a status, so rows built from a null status never
        // enable it.
        return SelectedCount == 1
            && Current?.GenericStatus is not null;
    }

    private void ExecuteShowNotificationsCommand(ExternalUserGroupResourceTableItem item)
    {
        // Checked again because the edit path reaches this command without
        // CanExecuteShowNotificationsCommand.
        if (item.GenericStatus is null)
        {
            return;
        }

        GenericStatusDialogUtils.ShowGenericStatusDialog(item.Title, item.GenericStatus);
    }

    #endregion Private methods 
}
