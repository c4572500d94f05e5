namespace Garvanex.Shell.Views.Common.Login
{
   using Garvanex.Controls.Grids.Helpers;
    using Garvanex.Shell.Properties;

    /// <summary>
    /// Represents the UI for a dialog where the user can select an OAuth provider.
    /// </summary>
    public class OAuthProviderGridSelectorView : GridSelectorViewBase
    {

        #region Constructors

        /// <summary>
        /// Initializes a new instance of <see cref="OAuthProviderGridSelectorView"/>.
        /// </summary>
        public OAuthProviderGridSelectorView()
        {
            // A single filterable name column shows each provider's name.
            GridViewBinder
                .AddColumn((c) =>
                    c.NewColumn<VMS.OAuth2ClientAuthData, string>(GridColumnType.NameFilterText, 
                            Garvanex.Shell.Properties.Resources.TitleColumn_Caption, 200, x => x.ProviderName));

            // Only one provider can be selected at a time.
            _gridView
                .SingleSelect();
        }
        #endregion
    }
}
