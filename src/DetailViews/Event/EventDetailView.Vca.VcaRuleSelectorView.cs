/*
 * Grid selector that lists VcaRule rows by title with single selection, drawing disabled rules in
 * the disabled text color.
 */
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using Garvanex.Controls;
using Garvanex.Controls.Grids.Helpers;
using Garvanex.Shell.Views.Common;

namespace Garvanex.Shell.Views.DetailViews.Event
{
public class VcaRuleSelectorView : GridSelectorViewBase
    {
        public VcaRuleSelectorView()
        {
            GridViewBinder.AddColumn
            (
                binder => binder.NewTextColumn<VcaRule, string>
                (
                    Shell.Properties.Resources.TitleColumn_Caption,
                    200,
                    x => x.Title
                )
            );

            _gridView.SingleSelect();

            _gridView.RowStyle += View_RowStyle;
        }

        private void View_RowStyle(object sender, RowStyleEventArgs e)
        {
            // Row handles that do not hold a VcaRule give null and keep the default styling.
            VcaRule item = _gridView.GetRow(e.RowHandle) as VcaRule;

            if (item == null)
                return;

            if (!item.Enabled)
            {
                e.Appearance.ForeColor = UiGlobals.DisabledTextColor;
                // HighPriority makes this fore color take precedence over other appearances, such
                // as the selected-row appearance.
                e.HighPriority = true;
            }
        }
    }
}
