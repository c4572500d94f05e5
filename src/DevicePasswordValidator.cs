/*
 * Warns when a device password is easy to guess. It rates the password with the zxcvbn strength
 * estimator and passes a list of common factory-default device passwords as extra dictionary
 * words. The check runs only when the cyber security level is High or UserDefined and the
 * easy-password check for default device passwords is enabled. In every other case, and for a null
 * password, no message is returned. A score below 2 gives the too-easy message, which the base
 * class stores and shows as a warning.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Csc.Data.CyberSecurity;
using Garvanex.Shell.Properties;
using CentralServer;
using Garvanex.Controls;
using Csc.Infrastructure.Bindings;
using Zxcvbn;

namespace Garvanex.Shell.Views
{
	public class DevicePasswordValidator : PasswordValidator
	{
		public DevicePasswordValidator(ValidatableViewModel targetModel, string propertyName, System.Func<string> getPassword)
			: base(targetModel, propertyName, getPassword)
		{
		}

		protected override async Task<string> ValidateAsync(string password, CancellationToken cancellationToken)
		{
			// CyberSecuritySettings must be assigned before validation runs, because it is read
			// here without a null check.
			switch (CyberSecuritySettings.Level)
			{
				case CyberSecurityLevel.UserDefined:
				case CyberSecurityLevel.High:
					break;
				default:
					return null;
			}

			if (!CyberSecuritySettings.Items.Contains(CyberSecurityId.EasyPasswordCheckForDefaultDevicePasswords))
				return null;

			if (password == null)
				return null;

			// The rating runs on a thread-pool thread. The token cancels only a task that has not
			// started yet, so the explicit check afterwards drops a result that finished after
			// cancellation.
			Result res = await Task.Run(() => Evaluate(password), cancellationToken);
			cancellationToken.ThrowIfCancellationRequested();
			// zxcvbn scores range from 0 to 4, so only scores 0 and 1 are rejected.
			if (res.Score < 2)
			{
				return Resources.DevicePasswordValidator_Password_is_too_easy;
			}

			return null;
		}

		/// <summary>
		/// Pairs of user name and password. Only the password values are used: they go to zxcvbn as
		/// extra user inputs, so a password that matches or contains one of them scores low.
		/// </summary>
		private static readonly List<KeyValuePair<string, string>> KnownPasswords
			= new List<KeyValuePair<string, string>>
			{
				new KeyValuePair<string, string>("admin", "admin" /*Axxon, Dallmeier*/),
				new KeyValuePair<string, string>("admin", "12345" /*CCT*/),
				new KeyValuePair<string, string>("admin", "123456" /*Vivotek*/),
				new KeyValuePair<string, string>("Admin", "1234" /*Brickcom*/),
				new KeyValuePair<string, string>("admin", "1234" /*Axis*/),
				new KeyValuePair<string, string>("admin", "4321" /*Avigilon*/),
				new KeyValuePair<string, string>("admin", "11111111" /*Ganz*/),
				new KeyValuePair<string, string>("admin", "stardot" /*Pelco*/),
				new KeyValuePair<string, string>("admin", "meinsm" /*Bosch*/),
				new KeyValuePair<string, string>("admin", "airlive" /*Airlive*/),
				new KeyValuePair<string, string>("admin", "admin1234" /*IPC2UE*/),
				new KeyValuePair<string, string>("admin", "system" /*Arecont Vision*/),
				new KeyValuePair<string, string>("ADMIN", "1234" /*Orbicam*/),
				new KeyValuePair<string, string>("admin", "12345678" /*RVi*/),
				new KeyValuePair<string, string>("admin", "jvc" /*JVC*/),
				new KeyValuePair<string, string>("admin", "administrator" /*Generic*/),
				new KeyValuePair<string, string>("admin", "guest" /*RVi*/),
				new KeyValuePair<string, string>("admin", "password" /*RVi*/),
				new KeyValuePair<string, string>("admin", "Password" /*RVi*/),

				new KeyValuePair<string, string>("root", "root"),
				new KeyValuePair<string, string>("root", "system" /*Arecont Vision*/),
				new KeyValuePair<string, string>("root", "pass" /*Mintron*/),
				new KeyValuePair<string, string>("root", "password" /*Axis*/),
				new KeyValuePair<string, string>("root", "Admin1234" /*IPC2UE*/),
				new KeyValuePair<string, string>("root", "00000000" /*Panasonic BB-WMD*/),
				new KeyValuePair<string, string>("root", "admin" /*Sanyo x3 VDC*/),
				new KeyValuePair<string, string>("root", "camera" /*ACTi*/),

				new KeyValuePair<string, string>("service", "admin" /*Brickcom*/),
			};

		private Result Evaluate(string password)
		{
			try
			{
				// Empty passwords, and any exception from the estimator, give a new default Result
				// instead of an exception.
				if (string.IsNullOrEmpty(password))
					return new Result();

				return Zxcvbn.Zxcvbn.MatchPassword(password, KnownPasswords.Select(x => x.Value));
			}
			catch
			{
				return new Result();
			}
		}
	}
}
