namespace Garvanex.Shell.Views.DetailViews.Tag
{
    using Garvanex.Controls.Controls;
    using Csc.Infrastructure.Bindings;
    using Csc.Views;

    public partial class TagDetailView : DetailView
    {
    }
}
