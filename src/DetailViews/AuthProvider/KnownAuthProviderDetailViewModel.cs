/*
 * Adds nothing to its base view model; its constructor only calls the base's parameterless
 * constructor.
 */
using System.ComponentModel.DataAnnotations;

namespace Garvanex.Shell.Views.DetailViews.AuthProvider
{
    public class KnownAuthProviderDetailViewModel : BaseAuthProviderDetailViewModel
    {
        public KnownAuthProviderDetailViewModel() : base ()
        {
        }

    }
}
