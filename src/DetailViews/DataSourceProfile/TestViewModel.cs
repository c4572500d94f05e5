/*
 * Holds the grid rows for TestView and replaces all of them in one pass from a list of PosData.
 */
using System.Collections.Generic;
using Csc.Infrastructure.Bindings;
using static Csc.Infrastructure.Bindings.Helpers;
using Csc.Views.Grids;
using CentralServer;

namespace Garvanex.Shell.Views.DetailViews.DataSourceProfile
{
    public class TestViewModel : GridViewModel<LineGridItem>
    {
        #region Public Methods

        public void SetData(IList<PosData> data)
        {
            // Rows are cleared and rebuilt while list change events are suspended, and each row
            // gets its zero-based position i in data; a null list throws at data.Count after Clear
            // has already run.
            using (Items.SuspendListChangedEvents())
            {
                Items.Clear();

                for (var i = 0; i < data.Count; i++)
                {
                    var item = new LineGridItem(data[i], i);
                    Items.Add(item);
                }
            }
        }

        #endregion
    }
}
