using DevExpress.XtraEditors.Repository;

namespace Garvanex.Controls.Controls
{
    /// <summary>
    /// Token cell editor of the console's grids.
    /// </summary>
    public class CscRepositoryItemTokenEdit : RepositoryItemTokenEdit
    {
    }
}
