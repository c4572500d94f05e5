/*
 * Checks user passwords against the assigned UserPasswordPolicies instead of zxcvbn. It applies
 * only when the security level is High or UserDefined and the mandatory easy-password check is
 * enabled, and the policy's own message becomes the warning.
 */
using System.Threading;
using System.Threading.Tasks;
using Csc.Data.CyberSecurity;
using Clt;
using Csc.Infrastructure.Bindings;
using Zxcvbn;

namespace Garvanex.Shell.Views
{
	public class UserPasswordValidator : PasswordValidator
	{
		public UserPasswordValidator(ValidatableViewModel targetModel, string propertyName, System.Func<string> getPassword)
			: base(targetModel, propertyName, getPassword)
		{
		}

		public UserPasswordPolicies UserPasswordPolicies { get; set; }


		protected override async Task<string> ValidateAsync(string password, CancellationToken cancellationToken)
		{
			switch (CyberSecuritySettings.Level)
			{
				case CyberSecurityLevel.UserDefined:
				case CyberSecurityLevel.High:
					break;
				default:
					return null;
			}

			if (!CyberSecuritySettings.Items.Contains(CyberSecurityId.UserPasswordMandatoryEasyPasswordCheck))
				return null;

			if (password == null)
				return null;

			// When no policies are assigned, every password passes.
			if (UserPasswordPolicies == null)
				return null;

			// Any exception from the policy check is caught, and the password then passes.
			try
			{
				if (!UserPasswordPolicies.ValidatePassword(password, out var message))
					return message;
			}
			catch
			{ }

			return null;
		}
	}
}
