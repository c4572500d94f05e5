// Stand-in for DevExpress XtraEditors.Controls BaseContainerValidateEditorEventHandler: handler of ValidatingEditor.

namespace DevExpress.XtraEditors.Controls
{
    public delegate void BaseContainerValidateEditorEventHandler(object sender, BaseContainerValidateEditorEventArgs e);
}
