/*
 * Shows recording profiles in a read-only grid where one row can be selected at a time. The
 * columns are declared through GridViewBinder: a filler column, a fixed-width image column drawn
 * as HTML from the 16-pixel image store, a title column, and an id column whose visibility follows
 * Settings.Default.ShowIds. Key input that reaches this view through IInputEventPerformer is
 * passed on to the grid. A RowCellStyle handler tints the image cell with the row's colour.
 */
using System;
using System.Drawing;
using Garvanex.Controls;
using Garvanex.Controls.Grids.Helpers;
using Csc.Infrastructure.Bindings;
using Garvanex.Shell.Properties;
using Csc.Views.Grids;
using Csc.Data;

namespace Garvanex.Shell.Views.DetailViews.RecordingSchedule
{
    public partial class RecordingProfilesGridView : TableView, IInputEventPerformer
    {
        public RecordingProfilesGridView()
        {
            InitializeComponent();

            this.ViewModelType = typeof(RecordingProfilesGridViewModel);

            // Auto width stays off while the columns are added with their pixel widths, and is
            // switched back on once they are bound.
            this._gridView.ColumnAutoWidth(false);

            this.GridViewBinder
                .AddColumn(x => x.NewFillerColumn(50, "_dummy"))
                .AddColumn(c => c.NewColumn<RecordingProfilesGridItem, ImageType>(columnType: GridColumnType.Image, caption: null, width: 30, getter: x => x.ImageType)
                                    .FormatWith(Globals.Formatters.ImageTypeToHtmlStringFormatter)
                                    .AllowHtmlDraw(UiGlobals.ImageStore16.ImageCollection)
                                    .SetFixedWidth()
                                    .Search(false)
                                    .Sort(false))
                .AddColumn(c => c.NewColumn<RecordingProfilesGridItem, string>(Resources.TitleColumn_Caption, 200, x => x.Title).CompareWith(UiGlobals.Comparers.DefaultStringComparer))
                .AddColumn(c => c.NewColumn<RecordingProfilesGridItem, int>(Resources.IdColumn_Caption, 75, x => x.Id).FormatWith(Globals.Formatters.IdFormatter).Do(x => (x.GridColumn).Visible = Settings.Default.ShowIds));

            this._gridView.Readonly().SingleSelect().CapitalizeColumnCaptions().ColumnAutoWidth(true);

            _gridView.RowCellStyle += _gridView_RowCellStyle;

            // The view model is assigned last, after ViewModelType and the column bindings are in
            // place.
            ViewModel = new RecordingProfilesGridViewModel();
        }

        public RecordingProfilesGridViewModel RecordingProfilesGridViewModel => (RecordingProfilesGridViewModel)ViewModel;

        #region IInputEventPerformer Members

        public void PerformOnKeyDown(System.Windows.Forms.KeyEventArgs e)
        {
            _grid.PerformKeyDown(e);
            // The key is marked handled whatever the grid did with it.
            e.Handled = true;
        }

        public bool CanPerformOnKeyDown(System.Windows.Forms.KeyEventArgs e)
        {
            return _grid.CanPerformKeyDown(e);
        }

        #endregion IInputEventPerformer Members

        private void _gridView_RowCellStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowCellStyleEventArgs e)
        {
            // The as-cast yields null for any row that is not a RecordingProfilesGridItem, and
            // such rows keep the default style.
            var item = _gridView.GetRow(e.RowHandle) as RecordingProfilesGridItem;
            if (item == null)
            {
                return;
            }

            // An empty Color means no tint. Otherwise only the image column's fore colour is
            // changed, and the other cells keep their style.
            if (item.Color.IsEmpty)
            {
                return;
            }

            if (e.Column == GridViewBinder.GetColumn<RecordingProfilesGridItem, ImageType>(x => x.ImageType))
            {
                e.Appearance.ForeColor = item.Color;
            }
        }
    }
}
