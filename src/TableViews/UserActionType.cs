/*
 * Categories of user actions in table views, from Create (0) to RelatedObject.
 */
namespace Garvanex.Shell.Views.TableViews
{
    public enum UserActionType
    {
        Create,
        Edit,
        Other,
        Navigation,
        Folders,
        Delete,
        ClearSelection,
        RelatedObject
    }
}
