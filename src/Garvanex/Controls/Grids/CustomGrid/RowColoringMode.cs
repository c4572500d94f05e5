namespace Garvanex.Controls.Grids.CustomGrid
{
    /// <summary>
    /// How a grid colours its rows.
    /// </summary>
    public enum RowColoringMode
    {
        Disabled,
        ByGroup,
        CategoryAlternating,
        Columns,
        Manual,
        RowPropColoring,
    }
}
