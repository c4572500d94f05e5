/*
 * Builds the editor for an OAuth2 provider by registering three detail pages: generic, Okta and
 * known providers. Each page has a caption, the settings icon from GetImage16 and two factories,
 * one for the page control and one for its view model. An AuthProviderViewModel is attached at the
 * end, and its rules decide which page appears.
 */
using Csc.Infrastructure.Bindings;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;
using Csc.Data;

namespace Garvanex.Shell.Views.DetailViews.AuthProvider;

public partial class AuthProviderView : CsObjectView
{
    #region  Constructor

    public AuthProviderView()
    {
        InitializeComponent();

        // The page and its view model are created only when their generators are called, so the
        // control and the validation rules are built per use.
        this.ViewInfos.Add(PageViewType.Details,
                new ViewInfo
                {
                    Text = Resources.Caption_Details,
                    Image = ImageHelper.GetImage16(ImageType.Settings),
                    ViewGenerator = (vm) => new AuthProviderDetailPageView { Margin = new System.Windows.Forms.Padding(0), ViewModel = vm },
                    ViewModelGenerator = () => new AuthProviderDetailViewModel()
                });

        // Okta and the known-provider pages share the ExternalServiceView_Text caption and differ
        // only in their control and view model types.
        this.ViewInfos.Add(PageViewType.OAuth2OktaDetails,
        new ViewInfo
        {
            Text = Resources.ExternalServiceView_Text,
            Image = ImageHelper.GetImage16(ImageType.Settings),
            ViewGenerator = (vm) => new OktaAuthProviderDetailPageView { Margin = new System.Windows.Forms.Padding(0), ViewModel = vm },
            ViewModelGenerator = () => new OktaAuthProviderDetailViewModel()
        });

        this.ViewInfos.Add(PageViewType.OAuth2KnownDetails,
        new ViewInfo
        {
            Text = Resources.ExternalServiceView_Text,
            Image = ImageHelper.GetImage16(ImageType.Settings),
            ViewGenerator = (vm) => new KnownAuthProviderDetailPageView { Margin = new System.Windows.Forms.Padding(0), ViewModel = vm },
            ViewModelGenerator = () => new KnownAuthProviderDetailViewModel()
        });

        // Assigned after all three ViewInfos are registered, so every page type the view model can
        // choose already has an entry.
        this.ViewModel = new AuthProviderViewModel();
    }

    #endregion
}
