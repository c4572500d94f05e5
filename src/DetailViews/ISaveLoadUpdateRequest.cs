/*
 * Loads state from an ObjectResult and saves it into an UpdateRequest.
 */
using CentralServer;

namespace Garvanex.Shell.Views.DetailViews
{
    public interface ISaveLoadUpdateRequest
    {
        void Load(ICSObject resource, ObjectResult response);
        void Save(ICSObject resource, UpdateRequest request);
    }
}
