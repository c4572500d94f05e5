using DevExpress.XtraEditors.Repository;

namespace Garvanex.Controls.Controls
{
    /// <summary>
    /// Check box cell editor of the console's grids.
    /// </summary>
    public class CscRepositoryItemCheckEdit : RepositoryItemCheckEdit
    {
    }
}
