/*
 * Moves settings between a CentralServer access-control config and the view model, in both
 * directions.
 */
namespace Garvanex.Shell.Views.DetailViews.AccessControlConfig
{
    public interface IAccessControlConfigViewModel
    {
        void ReadConfig(CentralServer.AccessControlConfig resource);
        void SaveConfig(CentralServer.AccessControlConfig resource);
    }
}
