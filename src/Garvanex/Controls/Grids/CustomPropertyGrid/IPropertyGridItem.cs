namespace Garvanex.Controls.Grids.CustomPropertyGrid
{
    /// <summary>
    /// An editor that needs the property grid it edits in (to reach the edited object).
    /// </summary>
    public interface IPropertyGridItem
    {
        void SetPropertyGrid(CscPropertyGridControl context);
    }
}
