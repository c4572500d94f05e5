/*
 * Defines the grid columns for quick access rows: an icon, the resource name, the numeric id and
 * the quick access id. All are read from the wrapped item and set up through the fluent column
 * binder in the constructor.
 */
using Garvanex.Controls.Grids.Helpers;

namespace Garvanex.Shell.Views.TableViews.Configuration.QuickAccess
{
    public class QuickAccessTableView : TableView<QuickAccessTableItem, QuickAccessTableViewModel>
    {
        public QuickAccessTableView()
        {
            // The icon and resource columns both bind ResourceId. One formatter draws it as an
            // HTML image and the other as the display name, which is sorted with a string
            // comparer. The id column is allowed only when ShowIds is set at the moment the view
            // is constructed.
            GridViewBinder.AddColumn(c => c.NewColumn<QuickAccessTableItem, int>(GridColumnType.ObjectType, Properties.Resources.IconColumn_Caption, 30, x => x.QuickAccessItem.ResourceId)
                                           .HideCaption().FormatWith(Globals.Formatters.ResourceHtmlImageTypeFormatter).AllowHtmlDraw()
                                           .SetFixedWidth()
                                           .Search(false).Do(x => x.GridColumn.FieldNameSortGroup = "ObjectType").Do(x => x.GridColumn.OptionsColumn.AllowMove = false))
                            .AddColumn(c => c.NewTextColumn<QuickAccessTableItem, int>(Properties.Resources.ResourceColumn_Caption, 200, x => x.QuickAccessItem.ResourceId).FormatWith(Globals.Formatters.ResourceDisplayNameFormatter)
                                             .CompareWith(Garvanex.Controls.UiGlobals.Comparers.DefaultStringComparer).Do(x => x.GridColumn.OptionsColumn.AllowMove = false))
                            .AddColumn(c => c.NewColumn<BaseCsObjectTableItem, int>(Properties.Resources.IdColumn_Caption, 75, x => x.Id)
                                             .FormatWith(Globals.Formatters.IdFormatter).SetAllowed(Garvanex.Shell.Properties.Settings.Default.ShowIds).Do(x => x.GridColumn.OptionsColumn.AllowMove = false))
                            .AddColumn(c => c.NewTextColumn<QuickAccessTableItem, string>(Properties.Resources.QuickAccessIdColumn_Caption, 200, x => x.QuickAccessItem.QuickAccessId).FormatAsText());
        }
    }
}
