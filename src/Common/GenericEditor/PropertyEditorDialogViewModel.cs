namespace Garvanex.Shell.Views.Common.GenericEditor
{
    /// <summary>
    /// The dialog of the property editor: OK applies the pages of its PropertyEditorViewModel,
    /// Cancel leaves them.
    /// </summary>
    public class PropertyEditorDialogViewModel : MultiPageDialogViewModel
    {
    }
}
