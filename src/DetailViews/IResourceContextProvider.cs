/*
 * Exposes a settable ResourceContext for editors and view models.
 */
using Csc.Data;

namespace Garvanex.Shell.Views.DetailViews
{
    public interface IResourceContextProvider
    {
        ResourceContext Context { get; set; }
    }
}
