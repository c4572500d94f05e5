// Stand-in for DevExpress XtraEditors LookUpEdit: a lookup editor over a data source (see LookUpEditBase).
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class LookUpEdit : LookUpEditBase
    {
        public new RepositoryItemLookUpEdit Properties => (RepositoryItemLookUpEdit)base.Properties;

        public override string EditorTypeName => "LookUpEdit";

        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemLookUpEdit();
    }
}
