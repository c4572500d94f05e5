/*
 * Mirrors two binding lists of view models, groups and items, into a DevExpress NavBarControl and
 * tracks one selected item. Most list changes rebuild the whole bar through Rebuild, but a change
 * to one built item's properties is applied to its existing NavBarItem in place. _items maps each
 * item model to the NavBarItem built for it, for use by SelectLink and the in-place update. The
 * selection changes through link clicks, SelectedItem, Value, SelectFist, and rebuilds that drop
 * the selected model. Each change raises PropertyChanged for SelectedItem and Value, then the two
 * plain events.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using DevExpress.XtraNavBar;

namespace Garvanex.Controls.NavBar
{
    /// <summary>
    /// Fills a navigation bar from <see cref="NavigationGroups"/> and <see cref="NavigationItems"/>
    /// and keeps it current when they (or their properties) change. Clicking an item selects it:
    /// <see cref="SelectedItem"/> and its <see cref="Value"/> follow, and setting
    /// <see cref="Value"/> selects the item of that value. Between <see cref="SuspendBind"/> and
    /// <see cref="ResumeBind"/> the bar is not rebuilt.
    /// </summary>
    public class CscNavBarManager : INotifyPropertyChanged
    {
        private readonly NavBarControl _navBar;
        /// <summary>
        /// Filled by Rebuild and emptied by Clear.
        /// </summary>
        private readonly Dictionary<NavBarItemViewModel, NavBarItem> _items = new Dictionary<NavBarItemViewModel, NavBarItem>();
        /// <summary>
        /// Nesting depth of SuspendBind; Rebuild returns at once while it is above zero.
        /// </summary>
        private int _suspendCount;
        private NavBarItemViewModel _selectedItem;
        private bool _showGroupsInFooter;

        public CscNavBarManager(NavBarControl navBar)
        {
            _navBar = navBar ?? throw new ArgumentNullException(nameof(navBar));
            // The properties have no setter, so callers fill these instances, whose ListChanged
            // handlers are wired here.
            NavigationGroups = new BindingList<NavBarGroupViewModel>();
            NavigationItems = new BindingList<NavBarItemViewModel>();
            NavigationGroups.ListChanged += (s, e) => Rebuild();
            NavigationItems.ListChanged += NavigationItems_ListChanged;
            // A single LinkClicked handler covers clicks on every link of the bar.
            _navBar.LinkClicked += NavBar_LinkClicked;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public event EventHandler SelectedItemChanged;

        /// <summary>
        /// Raised with <see cref="SelectedItemChanged"/>, for bindings that follow <see cref="Value"/>.
        /// </summary>
        public event EventHandler ValueChanged;

        public BindingList<NavBarGroupViewModel> NavigationGroups { get; }

        public BindingList<NavBarItemViewModel> NavigationItems { get; }

        public bool ShowGroupsInFooter
        {
            get { return _showGroupsInFooter; }
            set { _showGroupsInFooter = value; Rebuild(); }
        }

        public NavBarItemViewModel SelectedItem
        {
            get { return _selectedItem; }
            set
            {
                // Re-selecting the current item raises nothing.
                if (_selectedItem == value)
                    return;
                _selectedItem = value;
                // The link is selected on the bar before any notification goes out.
                SelectLink();
                OnPropertyChanged();
                OnPropertyChanged(nameof(Value));
                SelectedItemChanged?.Invoke(this, EventArgs.Empty);
                ValueChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// The value of the selected item; setting it selects the first item of that value.
        /// </summary>
        public object Value
        {
            get { return _selectedItem?.Value; }
            // Matching uses object.Equals, so boxed numbers compare by value: 5 finds an item
            // whose Value is 5. A value no item has selects null, the same as setting null.
            set { SelectedItem = value == null ? null : NavigationItems.FirstOrDefault(x => Equals(x.Value, value)); }
        }

        /// <summary>
        /// Selects the first visible, enabled item.
        /// </summary>
        public void SelectFist()
        {
            // Hidden or disabled items are skipped, and with none left SelectedItem becomes null.
            SelectedItem = NavigationItems.FirstOrDefault(x => x.IsVisible && x.IsEnabled);
        }

        public void SuspendBind()
        {
            _suspendCount++;
        }

        /// <summary>
        /// Ends a <see cref="SuspendBind"/>; the bar is rebuilt unless <paramref name="rebuild"/> is false.
        /// </summary>
        public void ResumeBind(bool rebuild = true)
        {
            // Extra ResumeBind calls cannot drive the count below zero.
            if (_suspendCount > 0)
                _suspendCount--;
            // Rebuild still returns early while outer suspends remain, so only the outermost
            // ResumeBind rebuilds. With rebuild false, the bar is emptied only when nothing is
            // suspended and both lists are empty; otherwise it keeps what it shows.
            if (rebuild)
                Rebuild();
            else if (_suspendCount == 0 && NavigationItems.Count == 0 && NavigationGroups.Count == 0)
                Clear();
        }

        private void Rebuild()
        {
            if (_suspendCount > 0)
                return;
            // BeginUpdate and EndUpdate batch the redraw, and the finally block ensures EndUpdate
            // runs even if building throws.
            _navBar.BeginUpdate();
            try
            {
                // The bar is rebuilt from scratch each time, and Clear also empties _items.
                Clear();
                var groups = new Dictionary<NavBarGroupViewModel, NavBarGroup>();
                foreach (var groupModel in NavigationGroups)
                {
                    // Every group is created expanded and keyed by its model in a map used only
                    // during this pass.
                    var group = new NavBarGroup(groupModel.Text) { SmallImage = groupModel.Image, Tag = groupModel, Expanded = true };
                    _navBar.Groups.Add(group);
                    groups[groupModel] = group;
                }
                foreach (var itemModel in NavigationItems)
                {
                    var item = new NavBarItem(itemModel.Text) { SmallImage = itemModel.Image, Tag = itemModel, Enabled = itemModel.IsEnabled, Visible = itemModel.IsVisible };
                    _navBar.Items.Add(item);
                    _items[itemModel] = item;
                    NavBarGroup group;
                    // Items with no group, or whose group is not in NavigationGroups, go to the
                    // first group, and a captionless group is made if none exists. With zero
                    // groups, every item lands in that one captionless group.
                    if (itemModel.Group == null || !groups.TryGetValue(itemModel.Group, out group))
                    {
                        if (_navBar.Groups.Count == 0)
                            _navBar.Groups.Add(new NavBarGroup(string.Empty) { Expanded = true });
                        group = _navBar.Groups[0];
                    }
                    group.ItemLinks.Add(item);
                }
            }
            finally
            {
                _navBar.EndUpdate();
            }
            // Runs after EndUpdate, on the finished bar. A selected model no longer in
            // NavigationItems is cleared through the setter, which raises the change events;
            // otherwise its new link is selected again.
            if (_selectedItem != null && !NavigationItems.Contains(_selectedItem))
                SelectedItem = null;
            else
                SelectLink();
        }

        private void SelectLink()
        {
            NavBarItem item;
            // Only the item's first link is selected. A model with no NavBarItem built for it, for
            // example while binding is suspended, is ignored.
            if (_selectedItem != null && _items.TryGetValue(_selectedItem, out item) && item.Links.Count > 0)
                _navBar.SelectLink(item.Links[0]);
        }

        private void Clear()
        {
            // Links are removed from each group before the groups and items themselves are
            // cleared.
            foreach (NavBarGroup group in _navBar.Groups)
                group.ItemLinks.Clear();
            _navBar.Groups.Clear();
            _navBar.Items.Clear();
            _items.Clear();
        }

        private void NavigationItems_ListChanged(object sender, ListChangedEventArgs e)
        {
            // An ItemChanged for an index inside the list, whose item is already on the bar, is
            // patched in place without a rebuild. Adds, removes, resets and items not yet built
            // fall through to Rebuild. The item's Group is not re-read here.
            if (e.ListChangedType == ListChangedType.ItemChanged && e.NewIndex >= 0 && e.NewIndex < NavigationItems.Count)
            {
                var model = NavigationItems[e.NewIndex];
                NavBarItem item;
                if (_items.TryGetValue(model, out item))
                {
                    item.Caption = model.Text;
                    item.SmallImage = model.Image;
                    item.Enabled = model.IsEnabled;
                    item.Visible = model.IsVisible;
                    return;
                }
            }
            Rebuild();
        }

        private void NavBar_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            // Links without an item model in their Tag are ignored, as are clicks on disabled
            // items.
            var model = e.Link?.Item?.Tag as NavBarItemViewModel;
            if (model != null && model.IsEnabled)
                SelectedItem = model;
        }

        protected void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            // CallerMemberName supplies the caller's name, for example SelectedItem when called
            // from that property's setter.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
