using DevExpress.XtraEditors.Controls;

namespace Garvanex.Controls.Grids.CustomPropertyGrid
{
    /// <summary>
    /// An editor that needs the property grid it edits in (to reach the edited object), and shows
    /// more or less of itself by the grid's detail level.
    /// </summary>
    public interface IPropertyGridItem
    {
        void SetPropertyGrid(CscPropertyGridControl context);

        void SetDetailLevel(DetailLevel detailLevel);
    }
}
