/*
 * Builds the configuration table for Bolid Orion, access control, door, security partition, zone
 * and output objects, with filters and create actions chosen by feature checks in the constructor.
 * GetResourceData asks the server for these object types and compares the reply with the cached
 * _lastResult snapshot. When the snapshot matches, it returns the cached rows flagged as
 * unchanged; otherwise it rebuilds, sorts and caches the rows. The per-resource overload filters
 * that same full list by AccessControlId. The create commands hand an AfterCreate callback that
 * links the new object to a parent access control, taken from Context.Parent or from a single
 * selected row.
 */
using Csc.Infrastructure.Annotations;
using CentralServer;
using Csc.Data;
using Garvanex.Shell.Data;
using Garvanex.Shell.Views.Common;
using Garvanex.Shell.Views.DetailViews;
using Garvanex.Shell.Views.DetailViews.AccessControlConfig.AccessControlItemsSync;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace Garvanex.Shell.Views.TableViews.Configuration.AccessControl
{
    [Id("{A8774A2B-F098-4A15-A3B1-A443AB0DDD69}")]
    public class AccessControlTableViewModel : ConfigurationResourceTableViewModel<AccessControlTableItem>
    {
        #region Constructor

        /// <summary>
        /// Each feature check runs only here, so an existing instance keeps the filters and actions
        /// it was built with even if the feature set changes later.
        /// </summary>
        public AccessControlTableViewModel()
            : base(true, true)
        {
            // ComposeText is given the row count for the filter and formats it into the localized
            // caption.
            if ((new FeatureRestriction(Feature.BolidOrion).CheckAccess()))
            {
                Filters.Add(new TableFilter<AccessControlTableItem>
                {
                    GetIsVisible = x => x.ObjectType == ObjectTypeNames.BOLID_ORION,
                    ComposeText = count => string.Format(Properties.Resources.AccessControlTableViewModel_Filters_BolidOrion_Format, count)
                });
            }

            // The access control and door filters depend only on the AccessControl feature.
            if (new FeatureRestriction(Feature.AccessControl).CheckAccess())
            {
                Filters.Add(new TableFilter<AccessControlTableItem>
                {
                    GetIsVisible = x => x.ObjectType == ObjectTypeNames.ACCESS_CONTROL,
                    ComposeText = count => string.Format(Properties.Resources.AccessControlTableViewModel_Filters_AccessControl_Format, count)
                });

                Filters.Add(new TableFilter<AccessControlTableItem>
                {
                    GetIsVisible = x => x.ObjectType == ObjectTypeNames.DOOR,
                    ComposeText = count => string.Format(Properties.Resources.AccessControlTableViewModel_Filters_Door_Format, count)
                });

                // Partition, zone and output filters need both AccessControl and
                // SecurityPartitions; with AccessControl alone, only the access control and door
                // filters appear.
                if (new FeatureRestriction(Feature.SecurityPartitions).CheckAccess())
                {
                    Filters.Add(new TableFilter<AccessControlTableItem>
                    {
                        GetIsVisible = x => x.ObjectType == ObjectTypeNames.SECURITY_PARTITION,
                        ComposeText = count => string.Format(Properties.Resources.AccessControlTableViewModel_Filters_Partition_Format, count)
                    });

                    Filters.Add(new TableFilter<AccessControlTableItem>
                    {
                        GetIsVisible = x => x.ObjectType == ObjectTypeNames.SECURITY_ZONE,
                        ComposeText = count => string.Format(Properties.Resources.AccessControlTableViewModel_Filters_Zone_Format, count)
                    });

                    Filters.Add(new TableFilter<AccessControlTableItem>
                    {
                        GetIsVisible = x => x.ObjectType == ObjectTypeNames.SECURITY_OUTPUT,
                        ComposeText = count => string.Format(Properties.Resources.AccessControlTableViewModel_Filters_Output_Format, count)
                    });
                }
            }

            // The create actions follow the same feature checks as the filters, and each is
            // limited by an ObjectTypesRestriction on its own object type.
            if ((new FeatureRestriction(Feature.BolidOrion).CheckAccess()))
            {
                Actions.Add(
                    new UserAction(ExecuteCreateBolidOrionCommand)
                    {
                        Text = ServerModelHelpers.GetCsObjectInfo(ObjectTypeNames.BOLID_ORION).NewItemCommandTitle,
                        ActionType = UserActionType.Create,
                        IsDefault = true,
                        Restrictions = { new ObjectTypesRestriction(ObjectTypeNames.BOLID_ORION) }
                    });
            }

            if ((new FeatureRestriction(Feature.AccessControl).CheckAccess()))
            {
                Actions.Add(
                    new UserAction(ExecuteCreateAccessControlCommand)
                    {
                        Text = ServerModelHelpers.GetCsObjectInfo(ObjectTypeNames.ACCESS_CONTROL).NewItemCommandTitle,
                        ActionType = UserActionType.Create,
                        IsDefault = true,
                        Restrictions = { new ObjectTypesRestriction(ObjectTypeNames.ACCESS_CONTROL) }
                    });

                // The door action carries an extra FeatureRestriction on AccessControl besides its
                // type restriction, although it is already added only inside the AccessControl
                // check.
                Actions.Add(
                    new UserAction(ExecuteCreateDoorCommand)
                    {
                        Text = ServerModelHelpers.GetCsObjectInfo(ObjectTypeNames.DOOR).NewItemCommandTitle,
                        ActionType = UserActionType.Create,
                        IsDefault = true,
                        Restrictions =
                        {
                            new ObjectTypesRestriction(ObjectTypeNames.DOOR),
                            new FeatureRestriction(Feature.AccessControl)
                        }
                    });

                // These three types get the base class's default create actions, not the
                // ExecuteCreate* methods below. They are added whenever AccessControl passes,
                // without the SecurityPartitions check that gates their filters.
                AddDefaultCreateUserActions(ObjectTypeNames.SECURITY_PARTITION);
                AddDefaultCreateUserActions(ObjectTypeNames.SECURITY_ZONE);
                AddDefaultCreateUserActions(ObjectTypeNames.SECURITY_OUTPUT);

                // The import action has a can-execute predicate, so it is enabled only for one
                // selected row that yields a non-zero access control id.
                Actions.Add(
                    new UserAction(ExecuteImportAccessControlItemsCommand, CanExecuteImportAccessControlItemsCommand)
                    {
                        Text = Properties.Resources.Caption_Import_access_control_items,
                        ActionType = UserActionType.Create
                    });
            }

            // Delete and edit actions are added whatever the feature checks return.
            AddDefaultDeleteAction();
            AddDefaultEditAction();

            // The whole table is enabled only when Globals.Features contains Configuration.
            IsEnabled = Globals.Features.Contains(Feature.Configuration);
        }

        #endregion

        #region Comands

        /// <summary>
        /// The new access control is created in the current context's parent group, and no
        /// AfterCreate callback is set, so no parent id is assigned.
        /// </summary>
        public void ExecuteCreateAccessControlCommand()
        {
            var result = Utils.CreateResource<AccessControlConfig>(new ResourceContext
            {
                ParentGroup = Context.ParentGroup
            });

            ProcessResult(result);
        }

        public void ExecuteCreateBolidOrionCommand()
        {
            var result = Utils.CreateResource<BolidOrionConfig>(new ResourceContext
            {
                ParentGroup = Context.ParentGroup
            });

            ProcessResult(result);
        }

        /// <summary>
        /// AfterCreate receives the new object, which is cast to DoorConfig, and sets its
        /// AccessControlId from the resolution below.
        /// </summary>
        public void ExecuteCreateDoorCommand()
        {
            var result = Utils.CreateResource<DoorConfig>(new ResourceContext
            {
                ParentGroup = Context.ParentGroup,
                AfterCreate = x =>
                {
                    // The id stays 0 when nothing resolves it, for example when zero or several
                    // rows are selected.
                    var parentId = 0;

                    // A parent in the context takes priority over whatever rows are selected.
                    if (Context.Parent != null)
                    {
                        parentId = Context.Parent.Id;
                    }
                    else
                    {
                        var selectedItems = GetSelectedItems().ToList();

                        // Only a single selection is used to infer the parent; a multi-row
                        // selection is ignored.
                        if (selectedItems.Count == 1)
                        {
                            var selectedItem = selectedItems[0];

                            if (selectedItem.CsObject.ObjectType == ObjectTypeNames.ACCESS_CONTROL)
                            {
                                // A selected access control becomes the door's parent only when
                                // its AccessControlType equals Local.
                                if (selectedItem.AccessControlType.Equals(AccessControlTypes.Local))
                                {
                                    parentId = selectedItem.Id;
                                }
                                else
                                {
                                    // For any other access control type the callback returns
                                    // before the final assignment, so AccessControlId is not
                                    // written at all here, not even as 0.
                                    return;
                                }
                            }
                            else if (selectedItem.AccessControlId.HasValue)
                            {
                                // Any other selected row lends its own parent: a selected zone
                                // with AccessControlId 7 makes the new door's AccessControlId 7.
                                parentId = selectedItem.AccessControlId.Value;
                            }
                        }
                    }

                    ((DoorConfig)x).AccessControlId = parentId;
                }
            });

            ProcessResult(result);
        }

        /// <summary>
        /// Same parent resolution as for doors, except that any selected access control row becomes
        /// the parent, whatever its AccessControlType.
        /// </summary>
        public void ExecuteCreateOutputCommand()
        {
            var result = Utils.CreateResource<SecurityOutputConfig>(new ResourceContext
            {
                ParentGroup = Context.ParentGroup,
                AfterCreate = x =>
                {
                    var parentId = 0;

                    if (Context.Parent != null)
                    {
                        parentId = Context.Parent.Id;
                    }
                    else
                    {
                        var selectedItems = GetSelectedItems().ToList();

                        if (selectedItems.Count == 1)
                        {
                            var selectedItem = selectedItems[0];

                            if (selectedItem.CsObject.ObjectType == ObjectTypeNames.ACCESS_CONTROL)
                            {
                                parentId = selectedItem.Id;
                            }
                            else if (selectedItem.AccessControlId.HasValue)
                            {
                                parentId = selectedItem.AccessControlId.Value;
                            }
                        }
                    }

                    ((SecurityOutputConfig)x).AccessControlId = parentId;
                }
            });

            ProcessResult(result);
        }

        /// <summary>
        /// Same parent resolution as for outputs: Context.Parent first, then a single selected
        /// access control or that row's AccessControlId, else 0.
        /// </summary>
        public void ExecuteCreatePartitionCommand()
        {
            var result = Utils.CreateResource<SecurityPartitionConfig>(new ResourceContext
            {
                ParentGroup = Context.ParentGroup,
                AfterCreate = x =>
                {
                    var parentId = 0;

                    if (Context.Parent != null)
                    {
                        parentId = Context.Parent.Id;
                    }
                    else
                    {
                        var selectedItems = GetSelectedItems().ToList();
                        if (selectedItems.Count == 1)
                        {
                            var selectedItem = selectedItems[0];

                            if (selectedItem.CsObject.ObjectType == ObjectTypeNames.ACCESS_CONTROL)
                            {
                                parentId = selectedItem.Id;
                            }
                            else if (selectedItem.AccessControlId.HasValue)
                            {
                                parentId = selectedItem.AccessControlId.Value;
                            }
                        }
                    }

                    ((SecurityPartitionConfig)x).AccessControlId = parentId;
                }
            });

            ProcessResult(result);
        }

        /// <summary>
        /// Same parent resolution as for outputs and partitions, applied to a new
        /// SecurityZoneConfig.
        /// </summary>
        public void ExecuteCreateZoneCommand()
        {
            var result = Utils.CreateResource<SecurityZoneConfig>(new ResourceContext
            {
                ParentGroup = Context.ParentGroup,
                AfterCreate = x =>
                {
                    var parentId = 0;

                    if (Context.Parent != null)
                    {
                        parentId = Context.Parent.Id;
                    }
                    else
                    {
                        var selectedItems = GetSelectedItems().ToList();
                        if (selectedItems.Count == 1)
                        {
                            var selectedItem = selectedItems[0];

                            if (selectedItem.CsObject.ObjectType == ObjectTypeNames.ACCESS_CONTROL)
                            {
                                parentId = selectedItem.Id;
                            }
                            else if (selectedItem.AccessControlId.HasValue)
                            {
                                parentId = selectedItem.AccessControlId.Value;
                            }
                        }
                    }

                    ((SecurityZoneConfig)x).AccessControlId = parentId;
                }
            });

            ProcessResult(result);
        }

        #endregion

        #region Overrides of ResourceTableViewModel<AccessControlTableItem>

        /// <summary>
        /// Holds the last server data together with the rows built from it, so an unchanged reply
        /// can skip rebuilding. It is reset to null whenever the server returns nothing.
        /// </summary>
        private ItemsSnapshot _lastResult = null;

        /// <summary>
        /// The other GetResourceData overload calls this one for access control resources, so both
        /// share _lastResult.
        /// </summary>
        protected override async Task<GetDataResponse> GetResourceData(GetDataOptions options, CancellationToken cancellationToken)
        {
            // SECURITY_OUTPUT_EVENTS is requested along with the other types, but rows are built
            // from six config maps only.
            var serverData = await GetServerDataAsync(new List<CSObjectTypes>
            {
                ObjectTypeNames.BOLID_ORION,
                ObjectTypeNames.ACCESS_CONTROL,
                ObjectTypeNames.DOOR,
                ObjectTypeNames.SECURITY_OUTPUT_EVENTS,
                ObjectTypeNames.SECURITY_ZONE,
                ObjectTypeNames.SECURITY_PARTITION,
                ObjectTypeNames.SECURITY_OUTPUT
            }, cancellationToken);

            // Clearing the cache on a null reply forces a full rebuild on the next successful
            // load.
            if (serverData == null)
            {
                _lastResult = null;
                return null;
            }

            // Rows are rebuilt on the first load or when the snapshot's Match reports the new
            // server data differs.
            var dataChanged = false;
            if (_lastResult == null)
            {
                dataChanged = true;
            }
            else if (!_lastResult.Match(serverData))
            {
                dataChanged = true;
            }

            if (!dataChanged)
            {
                // The cached rows are returned as already sorted with HasChanges false, and no new
                // item objects are created.
                return new GetDataResponse(_lastResult.Items)
                {
                    IsSorted = true,
                    HasChanges = false
                };
            }

            var obinMap = serverData.GetReadOnlyEntityMap<BolidOrionConfig>();
            var accessControlMap = serverData.GetReadOnlyEntityMap<AccessControlConfig>();
            var doorMap = serverData.GetReadOnlyEntityMap<DoorConfig>();
            var zoneMap = serverData.GetReadOnlyEntityMap<SecurityZoneConfig>();
            var partitionMap = serverData.GetReadOnlyEntityMap<SecurityPartitionConfig>();
            var outputMap = serverData.GetReadOnlyEntityMap<SecurityOutputConfig>();

            var data = new List<AccessControlTableItem>();
            // Rows are appended type by type, starting with Bolid Orion and ending with outputs;
            // that order is only provisional, because Sort runs next.
            data.AddRange(obinMap.Select(x => new AccessControlTableItem(x.Value)));
            data.AddRange(accessControlMap.Select(x => new AccessControlTableItem(x.Value)));
            data.AddRange(doorMap.Select(x => new AccessControlTableItem(x.Value)));
            data.AddRange(zoneMap.Select(x => new AccessControlTableItem(x.Value)));
            data.AddRange(partitionMap.Select(x => new AccessControlTableItem(x.Value)));
            data.AddRange(outputMap.Select(x => new AccessControlTableItem(x.Value)));

            // Sort takes the list by ref, so data may refer to a different list afterwards; the
            // snapshot is taken after this so cached Items stay in sorted order.
            Sort(ref data);

            _lastResult = new ItemsSnapshot(serverData, data);
            return new GetDataResponse(data) { IsSorted = true };
        }

        /// <summary>
        /// For an access control resource the rows come from the full cached list rather than a
        /// separate query; other resource types fall through to the base implementation.
        /// </summary>
        protected override async Task<GetDataResponse> GetResourceData(IResource resource, GetDataOptions options, CancellationToken cancellationToken)
        {
            if (resource.Type == ResourceType.AccessControl)
            {
                var all = await GetResourceData(options, cancellationToken);
                if (all == null)
                    return null;

                // Keeps rows whose AccessControlId equals the resource id, e.g. resource 5 yields
                // only rows with AccessControlId 5. If Data is null, the null-conditional chain
                // passes null on as the data.
                return new GetDataResponse(all.Data?.Where(x =>
                    x.AccessControlId.Equals(resource.Id)).ToList()) { IsSorted = all.IsSorted };
            }

            return await base.GetResourceData(resource, options, cancellationToken);
        }

        /// <summary>
        /// Access control rows whose AccessControlType is not join open the AccessControl view;
        /// every other row uses the base class's choice.
        /// </summary>
        protected override ViewType GetViewTypeForItem(AccessControlTableItem item)
        {
            if (item.ObjectType == ObjectTypeNames.ACCESS_CONTROL &&
                !item.AccessControlType.Equals(AccessControlTypes.join))
            {
                return ViewType.AccessControl;
            }

            return base.GetViewTypeForItem(item);
        }

        #endregion
        #region Service Methods

        private bool CanExecuteImportAccessControlItemsCommand()
        {
            // Import works on exactly one selected row.
            if (SelectedCount != 1)
                return false;

            // Both a null id and 0 disable the command, since 0 is the same value the create
            // callbacks use when no parent is found.
            var id = GetSelectedItems().FirstOrDefault()?.GetAccessControlId();
            if (!id.HasValue || id == 0)
                return false;

            return true;
        }

        /// <summary>
        /// The id is checked again because the command can run after the selection changed since
        /// CanExecute last ran.
        /// </summary>
        private async void ExecuteImportAccessControlItemsCommand()
        {
            var id = GetSelectedItems().FirstOrDefault()?.GetAccessControlId();
            if (!id.HasValue || id == 0)
                return;

            try
            {
                // The table is refreshed only when the helper returns true. Cancellation is
                // swallowed so it never escapes this async void method.
                if (await AccessControlItemsSyncHelpers.AddSecurityItemsCommand(id.Value, CancellationToken.None))
                {
                    await RefreshAsync(CancellationToken.None);
                }
            }
            catch (OperationCanceledException)
            {
            }
        }

        #endregion
    }
}
