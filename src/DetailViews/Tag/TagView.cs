namespace Garvanex.Shell.Views.DetailViews.Tag
{
    public partial class TagView : CsObjectView
    {
    }
}
