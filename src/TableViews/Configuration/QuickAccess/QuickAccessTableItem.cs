/*
 * Wraps a server quick access item as a table row, passing it to the base row and also keeping it
 * typed for the quick access columns.
 */
namespace Garvanex.Shell.Views.TableViews.Configuration.QuickAccess
{
    public class QuickAccessTableItem : BaseCsObjectTableItem
    {
        public QuickAccessTableItem(CentralServer.QuickAccessItem quickAccessItem)
            : base(quickAccessItem)
        {
            QuickAccessItem = quickAccessItem;
        }

        /// <summary>
        /// Gets the quick access item.
        /// </summary>
        public CentralServer.QuickAccessItem QuickAccessItem { get; }
    }
}
