/*
 * Concrete selector view; all of its grid setup comes from the base class.
 */
namespace Garvanex.Shell.Views.Common
{
    public class CategorizedModelSelectorView : CategorizedModelSelectorViewBase
    {
        public CategorizedModelSelectorView()
        {
        }
    }
}
