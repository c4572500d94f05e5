// Stand-in for DevExpress XtraGrid.Views.Grid GridViewAppearances: the appearances of a grid view's parts (rows, focused/selected rows, headers, empty space...).
using System;
using System.Collections.Generic;
using DevExpress.Utils;

namespace DevExpress.XtraGrid.Views.Grid
{
    public class GridViewAppearances
    {
        public GridViewAppearances()
        {
            foreach (var appearance in All)
            {
                appearance.Changed += (s, e) => Changed?.Invoke(this, EventArgs.Empty);
            }
        }

        internal event EventHandler Changed;

        public AppearanceObject Row { get; } = new AppearanceObject();

        public AppearanceObject EvenRow { get; } = new AppearanceObject();

        public AppearanceObject OddRow { get; } = new AppearanceObject();

        public AppearanceObject FocusedRow { get; } = new AppearanceObject();

        public AppearanceObject FocusedCell { get; } = new AppearanceObject();

        public AppearanceObject SelectedRow { get; } = new AppearanceObject();

        public AppearanceObject HideSelectionRow { get; } = new AppearanceObject();

        public AppearanceObject HeaderPanel { get; } = new AppearanceObject();

        public AppearanceObject GroupRow { get; } = new AppearanceObject();

        public AppearanceObject GroupPanel { get; } = new AppearanceObject();

        public AppearanceObject FooterPanel { get; } = new AppearanceObject();

        public AppearanceObject Empty { get; } = new AppearanceObject();

        public AppearanceObject HorzLine { get; } = new AppearanceObject();

        public AppearanceObject VertLine { get; } = new AppearanceObject();

        public AppearanceObject Preview { get; } = new AppearanceObject();

        public AppearanceObject ViewCaption { get; } = new AppearanceObject();

        public AppearanceObject HotTrackedRow { get; } = new AppearanceObject();

        private IEnumerable<AppearanceObject> All => new[] { Row, EvenRow, OddRow, FocusedRow, FocusedCell, SelectedRow, HideSelectionRow, HeaderPanel, GroupRow, GroupPanel, FooterPanel, Empty, HorzLine, VertLine, Preview, ViewCaption, HotTrackedRow };
    }
}
