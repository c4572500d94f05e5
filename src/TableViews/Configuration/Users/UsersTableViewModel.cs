/*
 * Lists users, user groups and LDAP user groups as table rows, with filters and create, edit,
 * group and delete actions set up in the constructor. GetResourceData fetches the server data and
 * reuses the previous rows when the stored ItemsSnapshot matches; otherwise it builds and sorts
 * new rows. Each DataRefreshed event then starts UpdateStatus. That method computes two-factor
 * contact warnings and optional cyber security warnings per user id from the session cache,
 * applies them to the rows, and refreshes the notification and filter counts. The LDAP filters and
 * the LDAP group create action exist only when the LDAP integration feature is present.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

using Csc.Data;
using Csc.Infrastructure.Annotations;
using Garvanex.Shell.Views.MainView.CyberSecurity;

namespace Garvanex.Shell.Views.TableViews.Configuration.Users
{
    [Id("{FE4119DB-B75F-42B8-9C89-16D2050AAAF7}")]
    public class UsersTableViewModel : ConfigurationResourceTableViewModel<UsersTableItem>
    {
        public UsersTableViewModel()
            : base(true, true)
        {
            // Add extra filters
            Filters.Add(new TableFilter<UsersTableItem>
                        {
                            GetIsVisible = x => x.Status == TableItemStatus.Warning,
                            ComposeText = count => string.Format(Garvanex.Shell.Properties.Resources.MonitorinTableViewModel_Filters_Warning_Format, count),
                            IsVisible = true,
                        });

            Filters.Add(new TableFilter<UsersTableItem>
                        {
                            GetIsVisible = x => x.ItemType == CentralServer.ResourceType.UserGroup || x.ItemType == CentralServer.ResourceType.UserGroup,
                            ComposeText = count => string.Format(Garvanex.Shell.Properties.Resources.UsersTableViewModel_Filters_UserGroup_Format, count),
                        });

            if (Globals.Features.Contains(Feature.LdapIntegration))
            {
                Filters.Add(new TableFilter<UsersTableItem>
                            {
                                GetIsVisible = x => x.ItemType == CentralServer.ResourceType.UserGroupLdap,
                                ComposeText = count => string.Format(Garvanex.Shell.Properties.Resources.UsersTableViewModel_Filters_LdapUserGroup_Format, count),
                            });
            }

            // Plain users are those of Normal or SingleLogon type; LDAP users fall under the
            // separate external user filter instead.
            Filters.Add(new TableFilter<UsersTableItem>
                        {
                            GetIsVisible = x => x.ItemType == CentralServer.ResourceType.User && (x.UserType == CentralServer.UserTypeManaged.Normal || x.UserType == CentralServer.UserTypeManaged.SingleLogon),
                            ComposeText = count => string.Format(Garvanex.Shell.Properties.Resources.UsersTableViewModel_Filters_User_Format, count),
                        });

            if (Globals.Features.Contains(Feature.LdapIntegration))
            {
                // UserType is nullable here, so HasValue guards the Ldap comparison.
                Filters.Add(new TableFilter<UsersTableItem>
                            {
                                GetIsVisible = x => x.ItemType == CentralServer.ResourceType.User && x.UserType.HasValue && x.UserType.Value == CentralServer.UserTypeManaged.Ldap,
                                ComposeText = count => string.Format(Garvanex.Shell.Properties.Resources.UsersTableViewModel_Filters_ExternalUser_Format, count),
                            });
            }

            AddRootObjectsFilter(CentralServer.ResourceType.UserGroup, CentralServer.ResourceType.UserGroupLdap);

            // Add new actions.
            //
            // Add new user action uses CsObjectInfo.CreateNewItemDefaultFolderFilterType(based on UserType) to configure.
            //
            // The default folder type for new objects will be the one selected in the TableView's tree.
            // If it's not a valid type, a selector dialog will be shown.
            AddDefaultCreateUserActions(CentralServer.CSObjectTypes.User);

            // Add new user group action
            // The users of the new user group will be the one selected in the TableView.
            AddDefaultCreateUserActions(CentralServer.CSObjectTypes.UserGroup);

            if (Globals.Features.Contains(Feature.LdapIntegration))
            {
                AddDefaultCreateUserActions(CentralServer.CSObjectTypes.UserGroupLdap);
            }

            // Add edit action.
            AddDefaultEditAction();

            // Add add to user group
            AddAssignGroupAction(CentralServer.ResourceType.User);

            // Add remove from group action.
            AddRemoveFromGroupAction();

            // Add default delete action
            AddDefaultDeleteAction();

            // Supports notifications
            SupportsNotification = true;

            // The handler receives the refreshed items and that refresh's token, so cancelling the
            // token stops the status pass before any row changes.
            DataRefreshed += (sender, e) => UpdateStatus(e.Data, e.CancellationToken);
        }

        /// <summary>
        /// Deletion needs a non-empty selection with no system objects, only allowed types, and not
        /// the signed-in user's id. Rows with Ldap user type pass only when IsDisabledExternally is
        /// true. For example, a selection of a normal user plus an LDAP user still active
        /// externally is refused, while rows whose UserType is not Ldap always pass that last
        /// check.
        /// </summary>
        protected override bool CanExecuteDeleteSelectedCommand()
        {
            if (SelectedCount == 0)
            {
                return false;
            }

            // Check if it contains system objects.
            if (GetSelectedItems().Any(x => ((CentralServer.ICSObject)x.Resource).IsSystemObject || !Globals.AllowedObjectTypes.Contains(x.ObjectType)))
            {
                return false;
            }

            // Check against current user.
            if (GetSelectedItems().Any(x => x.Id == Globals.CurrentSession.UserId))
            {
                return false;
            }

            // Only allow deleting external users if they are already deleted.
            return GetSelectedItems().All(x => x.UserType != CentralServer.UserTypeManaged.Ldap || x.IsDisabledExternally == true);
        }

        protected override async Task<GetDataResponse> GetResourceData(GetDataOptions options, CancellationToken cancellationToken)
        {
            var sw = System.Diagnostics.Stopwatch.StartNew();

            var data = await GetServerDataAsync(new List<CentralServer.CSObjectTypes>
                                                {
                                                    CentralServer.CSObjectTypes.User,
                                                    CentralServer.CSObjectTypes.UserGroup,
                                                    CentralServer.CSObjectTypes.UserGroupLdap,
                                                    CentralServer.CSObjectTypes.SystemPermission,
                                                    CentralServer.CSObjectTypes.UserScheduledGroup,
                                                    CentralServer.CSObjectTypes.BuiltinUserGroup,
                                                },
                                                cancellationToken);

            // The field is read once into a local so the match test and the reused items come from
            // the same snapshot.
            var lastResult = _lastResult;

            if (data == null)
            {
                // Clearing the snapshot on a null reply forces the next successful fetch to
                // rebuild rows instead of matching stale data.
                _lastResult = null;
                return null;
            }

            if (lastResult != null && lastResult.Match(data))
            {
                // A matching snapshot returns the already sorted rows with HasChanges false,
                // skipping row creation and sorting.
                return new GetDataResponse(lastResult.Items) { IsSorted = true, HasChanges = false };
            }

            // Only users, user groups and LDAP user groups become rows; the other fetched types
            // are loaded with them but not listed.
            var users = data.GetReadOnlyEntityMap<CentralServer.User>();
            var userGroups = data.GetReadOnlyEntityMap<CentralServer.UserGroup>();
            var userGroupsLdap = data.GetReadOnlyEntityMap<CentralServer.UserGroupLdap>();

            var tableItems = new List<UsersTableItem>();

            tableItems.AddRange(users.Select(x => new UsersTableItem(x.Value)));
            tableItems.AddRange(userGroups.Select(x => new UsersTableItem(x.Value)));
            tableItems.AddRange(userGroupsLdap.Select(x => new UsersTableItem(x.Value)));

            // Rows are sorted here so the response can report IsSorted, and this sorted list is
            // what the next matching snapshot hands back.
            Sort(ref tableItems);

            _lastResult = new ItemsSnapshot(data, tableItems);
            return new GetDataResponse(tableItems) { IsSorted = true };
        }

        /// <summary>
        /// Runs the user cyber security validator against the current settings for each user in the
        /// central cache, keyed by the cache key. The token is checked before each user, so
        /// cancellation stops between users.
        /// </summary>
        private async Task<Dictionary<int, CyberSecurityWarning[]>> CalculateCyberSecurity(Csc.Data.Session session, CancellationToken cancellationToken = default)
        {
            var dic = new Dictionary<int, CyberSecurityWarning[]>();

            var users = session.DataReader.GetCache<CentralServer.User>(CentralServer.DatabaseType.Central);
            foreach (var userKvp in users)
            {
                cancellationToken.ThrowIfCancellationRequested();

                var user = userKvp.Value;
                var validator = new UserCyberSecurityValidator(user);
                CyberSecurityWarning[] result = await validator.Validate(Globals.CurrentCyberSecuritySettings);
                dic.Add(userKvp.Key, result);
            }

            return dic;
        }

        private async Task<Dictionary<int, TableItemStatus>> CalculateStatusAsync(Csc.Data.Session session, CancellationToken cancellationToken = default)
        {
            // With two-factor authentication off no statuses are computed, and the null result
            // makes UpdateStatus skip that part while still resetting each row.
            var get2faEnabled = session.GetIs2FaEnabled();
            if (!get2faEnabled)
            {
                return null;
            }

            var users = session.DataReader.GetCache<CentralServer.User>(CentralServer.DatabaseType.Central);
            var dic = new Dictionary<int, TableItemStatus>();

            foreach (var userKvp in users)
            {
                cancellationToken.ThrowIfCancellationRequested();

                var user = userKvp.Value;
                // Only normal users other than the built-in anonymous user are checked. A user
                // with an email but a blank or whitespace phone number, for example, gets Warning,
                // and users with both filled in are left out of the map.
                if (user.UserType == CentralServer.UserTypeManaged.Normal && user.Id != CentralServer.BuiltInResources.AnonymousUserId)
                {
                    if (string.IsNullOrWhiteSpace(user.EMail) || string.IsNullOrWhiteSpace(user.PhoneNumber))
                    {
                        dic[user.Id] = TableItemStatus.Warning;
                    }
                }
            }

            return dic;
        }

        /// <summary>
        /// This is async void, so an exception here is not seen by the DataRefreshed raiser; a
        /// cancellation by a newer refresh ends the method quietly without updating anything.
        /// </summary>
        private async void UpdateStatus(IList<UsersTableItem> items, CancellationToken cancellationToken = default)
        {
            // Yield.
            await Task.Yield();

            var sw = System.Diagnostics.Stopwatch.StartNew();

            Dictionary<int, TableItemStatus> statuses;
            Dictionary<int, CyberSecurityWarning[]> cyberSecurityWarnings = null;
            try
            {
                // Both calculations read the session cache rather than the passed rows, and
                // results are matched to rows by Id afterwards. Cyber security checks run only
                // when the setting is on and the current settings have items.
                statuses = await CalculateStatusAsync(Globals.CurrentSession, cancellationToken);

                if (Garvanex.Shell.Properties.Settings.Default.ShowCyberSecurityWarnings && Globals.CurrentCyberSecuritySettings.Items.Any())
                {
                    cyberSecurityWarnings = await CalculateCyberSecurity(Globals.CurrentSession, cancellationToken);
                }
            }
            catch (System.OperationCanceledException)
            {
                return;
            }

            foreach (var item in items)
            {
                // Each row is reset first so warnings from an earlier pass disappear when the user
                // no longer qualifies.
                item.ResetStatus();

                if (statuses != null)
                {
                    if (statuses.TryGetValue(item.Id, out var value))
                    {
                        item.UpdateStatus(value);
                    }
                }
                
                // Any non-empty cyber security result marks the row as Warning, on top of whatever
                // the two-factor status set.
                if (cyberSecurityWarnings != null && cyberSecurityWarnings.TryGetValue(item.Id, out var warnings) && warnings.Any())
                {
                    item.UpdateStatus(TableItemStatus.Warning);
                }
            }

            // UpdateNotification and RefreshFilters run only after every row is updated, so the
            // warning filter count matches the new statuses.
            UpdateNotification();
            RefreshFilters();
        }

        #region Fields
        /// <summary>
        /// Last fetched server data together with the sorted rows built from it; GetResourceData
        /// reuses those rows when new data matches and clears the field when a fetch returns null.
        /// </summary>
        private ItemsSnapshot _lastResult;
        #endregion Fields
    }
}
