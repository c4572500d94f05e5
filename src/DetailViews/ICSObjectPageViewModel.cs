/*
 * Page contract that loads from an ObjectResult and saves into an UpdateRequest, tracking loaded
 * and unload-required state.
 */
using CentralServer;

namespace Garvanex.Shell.Views.DetailViews
{
    public interface ICSObjectPageViewModel
    {
        void Save(ICSObject resource, UpdateRequest request);
        void Load(ICSObject resource, ObjectResult response);
        bool IsLoaded { get; set; }
        bool IsUnloadRequired { get; }
    }
}
