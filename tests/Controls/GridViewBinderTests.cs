/*
 * Checks GridViewBinder on a CscGridView. Columns added with getter lambdas must show values
 * computed from each row, and a search string must hide rows whose text lacks it. Each test makes
 * the view the grid's MainView before adding columns and setting the DataSource.
 */
using System.Collections.Generic;
using Garvanex.Controls.Grids.CustomGrid;
using Garvanex.Controls.Grids.Helpers;
using Xunit;

namespace Garvanex.Shell.Tests.Controls
{
    public class GridViewBinderTests
    {
        private class Row
        {
            public string Title { get; set; }
            public int Id { get; set; }
        }

        [Fact]
        public void BoundGridShowsTheItemsInItsColumns()
        {
            UiThread.Run(() =>
            {
                using (var grid = new CscGridControl())
                {
                    var view = new CscGridView(grid);
                    grid.MainView = view;
                    // Each column takes a caption, a width and a getter. The getter's result is
                    // the cell value, so a row with Id 2 shows 20 in the second column.
                    view.GridViewBinder
                        .AddColumn(c => c.NewTextColumn("Title", 200, (Row x) => x.Title))
                        .AddColumn(c => c.NewTextColumn("Id", 75, (Row x) => x.Id * 10));

                    grid.DataSource = new List<Row> { new Row { Title = "a", Id = 1 }, new Row { Title = "b", Id = 2 } };

                    Assert.Equal(2, view.RowCount);
                    // GetRowHandle turns list position 1 into the view's row handle. GetColumn
                    // gets a new lambda here, not the one passed to AddColumn, and must still find
                    // the Title column.
                    Assert.Equal("b", view.GetRowCellValue(view.GetRowHandle(1), view.GridViewBinder.GetColumn((Row x) => x.Title)));
                    // Columns[1] is the second column added, Id times ten, so row "b" gives 2 × 10
                    // = 20.
                    Assert.Equal(20, view.GetRowCellValue(view.GetRowHandle(1), view.GridViewBinder.Columns[1].GridColumn));
                }
            });
        }

        [Fact]
        public void SearchHidesRowsWithoutTheText()
        {
            UiThread.Run(() =>
            {
                using (var grid = new CscGridControl())
                {
                    var view = new CscGridView(grid);
                    grid.MainView = view;
                    view.GridViewBinder.AddColumn(c => c.NewTextColumn("Title", 200, (Row x) => x.Title));
                    grid.DataSource = new List<Row> { new Row { Title = "Camera 1" }, new Row { Title = "Door" } };

                    // "CAM" is searched against "Camera 1" and "Door". The match ignores case, so
                    // only the first row stays and RowCount drops from 2 to 1.
                    view.GridViewBinder.SetSearchString("CAM");

                    Assert.Equal(1, view.RowCount);
                    // IsRowVisible judges a row object that is not in the data source. "camera 2"
                    // matches in lower case, while "Door" contains no "cam".
                    Assert.True(view.GridViewBinder.IsRowVisible(new Row { Title = "camera 2" }, 0));
                    Assert.False(view.GridViewBinder.IsRowVisible(new Row { Title = "Door" }, 1));
                }
            });
        }
    }
}
