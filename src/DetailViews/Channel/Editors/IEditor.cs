/*
 * Minimal editor contract with Refresh and Accept operations.
 */
namespace Garvanex.Shell.Views.DetailViews.Channel.Editors
{
    public interface IEditor
    {
        void Refresh();
        void Accept();
    }
}
