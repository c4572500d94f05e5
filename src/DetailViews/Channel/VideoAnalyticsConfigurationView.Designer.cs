namespace Garvanex.Shell.Views.DetailViews.Channel
{
}
