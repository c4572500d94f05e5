// Stand-in for DevExpress XtraEditors ColorPickEdit: a colour picker editor (see ColorEdit).
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class ColorPickEdit : ColorEdit
    {
        public new RepositoryItemColorPickEdit Properties => (RepositoryItemColorPickEdit)base.Properties;

        public override string EditorTypeName => "ColorPickEdit";

        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemColorPickEdit();
    }
}
