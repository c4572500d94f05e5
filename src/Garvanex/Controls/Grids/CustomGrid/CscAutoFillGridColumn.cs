namespace Garvanex.Controls.Grids.CustomGrid
{
    /// <summary>
    /// A column that takes up the width the other columns leave.
    /// </summary>
    public class CscAutoFillGridColumn : CscGridColumn
    {
        public CscAutoFillGridColumn()
        {
            IsAutoFill = true;
        }
    }
}
