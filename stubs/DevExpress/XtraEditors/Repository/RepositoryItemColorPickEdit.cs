// Stand-in for DevExpress XtraEditors.Repository RepositoryItemColorPickEdit: settings of a colour picker editor.

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemColorPickEdit : RepositoryItemColorEdit
    {
        public override string EditorTypeName => "ColorPickEdit";

        public bool ShowMoreColorsButton { get; set; } = true;

        public override BaseEdit CreateEditor()
        {
            var edit = new ColorPickEdit();
            edit.Properties.Assign(this);
            return edit;
        }
    }
}
