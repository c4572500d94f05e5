/*
 * Okta provider view model; adds nothing to AuthProviderDetailViewModel.
 */
namespace Garvanex.Shell.Views.DetailViews.AuthProvider
{
    public class OktaAuthProviderDetailViewModel : AuthProviderDetailViewModel
    {
        public OktaAuthProviderDetailViewModel()
        {
        }
    }
}
