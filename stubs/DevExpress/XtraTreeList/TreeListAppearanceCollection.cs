// Stand-in for DevExpress XtraTreeList TreeListAppearanceCollection: the appearances of a tree list's parts.
using System;
using DevExpress.Utils;

namespace DevExpress.XtraTreeList
{
    public class TreeListAppearanceCollection
    {
        public TreeListAppearanceCollection()
        {
            // This stub has only these fourteen appearances, and only they feed Changed;
            // DevExpress has more, such as FooterPanel.
            foreach (var appearance in new[] { Row, EvenRow, OddRow, FocusedRow, FocusedCell, SelectedRow, HideSelectionRow, HeaderPanel, Empty, HorzLine, VertLine, Preview, TreeLine, HotTrackedRow })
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

        public AppearanceObject Empty { get; } = new AppearanceObject();

        public AppearanceObject HorzLine { get; } = new AppearanceObject();

        public AppearanceObject VertLine { get; } = new AppearanceObject();

        public AppearanceObject Preview { get; } = new AppearanceObject();

        public AppearanceObject TreeLine { get; } = new AppearanceObject();

        public AppearanceObject HotTrackedRow { get; } = new AppearanceObject();
    }
}
