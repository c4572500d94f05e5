/*
 * Finds the security items reported for an access-control configuration that are not yet bound to
 * it, lets the user tick which to import, and opens an editing dialog pre-filled with new
 * resources for them. AddSecurityItemsCommand drives the flow. It reads the cached configs and the
 * server's item list in the background behind a progress dialog, and GetNewSecurityItems uses
 * AddUsedItems to drop items already present. SelectMultipleItems then shows a checkable tree
 * grouped by type. Each ticked item becomes a door, partition, zone or output config through
 * CreateNewResource, and the results go into a MultipleAccessControlItemsView.
 */
using CentralServer;
using Csc.Data;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Csc.Infrastructure.Utililities;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.Common;
using Garvanex.Shell.Views.DetailViews.AccessControlConfig.AccessControlItemsSync.Selectors;
using Csc.Views;
using Csc.Views.Grids;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace Garvanex.Shell.Views.DetailViews.AccessControlConfig.AccessControlItemsSync
{
    using DoorConfig = CentralServer.DoorConfig;
    using SecurityPartitionConfig = CentralServer.SecurityPartitionConfig;
    using SecurityZoneConfig = CentralServer.SecurityZoneConfig;
    using SecurityOutputConfig = CentralServer.SecurityOutputConfig;

    internal static class AccessControlItemsSyncHelpers
    {
        /// <summary>
        /// Returns false when the user cancels the selection dialog; otherwise it returns the
        /// outcome of the import dialog, whose view model saves the new items itself when OK
        /// succeeds.
        /// </summary>
        public static async Task<bool> AddSecurityItemsCommand(int accessControlId, CancellationToken cancellationToken = default)
        {
            #region Подгрузка данных

            CancellationToken localCancellationToken;
            Task<List<SecurityItemRaw>> task;
            using (var cts = CancellationTokenSource.CreateLinkedTokenSource(cancellationToken))
            {
                localCancellationToken = cts.Token;
                // The load runs on the thread pool under a token linked to the caller's, so
                // cancelling either the caller's token or the linked source handed to the progress
                // helper stops it.
                task = Task.Run(async () =>
                {
                    // The six object types are loaded into the cache first because
                    // GetNewSecurityItems compares the server's items with the configs already
                    // cached for this access control.
                    var cache = await Globals.CurrentSession.DataReader.GetDataAsync(new List<CSObjectTypes>
                    {
                        CSObjectTypes.AccessControlConfig,
                        CSObjectTypes.DoorConfig,
                        CSObjectTypes.SecurityPartitionConfig,
                        CSObjectTypes.SecurityZoneConfig,
                        CSObjectTypes.SecurityOutputConfig,
                        CSObjectTypes.Folder

                    }, localCancellationToken);

                    return await GetNewSecurityItems(accessControlId, cache, localCancellationToken);

                }, cts.Token);

                await DialogUtils.DoWithUiProgressAsync(task, Resources.Ui_Reading_data, Resources.Ui_Reading_data, cts);
            }

            #endregion

            // Выбираем элементы для добавления
            if (!SelectMultipleItems((await task), out var selected))
                return false;

            var newResources = new List<IResource>();
            var newSecurityItemRaws = new Dictionary<int, SecurityItemRaw>();

            // Окно с таблицей выбранных для добавления элементов
            var view = new MultipleAccessControlItemsView();

            foreach (var securityItemRaw in selected)
            {
                // Ids come from the dialog view model's own generator, seeded with -100, so all
                // resources shown in one dialog draw from the same sequence.
                var newResource = CreateNewResource(securityItemRaw, accessControlId, view.ViewModel.IdGenerator);
                newResources.Add(newResource);

                // Keyed by the new resource id so that AddItems can attach each raw source item to
                // the row built from its resource.
                newSecurityItemRaws[newResource.Id] = securityItemRaw;
            }

            // добавляем в таблицу
            view.ViewModel.AddItems(newResources, newSecurityItemRaws);

            // When the dialog returns null, a result built with false is returned instead.
            var result = DialogUtils.ShowDialogView(view);
            return result ?? new ViewDialogResult(false);
        }

        /// <summary>
        /// On cancel, selected is null and the method returns false; on OK it holds the source
        /// items of every checked row.
        /// </summary>
        public static bool SelectMultipleItems(IList<SecurityItemRaw> securityItems, out SecurityItemRaw[] selected)
        {
            var table = new AccessControlItemsTable();
            var typeMap = new Dictionary<string, AccessControlTreeGridItem>();
            foreach (var securityItemRaw in securityItems)
            {
                // Items are grouped by the string form of their type; for example Door A, Door B
                // and Zone C give the rows Door group, A, B, Zone group, C, each group row added
                // just before its first child.
                var key = $"{securityItemRaw.Type}";
                if (!typeMap.TryGetValue(key, out var parentItem))
                {
                    parentItem = new AccessControlTreeGridItem(securityItemRaw.Type);
                    typeMap.Add(key, parentItem);
                    table.Items.Add(parentItem);
                }
                // The child row points at its group row through parentItem.Id, which builds the
                // tree hierarchy.
                var resItem = new AccessControlTreeGridItem(securityItemRaw, parentItem.Id, true);
                table.Items.Add(resItem);
            }

            var vm = new AccessControlSelectorViewModel(table);

            var treeList = new AccessControlTreeListView
            {
                Dock = System.Windows.Forms.DockStyle.Fill,
                ViewModel = table
            };

            // Every row starts checked, so pressing OK without changes imports all offered items.
            treeList.TreeList.CheckAll();

            var selectorView = new SelectorBaseView
            {
                Control = treeList,
                ViewModel = vm,
                Caption = Resources.Caption_Items
            };

            var viewWrapper = new ViewWrapper
            {
                View = selectorView,
                ViewHeaderControlMode = Garvanex.Controls.UserControls.CscViewHeaderControl.ViewHeaderControlMode.FormMode,
                Caption = Resources.Utils_SelectAccessControl_Available_items,
            };


            // Assigned before showing the dialog so the out parameter is set on the early-return
            // path too.
            selected = null;
            DialogUtils.ShowDialogView(viewWrapper);
            if (!vm.Result)
                return false;

            // Only checked rows whose Source is set count, and their sources are returned.
            selected = table.GetCheckedItems()
                .Where(x => x.Source != null)
                .Select(x => x.Source)
                .ToArray();

            return true;
        }

        /// <summary>
        /// An item counts as used when a cached config of the same type exists with this
        /// access-control id and the same SystemId; items of any other type are never added to
        /// used.
        /// </summary>
        private static void AddUsedItems(int accessControlId, IList<SecurityItemRaw> securityItems, IReadOnlyEntitySet cache,
            HashSet<SecurityItemRaw> used)
        {
            // проверка на доступность для добавления - может быть уже в КУ
            foreach (var securityItemRaw in securityItems)
            {
                // Each case scans every cached entity of its type, so the cost grows with items
                // times cached configs.
                switch (securityItemRaw.Type)
                {
                    case ResourceType.DoorConfig:
                        if (cache.GetReadOnlyEntityMap<DoorConfig>().Values
                            .FirstOrDefault(x => x.AccessControlId == accessControlId
                                && x.SystemId == securityItemRaw.SystemId) != null)
                        {
                            used.Add(securityItemRaw);
                        }
                        break;
                    case ResourceType.SecurityPartitionConfig:
                        if (cache.GetReadOnlyEntityMap<SecurityPartitionConfig>().Values
                            .FirstOrDefault(x => x.AccessControlId == accessControlId
                                && x.SystemId == securityItemRaw.SystemId) != null)
                        {
                            used.Add(securityItemRaw);
                        }
                        break;
                    case ResourceType.SecurityZoneConfig:
                        if (cache.GetReadOnlyEntityMap<SecurityZoneConfig>().Values
                            .FirstOrDefault(x => x.AccessControlId == accessControlId
                                && x.SystemId == securityItemRaw.SystemId) != null)
                        {
                            used.Add(securityItemRaw);
                        }
                        break;
                    case ResourceType.SecurityOutputConfig:
                        if (cache.GetReadOnlyEntityMap<SecurityOutputConfig>().Values
                            .FirstOrDefault(x => x.AccessControlId == accessControlId
                                && x.SystemId == securityItemRaw.SystemId) != null)
                        {
                            used.Add(securityItemRaw);
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Title and SystemId are copied from the source, the folder is the session's default, and
        /// the access-control link is set to the target configuration.
        /// </summary>
        private static IResource CreateNewResource(SecurityItemRaw source, int accessControlId, IdGenerator idGenerator)
        {
            var newResource = CreateResource(source);
            newResource.Title = source.Title;
            newResource.Id = idGenerator.GetNextId();
            newResource.FolderId = Globals.CurrentSession.DefaultFolderId;

            // The cast assumes every resource CreateResource returns implements
            // IAccessControlItem.
            var item = (IAccessControlItem)newResource;
            item.AccessControlId = accessControlId;
            item.SystemId = source.SystemId;

            return newResource;
        }

        private static IResource CreateResource(SecurityItemRaw source)
        {
            // Only the four config types can be created; any other type, including values like
            // All, throws ArgumentOutOfRangeException.
            return source.Type switch
            {
                ResourceType.DoorConfig => new DoorConfig(),
                ResourceType.SecurityPartitionConfig => new SecurityPartitionConfig(),
                ResourceType.SecurityZoneConfig => new SecurityZoneConfig(),
                ResourceType.SecurityOutputConfig => new SecurityOutputConfig(),
                _ => throw new ArgumentOutOfRangeException(),
            };
        }

        /// <summary>
        /// Asks the server for items of all types for this access control, then removes those
        /// AddUsedItems found already bound.
        /// </summary>
        private static async Task<List<SecurityItemRaw>> GetNewSecurityItems(int accessControlId, IReadOnlyEntitySet cache,
            CancellationToken cancellationToken)
        {
            var securityItems = await Globals.CurrentSession.DataManager
                .DoAsync(x => x.GetSecurityItems(accessControlId, ResourceType.All), cancellationToken);

            var used = new HashSet<SecurityItemRaw>();
            AddUsedItems(accessControlId, securityItems, cache, used);

            // Except also collapses items that are equal under SecurityItemRaw's equality, so each
            // remaining item appears once.
            return securityItems.Except(used).ToList();
        }
    }
}
