/*
 * Grid for layout templates, showing the base resource columns plus a matrix column and a viewport
 * count column.
 */
namespace Garvanex.Shell.Views.TableViews.Configuration.LayoutTemplates;

using Garvanex.Controls;
using Csc.Infrastructure.Annotations;
using Garvanex.Shell.Properties;
using DevExpress.XtraGrid;
using Garvanex.Controls.Grids.Helpers;

public class LayoutTemplatesTableView : TableView<LayoutTemplatesTableItem, LayoutTemplatesTableViewModel>
{
    #region Constructors

    public LayoutTemplatesTableView()
    {
        // Matrix sorts by its display text using the shared default string comparer, while the int
        // ViewPortCount column gets no custom comparer.
        this.GridViewBinder.AddResourceColumns<LayoutTemplatesTableItem>()
            .AddColumn(c => c.NewColumn<LayoutTemplatesTableItem, string>(Resources.LayoutTemplatesTableView_MatrixColumn_Caption, 100, x => x.Matrix).CompareWith(UiGlobals.Comparers.DefaultStringComparer, ColumnSortMode.DisplayText))
            .AddColumn(c => c.NewColumn<LayoutTemplatesTableItem, int>(Resources.LayoutTemplatesTableView_ViewPortCountColumn_Caption, 100, x => x.ViewPortCount));
    }
    #endregion
}
