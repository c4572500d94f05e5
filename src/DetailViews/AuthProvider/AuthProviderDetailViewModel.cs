/*
 * Sets up the checks for the generic OAuth2 provider details page. ClientId and ClientSecret must
 * not be blank or whitespace. AuthUrl, AccessTokenUrl and CallbackUrl must also pass
 * ValidationHelpers.IsValidUrl. All rules are added in the constructor, so they are in place as
 * soon as AuthProviderView's Details page creates the view model.
 */
using Csc.Infrastructure.Validation;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.DetailViews.AuthProvider;

public class AuthProviderDetailViewModel : BaseAuthProviderDetailViewModel
{
    #region Constructors

    public AuthProviderDetailViewModel()
    {
        // Each rule names the property to flag, the object to test, a predicate that holds for
        // acceptable input, and a factory for the error text shown otherwise.
        AddValidationRule(() => ClientId,
            () => this,
            x => !string.IsNullOrWhiteSpace(x.ClientId),
            x => string.Format(Resources.GenericValidation_FieldCannotBeEmptyOrSpaces_ErrorFormat));

        AddValidationRule(() => ClientSecret,
            () => this,
            x => !string.IsNullOrWhiteSpace(x.ClientSecret),
            x => string.Format(Resources.GenericValidation_FieldCannotBeEmptyOrSpaces_ErrorFormat));

        AddValidationRule(() => AuthUrl,
            () => this,
            x => !string.IsNullOrWhiteSpace(x.AuthUrl),
            x => string.Format(Resources.GenericValidation_FieldCannotBeEmptyOrSpaces_ErrorFormat));

        // AuthUrl has two rules: the one above turns down blank text, and this one turns down text
        // that IsValidUrl rejects. Each has its own message, so emptiness and a malformed address
        // read differently.
        AddValidationRule(() => AuthUrl,
            () => this,
            x => ValidationHelpers.IsValidUrl(x.AuthUrl),
            x => string.Format(Resources.GenericValidation_FieldIsNotValidUrl_ErrorFormat));

        AddValidationRule(() => AccessTokenUrl,
            () => this,
            x => !string.IsNullOrWhiteSpace(x.AccessTokenUrl),
            x => string.Format(Resources.GenericValidation_FieldCannotBeEmptyOrSpaces_ErrorFormat));

        AddValidationRule(() => AccessTokenUrl,
            () => this,
            x => ValidationHelpers.IsValidUrl(x.AccessTokenUrl),
            x => string.Format(Resources.GenericValidation_FieldIsNotValidUrl_ErrorFormat));

        // CallbackUrl gets the same blank-then-format pair as the other two URLs.
        AddValidationRule(() => CallbackUrl,
            () => this,
            x => !string.IsNullOrWhiteSpace(x.CallbackUrl),
            x => string.Format(Resources.GenericValidation_FieldCannotBeEmptyOrSpaces_ErrorFormat));

        AddValidationRule(() => CallbackUrl,
            () => this,
            x => ValidationHelpers.IsValidUrl(x.CallbackUrl),
            x => string.Format(Resources.GenericValidation_FieldIsNotValidUrl_ErrorFormat));
    }

    #endregion
}
