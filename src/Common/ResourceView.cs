namespace Garvanex.Shell.Views.Common
{
    /// <summary>
    /// Picks resources from a grid: the object selector over a resource selector view model
    /// (assigning resources to a group, choosing or creating a resource of one type).
    /// </summary>
    public class ResourceView : CsObjectSelectorView
    {
    }
}
