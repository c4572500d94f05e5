using DevExpress.XtraEditors.Repository;

namespace Garvanex.Controls.Controls
{
    /// <summary>
    /// Drop-down list cell editor of the console's grids.
    /// </summary>
    public class CscRepositoryItemLookUpEdit : RepositoryItemLookUpEdit
    {
    }
}
