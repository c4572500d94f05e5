/*
 * Builds a tree of cybersecurity checks for each CyberSecurityLevel, with each check placed under
 * its category and parent categories, and keeps track of which checks are selected. The
 * constructor turns the static list from CreateItems into one tree-item list per level, then
 * selects all checks of the current level and binds that list to CyberSecurityItems. Changing the
 * level or a check's selection leads to Recalculate, which sums ProblemCount over selected and
 * unselected tree items into an HTML-colored Summary and decides whether the report command can
 * run. The async helpers run the user, server and automated-backup validators against a session's
 * cached data and collect their warnings.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using CentralServer;
using Csc.Data;
using Csc.Data.CyberSecurity;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Csc.Infrastructure.Tools;
using Csc.Infrastructure.Utililities;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.DetailViews.Server;

namespace Garvanex.Shell.Views.MainView.CyberSecurity
{
    public partial class CyberSecurityTreeViewModel : ChangeableViewModel
    {
        /// <summary>
        /// Backing field for the current level. It holds the enum's default value until the setter
        /// assigns a different one.
        /// </summary>
        private CyberSecurityLevel _cyberSecurityLevel;
        /// <summary>
        /// Problem total over the selected items of the current level, stored by Recalculate.
        /// CanExecuteShowReportCommand only lets the report open while this is above zero.
        /// </summary>
        private int _activeProblemCount;
        /// <summary>
        /// Recalculate reads this flag before summing problem counts; while it is false the summary
        /// only shows the calculating text.
        /// </summary>
        private bool _populated;
        /// <summary>
        /// One tree-item list per level, each built once in the constructor with category nodes
        /// first and leaf checks after them. The lists are never rebuilt, so switching levels only
        /// swaps which list is bound.
        /// </summary>
        private readonly Dictionary<CyberSecurityLevel, List<CyberSecurityTreeItem>> _items = new Dictionary<CyberSecurityLevel, List<CyberSecurityTreeItem>>();
        /// <summary>
        /// Ids of the leaf checks that count as selected. SelectAllItems and the Selected setter
        /// clear the set and refill it from the current level's items only.
        /// </summary>
        private readonly HashSet<CyberSecurityId> _selectedCyberSecurityIds = new HashSet<CyberSecurityId>();

        /// <summary>
        /// The list the tree binds to. It is always filled with Reset from one of the _items lists,
        /// never edited item by item.
        /// </summary>
        public BindingList<CyberSecurityTreeItem> CyberSecurityItems { get; } = new BindingList<CyberSecurityTreeItem>();

        /// <summary>
        /// Every level's tree is built up front so that a later level change only needs a reselect
        /// and a Reset. The initial summary is the calculating text until problem counts arrive.
        /// </summary>
        public CyberSecurityTreeViewModel()
        {
            // The command's availability comes from CanExecuteShowReportCommand, which depends on
            // the _activeProblemCount value that Recalculate stores.
            ShowReportCommand = new HardCommand(ExecuteShowReportCommand, CanExecuteShowReportCommand);
            // The same flat list is filtered once per level below, so a check that appears at
            // several levels gets its own tree item in each level's list.
            var data = CreateItems();
            // Builds a list for every defined enum value, including any value with no checks. Such
            // a level still gets an empty list, so later lookups by level find an entry.
            foreach (var level in Enum.GetValues(typeof(CyberSecurityLevel)).OfType<CyberSecurityLevel>())
            {
                var treeItems = new List<CyberSecurityTreeItem>();
                // Materialized because it is enumerated twice: once for its categories and once
                // for its leaf items.
                var items = data.Where(x => x.Level == level).ToArray();

                // Only the leaf categories actually used at this level are collected here; their
                // parents are added by the walk below. For Basic, the checks use only the
                // automated backup and server security policy categories, so the Basic tree gets
                // three category nodes: those two plus the server root.
                var categories = items.Select(x => x.Category).Distinct();
                // Tracks every category already turned into a node for this level. It is created
                // per level so that each level's tree gets its own category nodes.
                var lookup = new HashSet<CyberSecurityCategory>();
                foreach (var cat in categories)
                {
                    // Stopping at the first category already added is enough, because when a
                    // category is added its whole parent chain is added in the same walk. For
                    // example, serverConnections adds itself and serverRoot; serverStorage then
                    // adds itself, finds serverRoot already present and stops.
                    var category = cat;
                    // Traverse all the parent categories up to the category root
                    do
                    {
                        // Prevent dupes
                        if (!lookup.Add(category))
                            break;

                        // Create a tree item for the category
                        var categoryTreeItem = new CyberSecurityTreeItem(this)
                        {
                            Id = category,
                            Text = category.Text,
                            ParentId = category.Category
                        };

                        // And add it to our tree
                        treeItems.Add(categoryTreeItem);

                        // Go up to this category's parent category. Parent category is null?
                        // Stop
                        category = category.Category;

                    } while (category != null);
                }

                // Leaf nodes are added only after all category nodes, so every ParentId a leaf
                // refers to already has a node earlier in the same list.
                foreach (var item in items)
                {
                    // A leaf is the only kind of tree item with Item set. ExecuteShowReportCommand
                    // and SelectAllItems use that to tell checks apart from category nodes. It
                    // starts selected, in line with SelectAllItems, which marks every check of the
                    // level as selected.
                    var cyberSecurityTreeItem = new CyberSecurityTreeItem(this)
                    {
                        Item = item,
                        Id = item.CyberSecurityId,
                        ParentId = item.Category,
                        Text = item.Property,
                        Condition = item.Condition,
                        IsSelected = true
                    };

                    // Leaf ids are unique within a level in CreateItems. The same id, such as
                    // 1001, can reappear at other levels with a different Condition.
                    treeItems.Add(cyberSecurityTreeItem);
                }


                // The enum loop gives each level exactly one assignment here, so nothing is
                // overwritten.
                _items[level] = treeItems;
            }

            // Uses the level still held in _cyberSecurityLevel, so the first bound tree is for the
            // enum's default value.
            SelectAllItems(CyberSecurityLevel);
            // Binding happens after the selection set is filled, so the tree shows every check as
            // selected from the start.
            CyberSecurityItems.Reset(_items[CyberSecurityLevel]);
            // _populated is still false at this point, so this only sets the calculating text and
            // calls Update.
            Recalculate();

            // Called last, once the list and summary exist, with CancellationToken.None, so this
            // call cannot be cancelled from the constructor.
            PopulateProblemCount(CancellationToken.None);
        }

        [NotifyPropertyChanged(false)]
        public string Summary { get; private set; }

        /// <summary>
        /// Lets callers save and restore the selection of checks by id.
        /// </summary>
        public CyberSecurityId[] Selected
        {
            // Returns a new array, so changing it does not affect the stored selection.
            get => _selectedCyberSecurityIds.ToArray();
            set
            {
                // Assigning null leaves the selection empty rather than throwing.
                _selectedCyberSecurityIds.Clear();
                if (value != null)
                {
                    // Keeps only ids of leaf checks at the current level. With the Basic level and
                    // a value of {1000, 2000}, only 1000 is kept, because 2000 exists only at
                    // STIGCat1. This setter does not call Recalculate.
                    foreach (var item in _items[CyberSecurityLevel].Where(x => x.Item != null).Select(x => x.Item.CyberSecurityId).Intersect(value))
                        _selectedCyberSecurityIds.Add(item);
                }
            }
        }

        /// <summary>
        /// Changing the level replaces the whole selection: every check of the new level becomes
        /// selected again, and earlier choices are not kept.
        /// </summary>
        [NotifyPropertyChanged(false)]
        public CyberSecurityLevel CyberSecurityLevel
        {
            get => _cyberSecurityLevel;
            set
            {
                // SetField returns false when the value is unchanged, so setting the same level
                // does not reset the selection or rebind the list.
                if (SetField(ref _cyberSecurityLevel, value))
                {
                    Update();
                    // Reselecting has to come before Reset and Recalculate so that the new tree
                    // and its summary both see the new level's ids.
                    SelectAllItems(CyberSecurityLevel);
                    CyberSecurityItems.Reset(_items[CyberSecurityLevel]);
                    Recalculate();
                }
            }
        }

        /// <summary>
        /// Opens the report dialog for the selected checks. It is enabled only while the current
        /// level has active problems.
        /// </summary>
        public ICommand ShowReportCommand { get; }

        /// <summary>
        /// Membership in the selection set, by check id. The tree items receive this view model
        /// when they are created.
        /// </summary>
        public bool GetIsSelected(CyberSecurityId cyberSecurityId)
        {
            return _selectedCyberSecurityIds.Contains(cyberSecurityId);
        }

        /// <summary>
        /// Adding an id that is already selected, or removing one that is not, leaves the set
        /// unchanged.
        /// </summary>
        public void SetIsSelected(CyberSecurityId cyberSecurityId, bool value)
        {

            if (value)
                _selectedCyberSecurityIds.Add(cyberSecurityId);
            else
                _selectedCyberSecurityIds.Remove(cyberSecurityId);

            // The summary recalculation is posted through ScheduledAction.PostOnce instead of
            // being run inline, so several toggles in a row do not each rebuild the summary right
            // away.
            ScheduledAction.PostOnce(Recalculate);
        }

        /// <summary>
        /// Becomes true only after Recalculate has found at least one problem on a selected item.
        /// </summary>
        private bool CanExecuteShowReportCommand()
        {
            return _activeProblemCount > 0;
        }

        /// <summary>
        /// Static, so it needs no instance state; the constructor calls it once to get every check
        /// for every level. A check is listed once per level it applies to, with that level's
        /// Condition. For example, minimum password length (2200) is 6 or more for Basic, 8 for
        /// STIGCat2 and 12 for STIGCat1.
        /// </summary>
        public static List<CyberSecurityItem> CreateItems()
        {
            // The automated backup category has no parent, so it is a root node in the tree.
            var auto = new CyberSecurityCategory(Resources.AutomatedBackupConfigurationViewModel_Caption);
            // Server root with six child categories. Each child passes serverRoot to its
            // constructor, and that becomes its Category parent link for the tree walk in the
            // constructor.
            var serverRoot = new CyberSecurityCategory(Csc.Data.Properties.Resources.CSObjectTypes_Server_Name);
            var serverConnections = new CyberSecurityCategory(serverRoot, Resources.GarvanexObjectView_GetDefaultViewInfo_Connections);
            var serverStorage = new CyberSecurityCategory(serverRoot, Resources.GarvanexObjectView_GetDefaultViewInfo_Storage);
            var serverSecurityPolicy = new CyberSecurityCategory(serverRoot, Resources.GarvanexObjectView_GetDefaultViewInfo_SecurityPolicy);
            var serverAuthPolicy = new CyberSecurityCategory(serverRoot, Resources.GarvanexObjectView_GetDefaultViewInfo_AuthenticationPolicy);
            var serverAuditPolicy = new CyberSecurityCategory(serverRoot, Resources.GarvanexObjectView_GetDefaultViewInfo_AuditPolicy);
            var serverVideo = new CyberSecurityCategory(serverRoot, Resources.GarvanexObjectView_GetDefaultViewInfo_VideoSharingService);

            // User and device roots each have a single child category. User checks hang under the
            // details child and device checks under the network child.
            var userRoot = new CyberSecurityCategory(Csc.Data.Properties.Resources.CSObjectTypes_User_Name);
            var userDetails = new CyberSecurityCategory(userRoot, Resources.Caption_Details);

            var deviceRoot = new CyberSecurityCategory(Csc.Data.Properties.Resources.CSObjectTypes_Device_Name);
            var deviceDetails = new CyberSecurityCategory(deviceRoot, Resources.GarvanexObjectView_GetDefaultViewInfo_Network);

            // Each category object is created once above and shared by every item in it. That lets
            // Distinct and the lookup set in the constructor treat items of the same category as
            // one node.
            return new List<CyberSecurityItem>
            {
                /* AutoBackup Items */
                new CyberSecurityItem((CyberSecurityId)1000, CyberSecurityLevel.Basic)
                {
                    // Property becomes the tree item's Text and Condition its Condition column.
                    // Numeric conditions are built by putting the threshold into the shared "value
                    // or greater" or "value or less" resource format.
                    Property = Resources.CyberSecurityTreeViewModel_CreateItems_Mode,
                    Condition = Resources.EnabledDisabledFormatter_Format_enabled,
                    Category = auto
                },
                new CyberSecurityItem((CyberSecurityId)1000, CyberSecurityLevel.STIGCat2)
                {
                    Property = Resources.CyberSecurityTreeViewModel_CreateItems_Mode,
                    Condition = Resources.EnabledDisabledFormatter_Format_enabled,
                    Category = auto
                },
                new CyberSecurityItem((CyberSecurityId)1000, CyberSecurityLevel.STIGCat1)
                {
                    Property = Resources.CyberSecurityTreeViewModel_CreateItems_Mode,
                    Condition = Resources.EnabledDisabledFormatter_Format_enabled,
                    Category = auto
                },

                new CyberSecurityItem((CyberSecurityId)1001, CyberSecurityLevel.Basic)
                {
                    Property = Resources.CyberSecurityTreeViewModel_CreateItems_Interval,
                    Condition = Resources.CyberSecurityTreeViewModel_CreateItems_5_days,
                    Category = auto
                },
                new CyberSecurityItem((CyberSecurityId)1001, CyberSecurityLevel.STIGCat2)
                {
                    Property = Resources.CyberSecurityTreeViewModel_CreateItems_Interval,
                    Condition = Resources.CyberSecurityTreeViewModel_CreateItems_2_days,
                    Category = auto
                },
                new CyberSecurityItem((CyberSecurityId)1001, CyberSecurityLevel.STIGCat1)
                {
                    Property = Resources.CyberSecurityTreeViewModel_CreateItems_Interval,
                    Condition = Resources.CyberSecurityTreeViewModel_CreateItems_1_day,
                    Category = auto
                },

                new CyberSecurityItem((CyberSecurityId)1002, CyberSecurityLevel.Basic)
                {
                    Property = Resources.CyberSecurityTreeViewModel_CreateItems_Maximum_files_to_keep,
                    Condition = string.Format(Resources.General_ValueOrGreater_Message_Format, 1),
                    Category = auto
                },
                new CyberSecurityItem((CyberSecurityId)1002, CyberSecurityLevel.STIGCat2)
                {
                    Property = Resources.CyberSecurityTreeViewModel_CreateItems_Maximum_files_to_keep,
                    Condition = string.Format(Resources.General_ValueOrGreater_Message_Format, 15),
                    Category = auto
                },
                new CyberSecurityItem((CyberSecurityId)1002, CyberSecurityLevel.STIGCat1)
                {
                    Property = Resources.CyberSecurityTreeViewModel_CreateItems_Maximum_files_to_keep,
                    Condition = string.Format(Resources.General_ValueOrGreater_Message_Format, 30),
                    Category = auto
                },

                new CyberSecurityItem((CyberSecurityId)1003, CyberSecurityLevel.STIGCat2)
                {
                    Property = Resources.CyberSecurityTreeViewModel_CreateItems_Directory,
                    Condition = Resources.CyberSecurityTreeViewModel_CreateItems_Doesn_t_match_configuration_drive,
                    Category = auto
                },
                new CyberSecurityItem((CyberSecurityId)1003, CyberSecurityLevel.STIGCat1)
                {
                    Property = Resources.CyberSecurityTreeViewModel_CreateItems_Directory,
                    Condition = Resources.CyberSecurityTreeViewModel_CreateItems_Doesn_t_match_configuration_drive,
                    Category = auto
                },

                new CyberSecurityItem((CyberSecurityId)1005, CyberSecurityLevel.STIGCat2)
                {
                    Property = Resources.CyberSecurityTreeViewModel_CreateItems_DBs,
                    Condition = Resources.CyberSecurityTreeViewModel_CreateItems_All,
                    Category = auto
                },
                new CyberSecurityItem((CyberSecurityId)1005, CyberSecurityLevel.STIGCat1)
                {
                    Property = Resources.CyberSecurityTreeViewModel_CreateItems_DBs,
                    Condition = Resources.CyberSecurityTreeViewModel_CreateItems_All,
                    Category = auto
                },

                /* Server Connections */
                new CyberSecurityItem((CyberSecurityId)2000, CyberSecurityLevel.STIGCat1)
                {
                    Property = Resources.CyberSecurityTreeViewModel_CreateItems_Client_Server_connection_encryption,
                    Condition = Resources.EnabledDisabledFormatter_Format_enabled,
                    Category = serverConnections
                },
                new CyberSecurityItem((CyberSecurityId)2001, CyberSecurityLevel.STIGCat1)
                {
                    Property = Resources.CyberSecurityTreeViewModel_CreateItems_HTTPS,
                    Condition = Resources.EnabledDisabledFormatter_Format_enabled,
                    Category = serverConnections
                },

                /* Server Storage */
                new CyberSecurityItem((CyberSecurityId)2100, CyberSecurityLevel.STIGCat1)
                {
                    Property = Resources.CyberSecurityTreeViewModel_CreateItems_Encryption,
                    Condition = Resources.EnabledDisabledFormatter_Format_enabled,
                    Category = serverStorage
                },
                new CyberSecurityItem((CyberSecurityId)2101, CyberSecurityLevel.STIGCat2)
                {
                    Property = Resources.CyberSecurityTreeViewModel_CreateItems_Encryption_password,
                    Condition = Resources.CyberSecurityTreeViewModel_CreateItems_Apply_check_for_password_complexity,
                    Category = serverStorage
                },
                new CyberSecurityItem((CyberSecurityId)2101, CyberSecurityLevel.STIGCat1)
                {
                    Property = Resources.CyberSecurityTreeViewModel_CreateItems_Encryption_password,
                    Condition = Resources.CyberSecurityTreeViewModel_CreateItems_Apply_check_for_password_complexity,
                    Category = serverStorage
                },

                /* Server Security Policies */
                new CyberSecurityItem((CyberSecurityId)2200, CyberSecurityLevel.Basic)
                {
                    Property = Resources.CyberSecurityTreeViewModel_CreateItems_MinimumPasswordLength,
                    Condition = string.Format(Resources.General_ValueOrGreater_Message_Format, 6),
                    Category = serverSecurityPolicy
                },
                new CyberSecurityItem((CyberSecurityId)2200, CyberSecurityLevel.STIGCat2)
                {
                    Property = Resources.CyberSecurityTreeViewModel_CreateItems_MinimumPasswordLength,
                    Condition = string.Format(Resources.General_ValueOrGreater_Message_Format, 8),
                    Category = serverSecurityPolicy
                },
                new CyberSecurityItem((CyberSecurityId)2200, CyberSecurityLevel.STIGCat1)
                {
                    Property = Resources.CyberSecurityTreeViewModel_CreateItems_MinimumPasswordLength,
                    Condition = string.Format(Resources.General_ValueOrGreater_Message_Format, 12),
                    Category = serverSecurityPolicy
                },

                new CyberSecurityItem((CyberSecurityId)2201, CyberSecurityLevel.STIGCat1)
                {
                    Property = Resources.CyberSecurityTreeViewModel_CreateItems_Minimum_special_symbols,
                    Condition = string.Format(Resources.General_ValueOrGreater_Message_Format, 1),
                    Category = serverSecurityPolicy
                },
                new CyberSecurityItem((CyberSecurityId)2202, CyberSecurityLevel.STIGCat1)
                {
                    Property = Resources.CyberSecurityTreeViewModel_CreateItems_Minimum_digits,
                    Condition = string.Format(Resources.General_ValueOrGreater_Message_Format, 2),
                    Category = serverSecurityPolicy
                },
                new CyberSecurityItem((CyberSecurityId)2203, CyberSecurityLevel.Basic)
                {
                    Property = Resources.CyberSecurityTreeViewModel_CreateItems_Minimum_uppercase_letters,
                    Condition = string.Format(Resources.General_ValueOrGreater_Message_Format, 1),
                    Category = serverSecurityPolicy
                },
                new CyberSecurityItem((CyberSecurityId)2203, CyberSecurityLevel.STIGCat2)
                {
                    Property = Resources.CyberSecurityTreeViewModel_CreateItems_Minimum_uppercase_letters,
                    Condition = string.Format(Resources.General_ValueOrGreater_Message_Format, 2),
                    Category = serverSecurityPolicy
                },
                new CyberSecurityItem((CyberSecurityId)2203, CyberSecurityLevel.STIGCat1)
                {
                    Property = Resources.CyberSecurityTreeViewModel_CreateItems_Minimum_uppercase_letters,
                    Condition = string.Format(Resources.General_ValueOrGreater_Message_Format, 2),
                    Category = serverSecurityPolicy
                },
                new CyberSecurityItem((CyberSecurityId)2204, CyberSecurityLevel.Basic)
                {
                    Property = Resources.CyberSecurityTreeViewModel_CreateItems_Minimum_lowercase_letters,
                    Condition = string.Format(Resources.General_ValueOrGreater_Message_Format, 1),
                    Category = serverSecurityPolicy
                },
                new CyberSecurityItem((CyberSecurityId)2204, CyberSecurityLevel.STIGCat2)
                {
                    Property = Resources.CyberSecurityTreeViewModel_CreateItems_Minimum_lowercase_letters,
                    Condition = string.Format(Resources.General_ValueOrGreater_Message_Format, 2),
                    Category = serverSecurityPolicy
                },
                new CyberSecurityItem((CyberSecurityId)2204, CyberSecurityLevel.STIGCat1)
                {
                    Property = Resources.CyberSecurityTreeViewModel_CreateItems_Minimum_lowercase_letters,
                    Condition = string.Format(Resources.General_ValueOrGreater_Message_Format, 2),
                    Category = serverSecurityPolicy
                },
                new CyberSecurityItem((CyberSecurityId)2205, CyberSecurityLevel.STIGCat2)
                {
                    Property = Resources.CyberSecurityTreeViewModel_CreateItems_Number_of_passwords_to_remember,
                    Condition = string.Format(Resources.General_ValueOrGreater_Message_Format, 1),
                    Category = serverSecurityPolicy
                },
                new CyberSecurityItem((CyberSecurityId)2205, CyberSecurityLevel.STIGCat1)
                {
                    Property = Resources.CyberSecurityTreeViewModel_CreateItems_Number_of_passwords_to_remember,
                    Condition = string.Format(Resources.General_ValueOrGreater_Message_Format, 3),
                    Category = serverSecurityPolicy
                },
                /* Server Security Policies */
                new CyberSecurityItem((CyberSecurityId)2206, CyberSecurityLevel.STIGCat2)
                {
                    Property = Resources.CyberSecurityTreeViewModel_CreateItems_Max_number_of_days_between_password_change,
                    Condition = string.Format(Resources.General_ValueOrLess_Message_Format, 90),
                    Category = serverSecurityPolicy
                },
                new CyberSecurityItem((CyberSecurityId)2206, CyberSecurityLevel.STIGCat1)
                {
                    Property = Resources.CyberSecurityTreeViewModel_CreateItems_Max_number_of_days_between_password_change,
                    Condition = string.Format(Resources.General_ValueOrLess_Message_Format, 30),
                    Category = serverSecurityPolicy
                },

                new CyberSecurityItem((CyberSecurityId)2207, CyberSecurityLevel.STIGCat2)
                {
                    Property = Resources.CyberSecurityTreeViewModel_CreateItems_Max_number_of_simultaneous_connections,
                    Condition = "1",
                    Category = serverSecurityPolicy
                },
                new CyberSecurityItem((CyberSecurityId)2207, CyberSecurityLevel.STIGCat1)
                {
                    Property = Resources.CyberSecurityTreeViewModel_CreateItems_Max_number_of_simultaneous_connections,
                    Condition = "1",
                    Category = serverSecurityPolicy
                },

                new CyberSecurityItem((CyberSecurityId)2208, CyberSecurityLevel.STIGCat2)
                {
                    Property = Resources.CyberSecurityTreeViewModel_CreateItems_Max_unsuccessful_login_attempts,
                    Condition = string.Format(Resources.General_ValueOrLess_Message_Format, 5),
                    Category = serverSecurityPolicy
                },
                new CyberSecurityItem((CyberSecurityId)2208, CyberSecurityLevel.STIGCat1)
                {
                    Property = Resources.CyberSecurityTreeViewModel_CreateItems_Max_unsuccessful_login_attempts,
                    Condition = string.Format(Resources.General_ValueOrLess_Message_Format, 3),
                    Category = serverSecurityPolicy
                },

                new CyberSecurityItem((CyberSecurityId)2209, CyberSecurityLevel.STIGCat1)
                {
                    Property = Resources.CyberSecurityTreeViewModel_ServerSecurityPolicyDisconnectIfDisabled,
                    Condition = Resources.EnabledDisabledFormatter_Format_enabled,
                    Category = serverSecurityPolicy
                },
                new CyberSecurityItem((CyberSecurityId)2210, CyberSecurityLevel.STIGCat1)
                {
                    Property = Resources.CyberSecurityTreeViewModel_ServerSecurityPolicyDisconnectIfPasswordChanged,
                    Condition = Resources.EnabledDisabledFormatter_Format_enabled,
                    Category = serverSecurityPolicy
                },
                new CyberSecurityItem((CyberSecurityId)2211, CyberSecurityLevel.STIGCat1)
                {
                    Property = Resources.CyberSecurityTreeViewModel_ServerSecurityPolicyDisconnectIfExpired,
                    Condition = Resources.EnabledDisabledFormatter_Format_enabled,
                    Category = serverSecurityPolicy
                },
                new CyberSecurityItem((CyberSecurityId)2212, CyberSecurityLevel.STIGCat1)
                {
                    Property = Resources.CyberSecurityTreeViewModel_ServerSecurityPolicyDisconnectIfAuthTokenReset,
                    Condition = Resources.EnabledDisabledFormatter_Format_enabled,
                    Category = serverSecurityPolicy
                },

                /* Server Authentication Policy*/
                new CyberSecurityItem((CyberSecurityId)2300, CyberSecurityLevel.STIGCat1)
                {
                    Property = Resources.CyberSecurityTreeViewModel_CreateItems_EnableTwoFactorAuthentication,
                    Condition = Resources.EnabledDisabledFormatter_Format_enabled,
                    Category = serverAuthPolicy
                },

                /* Server Audit Policy */
                new CyberSecurityItem((CyberSecurityId)2400, CyberSecurityLevel.STIGCat2)
                {
                    Property = Resources.CyberSecurityTreeViewModel_CreateItems_Server_security,
                    Condition = Resources.CyberSecurityTreeViewModel_CreateItems_all_enabled,
                    Category = serverAuditPolicy
                },
                new CyberSecurityItem((CyberSecurityId)2400, CyberSecurityLevel.STIGCat1)
                {
                    Property = Resources.CyberSecurityTreeViewModel_CreateItems_Server_security,
                    Condition = Resources.CyberSecurityTreeViewModel_CreateItems_all_enabled,
                    Category = serverAuditPolicy
                },
                /* Server Video Sharing Service */
                new CyberSecurityItem((CyberSecurityId)2500, CyberSecurityLevel.STIGCat2)
                {
                    Property = VideoSharingServiceConfigurationView.GetRequireCodeCaption,
                    Condition = Resources.EnabledDisabledFormatter_Format_enabled,
                    Category = serverVideo
                },
                new CyberSecurityItem((CyberSecurityId)2500, CyberSecurityLevel.STIGCat1)
                {
                    Property = VideoSharingServiceConfigurationView.GetRequireCodeCaption,
                    Condition = Resources.EnabledDisabledFormatter_Format_enabled,
                    Category = serverVideo
                },
                /* Users */
                new CyberSecurityItem((CyberSecurityId)3000, CyberSecurityLevel.STIGCat2)
                {
                    Property = Resources.CyberSecurityTreeViewModel_CreateItems_Password,
                    Condition = Resources.CyberSecurityTreeViewModel_CreateItems_Apply_check_for_password_complexity,
                    Category = userDetails
                },
                new CyberSecurityItem((CyberSecurityId)3000, CyberSecurityLevel.STIGCat1)
                {
                    Property = Resources.CyberSecurityTreeViewModel_CreateItems_Password,
                    Condition = Resources.CyberSecurityTreeViewModel_CreateItems_Apply_check_for_password_complexity,
                    Category = userDetails
                },

                new CyberSecurityItem((CyberSecurityId)3001, CyberSecurityLevel.STIGCat1)
                {
                    Property = Resources.CyberSecurityTreeViewModel_CreateItems_Password_never_expires,
                    Condition = Resources.EnabledDisabledFormatter_Format_disabled,
                    Category = userDetails
                },

                new CyberSecurityItem((CyberSecurityId)3002, CyberSecurityLevel.STIGCat2)
                {
                    Property = Resources.CyberSecurityTreeViewModel_CreateItems_Never_lock_account_on_bad_password,
                    Condition = Resources.EnabledDisabledFormatter_Format_disabled,
                    Category = userDetails
                },
                new CyberSecurityItem((CyberSecurityId)3002, CyberSecurityLevel.STIGCat1)
                {
                    Property = Resources.CyberSecurityTreeViewModel_CreateItems_Never_lock_account_on_bad_password,
                    Condition = Resources.EnabledDisabledFormatter_Format_disabled,
                    Category = userDetails
                },

                /* Mobile Devices */
                new CyberSecurityItem((CyberSecurityId)4000, CyberSecurityLevel.STIGCat2)
                {
                    Property = Resources.CyberSecurityTreeViewModel_CreateItems_Password,
                    Condition = Resources.CyberSecurityTreeViewModel_CreateItems_Apply_check_for_password_complexity,
                    Category = deviceDetails
                },
                new CyberSecurityItem((CyberSecurityId)4000, CyberSecurityLevel.STIGCat1)
                {
                    Property = Resources.CyberSecurityTreeViewModel_CreateItems_Password,
                    Condition = Resources.CyberSecurityTreeViewModel_CreateItems_Apply_check_for_password_complexity,
                    Category = deviceDetails
                },
            };
        }

        /// <summary>
        /// Builds the report from the currently bound list, so it always covers the current level
        /// only.
        /// </summary>
        private void ExecuteShowReportCommand()
        {
            // Category nodes have no Item and are dropped here. Only leaf checks marked IsSelected
            // reach the report.
            var model = new CyberSecurityReportDetailDialogViewModel(new CyberSecurityReportDetailViewModel(CyberSecurityItems.Where(x => x.IsSelected && x.Item != null)));

            // The dialog is shown with a null second argument to ShowDialogView.
            DialogUtils.ShowDialogView(new CyberSecurityReportDetailView { ViewModel = model }, null);
        }

        /// <summary>
        /// Rebuilds Summary from the current level's tree items and stores the active count that
        /// enables the report command. It ends with Update in every path, including the early
        /// return.
        /// </summary>
        private void Recalculate()
        {
            // Before problem counts are populated, a zero count would look like "no issues", so a
            // calculating message is shown instead.
            if (!_populated)
            {
                Summary = Resources.CyberSecurityViewModel_Calculating_issues;
                Update();
                return;
            }

            // Active counts cover selected items and inactive counts cover unselected ones, so
            // every item's ProblemCount goes into exactly one of the two.
            var activeIssueCount = 0;
            var inactiveIssueCount = 0;

            // If the level has no list, both counts stay zero and the summary falls through to the
            // no-issues text.
            if (_items.GetValueOrDefault(CyberSecurityLevel) is { } items)
            {
                // Sums over all tree items of the level, category nodes included, split by each
                // item's IsSelected.
                activeIssueCount = items.Where(x => x.IsSelected).Sum(x => x.ProblemCount);
                inactiveIssueCount = items.Where(x => !x.IsSelected).Sum(x => x.ProblemCount);
            }

            // If there are 3 active and 0 inactive problems, only the orange active line is
            // produced; with both non-zero, the two lines are joined with a newline.
            if (activeIssueCount > 0 || inactiveIssueCount > 0)
            {
                var summaries = new List<string>();

                if (activeIssueCount > 0)
                {
                    // The text is wrapped with DxHtmlTools.Color, so Summary carries color markup
                    // rather than plain text.
                    summaries.Add(DxHtmlTools.Color(string.Format(Resources.CyberSecurityViewModel_Active_issues_format, activeIssueCount), System.Drawing.Color.DarkOrange));
                }

                if (inactiveIssueCount > 0)
                {
                    // Problems on unselected checks are shown in the disabled text color.
                    summaries.Add(DxHtmlTools.Color(string.Format(Resources.CyberSecurityViewModel_Inactive_issues_format, inactiveIssueCount), Garvanex.Controls.UiGlobals.DisabledTextColor));
                }

                // Lines are joined with Environment.NewLine, so the active line always comes
                // before the inactive one.
                Summary = string.Join(Environment.NewLine, summaries);
            }
            else
            {
                // Reached only when both sums are zero, since ProblemCount totals are compared
                // with > 0.
                Summary = Resources.CyberSecurityViewModel_No_issues;
            }

            // Stored before Update so that anything refreshed by Update sees the new count,
            // including the report command's can-execute check.
            _activeProblemCount = activeIssueCount;
            Update();
        }

        /// <summary>
        /// Selects every leaf check of the given level and drops any earlier selection. _items
        /// holds a list for every defined level, so the indexer finds an entry for any defined
        /// value.
        /// </summary>
        private void SelectAllItems(CyberSecurityLevel level)
        {
            // Clearing first keeps ids from the previous level out of the set.
            _selectedCyberSecurityIds.Clear();

            foreach (var item in _items[level])
            {
                // Category nodes have a null Item and are skipped, so only check ids go into the
                // set.
                if (item.Item is { } cybersecurityItem)
                {
                    _selectedCyberSecurityIds.Add(cybersecurityItem.CyberSecurityId);
                }
            }
        }

        /// <summary>
        /// Validates each cached user one at a time and maps the cache key to that user's warnings.
        /// </summary>
        private async Task<Dictionary<int, CyberSecurityWarning[]>> CalculateUserCyberSecurity(Csc.Data.Session session, CyberSecuritySettings cyberSecuritySettings, CancellationToken cancellationToken = default(CancellationToken))
        {
            var dic = new Dictionary<int, CyberSecurityWarning[]>();
            // Reads users from the session's data reader cache using the default DatabaseType.
            var users = session.DataReader.GetCache<CentralServer.User>(default(DatabaseType));
            foreach (KeyValuePair<int, CentralServer.User> userKvp in users)
            {
                // Checked before each user, so cancelling stops the loop with
                // OperationCanceledException and no partial dictionary is returned.
                cancellationToken.ThrowIfCancellationRequested();
                var validator = new UserCyberSecurityValidator(userKvp.Value);
                var warnings = await validator.Validate(cyberSecuritySettings);
                // Add throws if the same key comes up twice, so each cache key can appear only
                // once.
                dic.Add(userKvp.Key, warnings);
            }
            return dic;
        }

        /// <summary>
        /// Validates every cached server against its connection, storage directories and, for the
        /// central server only, the policies. Warnings are keyed by server id.
        /// </summary>
        private async Task<Dictionary<int, CyberSecurityWarning[]>> CalculateServerCyberSecurity(Csc.Data.Session session, CyberSecuritySettings cyberSecuritySettings, ObjectResult response, CancellationToken cancellationToken = default(CancellationToken))
        {
            var dic = new Dictionary<int, CyberSecurityWarning[]>();
            var servers = session.DataReader.GetCache<CentralServer.Server>(default(DatabaseType));
            // The policies cache is read once and reused for every server in the loop.
            var policies = session.DataReader.GetCache<Policies>(default(DatabaseType));
            foreach (KeyValuePair<int, CentralServer.Server> serverKvp in servers)
            {
                cancellationToken.ThrowIfCancellationRequested();
                var server = serverKvp.Value;
                // Only a server for which IsCentral() is true gets a policies object: the value of
                // the first entry in the policies cache. Every other server is validated with null
                // policies.
                var serverPolicies = server.IsCentral() ? policies.FirstOrDefault().Value : null;
                // A server's connection is the first connection object in the response whose
                // ResourceId equals the server id; it is null when there is none.
                var connection = response.GetCsObjects<Connection>().FirstOrDefault(x => x.ResourceId == server.Id);
                // Every storage directory in the response whose ServerId matches is passed on. The
                // list can be empty.
                var storageDirectories = response.GetCsObjects<StorageDirectory>().Where(x => x.ServerId == server.Id).ToList();
                var validator = new ServerCyberSecurityValidator(server, connection, serverPolicies, storageDirectories);
                // Uses the indexer rather than Add, so a second server with the same Id replaces
                // the earlier entry instead of throwing.
                dic[server.Id] = await validator.Validate(cyberSecuritySettings);
            }
            return dic;
        }

        /// <summary>
        /// Runs the automated backup validator on the given configuration and server folders and
        /// returns its warnings directly.
        /// </summary>
        private async Task<CyberSecurityWarning[]> CalculateAutoBackupCyberSecurity(Csc.Data.Session session, CyberSecuritySettings cyberSecuritySettings, AutoBackupConfigurationData config, Dictionary<ServerFolder, string> serverFolders, CancellationToken cancellationToken = default(CancellationToken))
        {
            // The validator only gets the configuration and folder map; the settings are passed in
            // when Validate is called.
            var validator = new AutomatedBackupCyberSecurityValidator(config, serverFolders);
            return await validator.Validate(cyberSecuritySettings);
        }
    }
}
