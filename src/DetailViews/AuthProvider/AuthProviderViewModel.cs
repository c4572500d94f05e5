/*
 * Picks which detail page an OAuth2 provider record shows, based on its ProviderType. The
 * constructor registers the three page types. Each page's visible and loadable delegates both call
 * IsPageVisible, so a page is loadable exactly when it is visible. Records come from the
 * controller database.
 */
using static CentralServer.OAuth2AuthProvider;

namespace Garvanex.Shell.Views.DetailViews.AuthProvider;

public class AuthProviderViewModel : ResourceViewModel<CentralServer.OAuth2AuthProvider>
{
    #region Constructors

    public AuthProviderViewModel()
        : base(CentralServer.DatabaseType.ControllerDb)
    {
        this.PageViewModelInfos.Register(
            new PageViewModelInfo(PageViewType.Details)
            {
                IsVisibleDelegate = () => IsPageVisible(PageViewType.Details),
                IsLoadableDelegate = () => IsPageVisible(PageViewType.Details)
            });

        this.PageViewModelInfos.Register(
            new PageViewModelInfo(PageViewType.OAuth2OktaDetails)
            {
                IsVisibleDelegate = () => IsPageVisible(PageViewType.OAuth2OktaDetails),
                IsLoadableDelegate = () => IsPageVisible(PageViewType.OAuth2OktaDetails)
            });

        this.PageViewModelInfos.Register(
            new PageViewModelInfo(PageViewType.OAuth2KnownDetails)
            {
                IsVisibleDelegate = () => IsPageVisible(PageViewType.OAuth2KnownDetails),
                IsLoadableDelegate = () => IsPageVisible(PageViewType.OAuth2KnownDetails)
            });
    }

    #endregion


    #region Privates

    /// <summary>
    /// Returns true only for the one page that matches the record's provider type, so one of the
    /// three pages is shown at a time. For example, a GitHub record gives true for
    /// OAuth2KnownDetails and false for Details and OAuth2OktaDetails.
    /// </summary>
    private bool IsPageVisible(PageViewType pageViewType)
    {
        // CsObject is read on every call, so changing the provider type changes the answer the
        // next time it is evaluated.
        switch (this.CsObject.ProviderType)
        {
            case ProviderTypes.Generic:
                return pageViewType == PageViewType.Details;

            case ProviderTypes.Google:
            case ProviderTypes.Apple:
            case ProviderTypes.GitHub:
                return pageViewType == PageViewType.OAuth2KnownDetails;

            case ProviderTypes.Okta:
                return pageViewType == PageViewType.OAuth2OktaDetails;

            // Microsoft uses the generic Details page, the same as Generic.
            case ProviderTypes.Microsoft:
                return pageViewType == PageViewType.Details;

            // Any provider type not listed falls back to Details, so an unlisted value still shows
            // a page.
            default:
                return pageViewType == PageViewType.Details;
        }
    }
    #endregion 
}
