using Garvanex.Controls.NavBar;

namespace Csc.Infrastructure.Bindings
{
    public abstract partial class PageViewModel
    {
        /// <summary>
        /// The navigation item that selects the page; its Value tells the pages apart.
        /// </summary>
        [NotifyPropertyChanged(false)]
        public NavBarItemViewModel NavBarItem { get; set; }
    }
}
