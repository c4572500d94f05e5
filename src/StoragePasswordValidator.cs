/*
 * Runs the same zxcvbn strength check as the base validator, for storage passwords. It applies
 * only when the security level is High or UserDefined and the password complexity item is enabled.
 * A score below 2 returns the same too-easy message that the device validator uses.
 */
using System.Threading;
using System.Threading.Tasks;
using Csc.Data.CyberSecurity;
using Garvanex.Shell.Properties;
using Csc.Infrastructure.Bindings;
using Zxcvbn;

namespace Garvanex.Shell.Views
{
	public class StoragePasswordValidator : PasswordValidator
	{
		public StoragePasswordValidator(ValidatableViewModel targetModel, string propertyName, System.Func<string> getPassword) 
			: base(targetModel, propertyName, getPassword)
		{
		}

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

			if (!CyberSecuritySettings.Items.Contains(CyberSecurityId.PasswordComplexity))
				return null;


			if (password == null)
				return null;


			// Unlike the device validator, this rating uses no extra dictionary words.
			Result res = await Task.Run(() => Evaluate(password), cancellationToken);
			cancellationToken.ThrowIfCancellationRequested();
			if (res.Score < 2)
			{
				return Resources.DevicePasswordValidator_Password_is_too_easy;
			}

			return null;
		}

		private Result Evaluate(string password)
		{
			try
			{
				if (string.IsNullOrEmpty(password))
					return new Result();

				return Zxcvbn.Zxcvbn.MatchPassword(password);
			}
			catch
			{
				return new Result();
			}
		}
	}
}
