using DevExpress.XtraEditors.Repository;

namespace Garvanex.Controls.Controls
{
    /// <summary>
    /// Colour cell editor. With <see cref="IsInstantUpdate"/> set, a picked colour is passed on at
    /// once; with <see cref="UseChangedBackColor"/> set, a changed value shows in the
    /// changed-field colour.
    /// </summary>
    public class CscRepositoryItemColorEdit : RepositoryItemColorEdit
    {
    }
}
