// Stand-in for DevExpress XtraNavBar NavBarGroup: a group of links in a nav bar; can be expanded.
using System.Windows.Forms;

namespace DevExpress.XtraNavBar
{
    public class NavBarGroup : NavElement
    {
        private bool _expanded;

        public NavBarGroup()
        {
            ItemLinks = new NavBarItemLinkCollection(this);
        }

        public NavBarGroup(string caption) : this()
        {
            Caption = caption;
        }

        public NavBarItemLinkCollection ItemLinks { get; }

        public NavBarControl NavBar { get; internal set; }

        public bool Expanded
        {
            get => _expanded;
            set { _expanded = value; NavBar?.UpdateLayout(); }
        }

        /// <summary>
        /// The container is only stored and is never placed in the bar, which shows only links,
        /// unlike DevExpress, which shows it as the group's content when the group uses a control
        /// container.
        /// </summary>
        public Control ControlContainer { get; set; }

        public int GroupClientHeight { get; set; }

        public NavBarItemLink SelectedLink { get; internal set; }

        public NavBarItemLink AddItem()
        {
            var item = new NavBarItem();
            NavBar?.Items.Add(item);
            return ItemLinks.Add(item);
        }
    }
}
