/*
 * Builds a checkable tree of audit event types for the bound view model and keeps the tree's check
 * marks in step with the view model's SelectedEvents list in both directions. On binding,
 * GetEventTypes and CreateNodes turn the event infos into a flat Id/ParentId item list, optionally
 * under one node per event class, and record each event type's leaf in _nodeMap. The handler then
 * subscribes to SelectedEvents and replays a reset so the initial selection is checked; unbinding
 * undoes both. Checking or unchecking a leaf adds or removes its event type. Sorting goes through
 * EventTypeComparer, and search text is split into words that FilterNode matches against each
 * node's text.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using CentralServer.Audit;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Grids.CustomTreeList;
using Csc.Data.AuditRecords;
using Csc.Infrastructure.Annotations;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Utililities;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace Garvanex.Shell.Views.DetailViews.Shared.Audit
{
    /// <summary>
    /// Audit events filter view
    /// </summary>
    public partial class AuditEventsFilterView : CscXtraView, ISearchable
    {
        #region Nested type: EventTypeComparer

        /// <summary>
        /// Orders event types by the rank of their group first, then by natural order of their
        /// display names, so events of one group stay together; it serves both the tree's custom
        /// sort and the OrderBy in CreateNodes.
        /// </summary>
        private class EventTypeComparer : IComparer<EventType>, System.Collections.IComparer
        {
            private readonly IDictionary<EventInfo.EventGroup, int> _groupIndexes;

            public EventTypeComparer()
            {
                // Groups are ranked by where they first appear when every known event is sorted by
                // display name: if the sorted names run Alpha (group B), Beta (group A), Gamma
                // (group B), then B gets 0 and A gets 1.
                IEnumerable<EventInfo.EventGroup> groups = AuditEventHelpers.EventInfoMap.Values
                    .OrderBy(x => x.EventType.FormatWith(Globals.Formatters.EnumDisplayNameFormatter))
                    .Select(x => x.Group)
                    .Distinct();

                int index = 0;
                // The captured counter increases once per distinct group as ToDictionary
                // enumerates, giving ranks 0, 1, 2 and so on; the table is fixed once the comparer
                // is built.
                _groupIndexes = groups.ToDictionary(x => x, x => index++);
            }

            #region Implementation of IComparer

            /// <summary>
            /// Non-generic entry point: the same reference compares equal and a null sorts before
            /// any value; any other object must be an EventType or the cast throws.
            /// </summary>
            public int Compare(object a, object b)
            {
                if (a == b)
                {
                    return 0;
                }
                if (a == null)
                {
                    return -1;
                }
                if (b == null)
                {
                    return 1;
                }
                return Compare((EventType) a, (EventType) b);
            }

            #endregion
            public int Compare(EventType a, EventType b)
            {
                if (a == b)
                {
                    return 0;
                }
                // Group rank decides first; the names below only break ties inside one group.
                int result = _groupIndexes[AuditEventHelpers.GetEventInfo(a).Group].CompareTo(_groupIndexes[AuditEventHelpers.GetEventInfo(b).Group]);
                if (result != 0)
                {
                    return result;
                }
                return Garvanex.Controls.UiGlobals.Comparers.NaturalStringComparer.Compare(a.FormatWith(Globals.Formatters.EnumDisplayNameFormatter), b.FormatWith(Globals.Formatters.EnumDisplayNameFormatter));
            }
        }

        #endregion

        /// <summary>
        /// One comparer per view, shared by CompareNodeValues and CreateNodes so both give the same
        /// order.
        /// </summary>
        private readonly EventTypeComparer _eventTypeComparer = new EventTypeComparer();
        /// <summary>
        /// Rebuilt on every binding; lets a reset of SelectedEvents find the leaf for an event type
        /// by its key id.
        /// </summary>
        private IDictionary<EventType, TreeListItem> _nodeMap;
        /// <summary>
        /// Last criteria applied, so a repeated search does no refiltering.
        /// </summary>
        private string _searchCriteria;
        /// <summary>
        /// Words parsed from _searchCriteria and read by FilterNode; null when the criteria is
        /// null.
        /// </summary>
        private string[] _searchWords;

        /// <summary>
        /// Initializes a new instance of the <see cref="AuditEventsFilterView"/> class.
        /// </summary>
        public AuditEventsFilterView()
        {
            InitializeComponent();

            _tree.NodeChanged += CscTreeList_NodeChanged;
            _tree.ShowCheckboxInHeader = true;
            _tree.AutoExpand = true;
            ViewModelBinding += FilterEventsPageView_ViewModelBinding;
            ViewModelUnbinding += FilterEventsPageView_ViewModelUnbinding;
            _tree.CompareNodeValues += _tree_CompareNodeValues;
            // Custom sort mode makes the tree ask _tree_CompareNodeValues for the order of rows in
            // this column.
            _text.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;
            _tree.OptionsBehavior.EnableFiltering = true;
            // With filtering enabled, every FilterNodes call runs _tree_FilterNode for each node,
            // which is how search and resyncs take effect.
            _tree.FilterNode += _tree_FilterNode;
            _header.SearchControl.SearchTextChanged += SearchControl_SearchTextChanged;
            _tree.AutoRestoreNodesState = AutoRestoreNodesState.ExpandedNodes | AutoRestoreNodesState.SelectedNode | AutoRestoreNodesState.FocusedRow;
        }

        /// <summary>
        /// Header control
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Garvanex.Controls.UserControls.CscViewHeaderControl Header
        {
            get { return _header; }
        }

        /// <summary>
        /// View model
        /// </summary>
        private IEventFilterViewModel EventFilterViewModel
        {
            // Throws if the bound view model does not implement IEventFilterViewModel.
            get { return (IEventFilterViewModel) ViewModel; }
        }

        /// <summary>
        /// Search
        /// </summary>
        public void Search(string criteria)
        {
            // Filters first, then shows the criteria in the search box; if setting the text raises
            // SearchTextChanged, SearchInternal sees the same criteria and returns early.
            SearchInternal(criteria);
            _header.SearchControl.Text = criteria;
        }

        private void _clear_Click(object sender, EventArgs e)
        {
            // Unchecking every node also clears the matching event types from SelectedEvents
            // through CscTreeList_NodeChanged.
            foreach (TreeListNode node in _tree.GetNodeList())
            {

                node.CheckState = CheckState.Unchecked;
            }
        }

        private void _selectAll_Click(object sender, EventArgs e)
        {
            foreach (TreeListNode node in _tree.GetNodeList())
            {
                node.CheckState = CheckState.Checked;
            }
        }

        private void _tree_CompareNodeValues(object sender, CompareNodeValuesEventArgs e)
        {
            // Records are the TreeListItem objects placed in the tree's data source.
            TreeListItem item1 = (TreeListItem) e.Node1.TreeList.GetDataRecordByNode(e.Node1);
            TreeListItem item2 = (TreeListItem) e.Node2.TreeList.GetDataRecordByNode(e.Node2);

            // Two event leaves use the group-aware comparer; grouping nodes, or a mix of a
            // grouping node and a leaf, fall back to natural order of their text.
            if (item1.DataObject is EventType && item2.DataObject is EventType)
            {
                e.Result = _eventTypeComparer.Compare((EventType) item1.DataObject, (EventType) item2.DataObject);
            }
            else
            {
                e.Result = Garvanex.Controls.UiGlobals.Comparers.NaturalStringComparer.Compare(item1.Text, item2.Text);
            }
        }

        private void _tree_FilterNode(object sender, FilterNodeEventArgs e)
        {
            string displayText = e.Node.GetDisplayText(_text.FieldName);
            // The node's display text is tested against all parsed search words.
            bool isVisible = SearchHelpers.GetIsVisibleAll(new List<string> {displayText}, _searchWords);

            e.Node.Visible = isVisible;
            if (!e.Node.Visible)
            {
                // Only hidden nodes are marked handled; for visible ones the tree's own filter
                // processing still runs.
                e.Handled = true;
            }
        }

        /// <summary>
        /// Returns a flat list whose items link by Id and ParentId: one node per distinct Category
        /// under root, one per distinct Category/Subcategory pair under its category, and one leaf
        /// per event. Ids come from the shared nextId so they stay unique across calls. For
        /// example, starting at 0 with event A (X, S) and event B (X, no subcategory): X gets 0, S
        /// gets 1 under 0, A gets 2 under 1, B gets 3 under 0, and nextId ends at 4.
        /// </summary>
        private IList<TreeListItem> CreateNodes(IEnumerable<EventInfo> eventInfos, ITreeListItem root, ref int nextId, IDictionary<EventType, TreeListItem> nodeMap)
        {
            // Keys are (Category, null) for a category, (Category, Subcategory) for a subcategory
            // and (null, null) for uncategorized events; Tuple compares by value, so repeats find
            // the existing node.
            Dictionary<Tuple<string, string>, TreeListItem> nodes = new Dictionary<Tuple<string, string>, TreeListItem>();
            List<TreeListItem> rootNodes = new List<TreeListItem>();

            // A null root makes the top grouping nodes top-level rows.
            object rootId = root != null ? root.Id : null;

            foreach (EventInfo eventInfo in eventInfos)
            {
                TreeListItem categoryNode;
                Tuple<string, string> categoryNodeKey;
                object parentId;

                if (eventInfo.Category != null)
                {
                    categoryNodeKey = new Tuple<string, string>(eventInfo.Category, null);
                    if (!nodes.TryGetValue(categoryNodeKey, out categoryNode))
                    {
                        categoryNode = new TreeListItem(nextId++.ToString())
                        {
                            Text = eventInfo.Category,
                            ParentId = rootId
                        };
                        rootNodes.Add(categoryNode);
                        nodes.Add(categoryNodeKey, categoryNode);
                    }
                    // Remembered so a new subcategory node hangs under this category; if the event
                    // has no subcategory, its leaf goes straight under the category.
                    parentId = categoryNode.Id;

                    if (eventInfo.Subcategory != null)
                    {
                        categoryNodeKey = new Tuple<string, string>(eventInfo.Category, eventInfo.Subcategory);
                        if (!nodes.TryGetValue(categoryNodeKey, out categoryNode))
                        {
                            categoryNode = new TreeListItem(nextId++.ToString())
                            {
                                Text = eventInfo.Subcategory,
                                ParentId = parentId
                            };
                            rootNodes.Add(categoryNode);
                            nodes.Add(categoryNodeKey, categoryNode);
                        }
                    }
                }
                else
                {
                    // Support uncatorized events
                    Tuple<string, string> uncatorizedKey = new Tuple<string, string>(null, null);
                    // Uncategorized events share one grouping node with null text, which sorts
                    // ahead of named nodes in the OrderBy below.
                    if (!nodes.TryGetValue(uncatorizedKey, out categoryNode))
                    {
                        categoryNode = new TreeListItem(nextId++.ToString())
                        {
                            Text = null,
                            ParentId = rootId
                        };
                        rootNodes.Add(categoryNode);
                        nodes.Add(uncatorizedKey, categoryNode);
                    }
                }

                TreeListItem eventNode = new TreeListItem(nextId++.ToString())
                {
                    Text = eventInfo.EventType.FormatWith(Globals.Formatters.EnumDisplayNameFormatter),
                    ParentId = categoryNode.Id,
                    DataObject = eventInfo.EventType
                };
                rootNodes.Add(eventNode);

                // Dictionary.Add throws if an event type already has a node, from this call or an
                // earlier call with the same map.
                nodeMap.Add(eventInfo.EventType, eventNode);
            }


            List<TreeListItem> result = new List<TreeListItem>();
            // Grouping nodes (no DataObject) come first by text, then leaves in comparer order.
            result.AddRange(rootNodes.Where(x => x.DataObject == null).OrderBy(x => x.Text));
            result.AddRange(rootNodes.Where(x => x.DataObject != null).OrderBy(x => (EventType) x.DataObject, _eventTypeComparer));

            return result;
        }

        private void CscTreeList_NodeChanged(object sender, NodeChangedEventArgs e)
        {
            // Checks made while unbound, such as the tree applying states during setup, must not
            // reach a view model.
            if (!IsBound)
            {
                return;
            }

            if (!e.ChangeType.HasFlag(NodeChangeTypeEnum.CheckedState))
            {
                return;
            }

            // Indeterminate states, as on a grouping node with mixed children, map to no selection
            // change.
            if (e.Node.CheckState != CheckState.Checked && e.Node.CheckState != CheckState.Unchecked)
            {
                return;
            }

            TreeListItem sourceNode = _tree.GetDataRecordByNode(e.Node) as TreeListItem;
            if (sourceNode == null)
            {
                return;
            }

            // Grouping nodes carry no event type and change nothing in the selection.
            if (sourceNode.DataObject == null)
            {
                return;
            }

            // A DataObject that is not an EventType would give the enum's default value here.
            EventType et = (sourceNode.DataObject as EventType?).GetValueOrDefault();

            if (e.Node.CheckState == CheckState.Checked)
            {
                // Contains checks keep SelectedEvents free of duplicates and avoid list changes
                // that alter nothing.
                if (!EventFilterViewModel.SelectedEvents.Contains(et))
                {
                    EventFilterViewModel.SelectedEvents.Add(et);
                }
            }
            else if (e.Node.CheckState == CheckState.Unchecked)
            {
                if (EventFilterViewModel.SelectedEvents.Contains(et))
                {
                    EventFilterViewModel.SelectedEvents.Remove(et);
                }
            }
        }

        private void Events_ListChanged(object sender, ListChangedEventArgs e)
        {
            // Only a reset resyncs the tree; single adds and removes, which this view makes itself
            // from node changes, are ignored, so there is no feedback loop.
            if (e.ListChangedType != ListChangedType.Reset)
            {
                return;
            }

            // Snapshot first: unchecking nodes below can remove event types from SelectedEvents
            // through CscTreeList_NodeChanged, so reading the list afterwards could lose them.
            HashSet<EventType> events = new HashSet<EventType>(EventFilterViewModel.SelectedEvents);
            // Uncheck all nodes
            foreach (TreeListNode node in _tree.GetNodeList())
            {
                node.CheckState = CheckState.Unchecked;
            }

            // Check selected events
            foreach (EventType userEvent in events)
            {
                // Selected events left out of the tree at binding are skipped.
                if (!_nodeMap.ContainsKey(userEvent))
                {
                    continue;
                }
                object nodeId = _nodeMap[userEvent].Id;
                TreeListNode node = _tree.FindNodeByKeyID(nodeId);
                // Uses the tree's recursive setting so parent nodes show the right checked or
                // mixed state.
                _tree.SetNodeCheckState(node, CheckState.Checked, _tree.OptionsBehavior.AllowRecursiveNodeChecking);
            }
            _tree.FilterNodes();
        }

        /// <summary>
        /// With ShowClasses off, events of all classes share one category tree; with it on, each
        /// class gets a top node, except Unspecified, whose events go at top level. Only event
        /// types listed in Events are shown.
        /// </summary>
        private void FilterEventsPageView_ViewModelBinding(object sender, EventArgs e)
        {
            int nextId = 0;
            List<TreeListItem> itemsSource = new List<TreeListItem>();
            _nodeMap = new Dictionary<EventType, TreeListItem>();

            HashSet<EventType> eventTypes = new HashSet<EventType>(EventFilterViewModel.Events);

            if (!EventFilterViewModel.ShowClasses)
            {
                IEnumerable<EventInfo> et = GetEventTypes(EventFilterViewModel.Classes);
                EventInfo[] items = et.Where(x => eventTypes.Contains(x.EventType)).ToArray();

                itemsSource.AddRange(CreateNodes(items, null, ref nextId, _nodeMap));
            }
            else
            {
                foreach (EventClass eventClass in EventFilterViewModel.Classes)
                {
                    TreeListItem classNode = null;

                    if (eventClass != EventClass.Unspecified)
                    {
                        // The class node has no ParentId, so it is a top-level row and the parent
                        // of its categories.
                        int id = nextId++;
                        classNode = new TreeListItem(id.ToString())
                        {
                            Text = GetClassDescription(eventClass)
                        };
                    }

                    IEnumerable<EventInfo> et = GetEventTypes(new List<EventClass> {eventClass});
                    EventInfo[] eventInfos = et.Where(x => eventTypes.Contains(x.EventType)).ToArray();
                    IList<TreeListItem> nodes = CreateNodes(eventInfos, classNode, ref nextId, _nodeMap);

                    // A class with no shown events adds nothing, not even its class node.
                    if (nodes.Count > 0)
                    {
                        if (classNode != null)
                        {
                            itemsSource.Add(classNode);
                        }

                        itemsSource.AddRange(nodes);
                    }
                }
            }

            // The data source must be set before the replayed reset, since that looks nodes up by
            // key id.
            _tree.DataSource = itemsSource;

            EventFilterViewModel.SelectedEvents.ListChanged += Events_ListChanged;
            // Replays a reset so the current selection is checked right after binding.
            Events_ListChanged(EventFilterViewModel.SelectedEvents, new ListChangedEventArgs(ListChangedType.Reset, -1));

            _tree.FilterNodes();
        }

        private void FilterEventsPageView_ViewModelUnbinding(object sender, EventArgs e)
        {
            _tree.DataSource = null;
            // Unsubscribing stops later list resets from touching a tree with no data.
            EventFilterViewModel.SelectedEvents.ListChanged -= Events_ListChanged;
        }

        private string GetClassDescription(EventClass eventClass)
        {
            // Three classes have their own resource texts; any other is shown by its enum display
            // name.
            switch (eventClass)
            {
                case EventClass.Unspecified:
                    return Garvanex.Shell.Properties.Resources.AuditEventsFilterView_GetClassDescription_Uncategorized_events;
                case EventClass.ServerEvents:
                    return Garvanex.Shell.Properties.Resources.AuditEventsFilterView_GetClassDescription_Server_events;
                case EventClass.UserEvents:
                    return Garvanex.Shell.Properties.Resources.AuditEventsFilterView_GetClassDescription_User_events;
                default:
                    return eventClass.FormatWith(Garvanex.Controls.UiGlobals.FormaterCollection.EnumDisplayNameFormatter);
            }
        }

        /// <summary>
        /// Lazy iterator over all known event infos in the map's order, keeping those of the given
        /// classes and always skipping EventType.Unspecified.
        /// </summary>
        private IEnumerable<EventInfo> GetEventTypes(ICollection<EventClass> eventClasses)
        {
            foreach (EventInfo eventInfo in AuditEventHelpers.EventInfoMap.Values)
            {
                if (eventInfo.EventType == EventType.Unspecified)
                {
                    continue;
                }
                if (eventClasses.Contains(eventInfo.EventClass))
                {
                    yield return eventInfo;
                }
            }
        }

        private void SearchControl_SearchTextChanged(object sender, SearchTextChangedEventArgs e)
        {
            SearchInternal(e.SearchString);
        }

        private void SearchInternal([CanBeNull] string criteria)
        {
            // Unchanged criteria, including null after null, do not refilter.
            if (_searchCriteria == criteria)
            {
                return;
            }

            _searchCriteria = criteria;
            // Null criteria clears the words before the tree is filtered again.
            _searchWords = criteria != null ? SearchHelpers.ParseSearchText(criteria) : null;
            _tree.FilterNodes();
        }
    }
}
