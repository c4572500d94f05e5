using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using CentralServer;
using Csc.Data;
using Csc.Infrastructure.Utililities;
using Csc.Resources;
using Garvanex.Shell.Properties;


namespace Garvanex.Shell.Helpers
{
	/// <summary>
	/// Server, device and license helpers.
	/// </summary>
	public static class ServerHelpers
	{

		#region Execute

		/// <summary>
		/// Executes an invoker func on specified server.
		/// </summary>
		/// <typeparam name="TResult">A result type.</typeparam>
		/// <param name="serverId"></param>
		/// <param name="func"></param>
		/// <returns></returns>
		public static TResult Execute<TResult>(Int32 serverId, Func<AdminSession, TResult> func)
		{
			// UseRef holds the connection for the duration of the call and releases it on exit,
			// including when func throws.
			CscConnection session = Globals.GetConnection(serverId);
			using (session.UseRef())
			{
				session.EnsureConnection();
				return session.DataManager.Do(func);
			}
		}

		/// <summary>
		/// Executes an invoker func on specified server.
		/// </summary>
		/// <typeparam name="TResult">A result type.</typeparam>
		/// <param name="serverId"></param>
		/// <param name="func"></param>
		/// <param name="cancellationToken"></param>
		/// <returns></returns>
		public static async Task<TResult> ExecuteAsync<TResult>(Int32 serverId, Func<AdminSession, TResult> func, CancellationToken cancellationToken)
		{
			// The continuation after getting the connection runs without the captured context; the
			// later awaits keep the default behaviour.
			CscConnection connection = await Globals.GetConnectionAsync(serverId).ConfigureAwait(continueOnCapturedContext: false);
			using (connection.UseRef())
			{
				await connection
					.EnsureConnectionAsync(cancellationToken)

					;
				return await connection.DataManager
					.DoAsync(func, cancellationToken)

					;
			}
		}

		/// <summary>
		/// Executes an invoker func asynchronously on specified server.
		/// </summary>
		/// <typeparam name="T"></typeparam>
		/// <param name="serverId"></param>
		/// <param name="function"></param>
		/// <param name="cancellationToken"></param>
		/// <returns></returns>
		public static async Task<T> ExecuteAsync<T>(Int32 serverId, Func<CscConnection, Task<T>> function, CancellationToken cancellationToken = default(CancellationToken))
		{
			CscConnection connection = await Globals.GetConnectionAsync(serverId).ConfigureAwait(continueOnCapturedContext: false);
			using (connection.UseRef())
			{
				await connection
					.EnsureConnectionAsync(cancellationToken)

					;
				// The function gets the connection itself rather than an AdminSession, so it
				// chooses what to call and awaits its own task.
				return await function(connection);
			}
		}
		#endregion Execute

		#region Public Methods

		#region Channel

		/// <summary>
		/// Gets device parent for the provided object.
		/// </summary>
		/// <param name="channel"></param>
		/// <returns></returns>
		public static Device GetDevice(this DeviceChannel channel)
		{
			// A parent id of 0 means no device, so null is returned without a cache lookup.
			if (channel.ParentId == 0)
				return null;
			return Globals.CurrentSession.DataReader.GetCachedItem<Device>(channel.ParentId);
		}
		#endregion Channel

		#region Device

		/// <summary>
		/// Gets model for device.
		/// </summary>
		/// <param name="device"></param>
		/// <returns></returns>
		public static DeviceModelWrapper GetDeviceModel(this Device device)
		{
			return Globals.CurrentSession.DataReader.GetCachedItem<DeviceModelWrapper>(device.ModelId);
		}
		#endregion Device

		#region DeviceChannel

		/// <summary>
		/// Gets model for device.
		/// </summary>
		/// <param name="channel"></param>
		/// <returns></returns>
		public static DeviceModelWrapper GetDeviceModel(this DeviceChannel channel)
		{
			return Globals.CurrentSession.DataReader.GetCachedItem<DeviceModelWrapper>(channel.DeviceModelId);
		}
		#endregion DeviceChannel

		#region License

		/// <summary>
		/// Gets a message about missing or exceeded licenses.
		/// </summary>
		/// <param name="license"></param>
		/// <param name="modelLicense"></param>
		/// <returns></returns>
		public static String GetNotEnoughLicensesMessage(this License license, ModelLicenses modelLicense)
		{
			var requredLicence = License.GetRequredLicence(modelLicense);
			// A missing session, a missing license table or an absent entry all count as zero
			// licenses.
			var licensesCount = Globals.CurrentSession?.GetModelLicenses()?.GetValueOrDefault(requredLicence) ?? 0;
			// Falls back to the enum value's text when the license has no display name.
			var requredLicenceName = License.GetModelLicenseName(requredLicence) ?? String.Format("{0}", modelLicense);
			// Zero licenses gives a "no license" message (web page or device wording); any other
			// count gives a "count exceeded" message.
			return licensesCount == 0
				? (modelLicense == ModelLicenses.LicWebPage
					? String.Format(Resources.MessageHelper_WebPageNoLicenseMessage, requredLicenceName)
					: String.Format(Resources.MessageHelper_DeviceNoLicenseMessage, requredLicenceName))
				: String.Format(Resources.MessageHelper_LicenseCountExceededMessage, requredLicenceName);
		}
		#endregion License

		#region Installer

		/// <summary>
		/// Gets package name for installation.
		/// </summary>
		/// <param name="package"></param>
		/// <returns></returns>
		public static String GetPackageName(InstallationPackages package)
		{
			switch (package)
			{
				case InstallationPackages.Console32X:
					return "Console_x86";
				case InstallationPackages.Console64X:
					return "Console_x64";
				case InstallationPackages.Monitor32X:
					return "Monitor_x86";
				case InstallationPackages.Monitor64X:
					return "Monitor_x64";
				case InstallationPackages.Recording32X:
					return "Recording_x86";
				case InstallationPackages.Recording64X:
					return "Recording_x64";
				case InstallationPackages.Hotfix32X:
					return "Hotfix_x32";
				case InstallationPackages.Hotfix64X:
					return "Hotfix_x64";
				default:
					// Any package value not listed here throws, so new packages need a name added.
					throw new ArgumentOutOfRangeException(nameof(package), package, null);
			}
		}
		#endregion Installer

		#region Server

		/// <summary>
		/// Gets a value indicating whether server has role.
		/// </summary>
		/// <param name="server"></param>
		/// <param name="serverRoles"></param>
		public static Boolean HasRole(this Server server, ServerRoles serverRoles)
		{
			// HasFlag is true only when all bits of serverRoles are set; passing several roles
			// tests for all of them.
			return server.Roles.HasFlag(serverRoles);
		}

		/// <summary>
		/// Sets or resets role.
		/// </summary>
		/// <param name="server"></param>
		/// <param name="serverRoles"></param>
		/// <param name="isSet"></param>
		/// <returns></returns>
		public static Boolean SetRole(this Server server, ServerRoles serverRoles, Boolean isSet)
		{
			var initialRoles = server.Roles;
			// The Database role replaces all roles rather than combining: setting it leaves only
			// Database, clearing it leaves only Streaming.
			if (serverRoles == ServerRoles.Database)
			{
				server.Roles = isSet
					? ServerRoles.Database
					: ServerRoles.Streaming;
			}
			else
			{
				if (isSet)
				{
					server.Roles = server.Roles | serverRoles;
				}
				else
				{
					server.Roles = server.Roles & ~serverRoles;
				}
			}
			// Returns true only when the roles actually changed, e.g. setting a role already
			// present returns false.
			return server.Roles != initialRoles;
		}

		#endregion

		#region Safe invocation

		public static bool TryExecute<TResult>(Int32 serverId, Func<AdminSession, TResult> func, out TResult result, out Exception exception)
		{
			try
			{
				result = Execute(serverId, func);
				exception = null;
				// A result equal to default(TResult), such as null, 0 or false, returns false even
				// though no exception occurred and exception stays null.
				return !Equals(result, default(TResult));
			}
			catch (Exception ex)
			{
				exception = ex;
			}
			result = default(TResult);
			return false;
		}

		#endregion Safe invocation

		#endregion Public Methods

        /// <summary>
        /// Step grows by a fixed increment up to a ceiling, e.g. increment 2 s with maximum 5 s
        /// gives 2, 4, 5, 5 s; Reset returns it to zero.
        /// </summary>
        private class AutoIncrementalStep
	    {
	        private readonly TimeSpan _incrementTime;
	        private readonly TimeSpan _maxTimeOut;

	        public AutoIncrementalStep(TimeSpan incrementTime, TimeSpan maxTimeOut)
	        {
	            _incrementTime = incrementTime;
                _maxTimeOut = maxTimeOut;
	        }

	        public TimeSpan Step { get; private set; }
	        /// <summary>
	        /// Increments the step.
	        /// </summary>
	        public void Increment() => Step = GetNextStep(Step);

	        public void Reset() => Step = TimeSpan.Zero;

	        private TimeSpan GetNextStep(TimeSpan step)
	        {
	            if (step < _maxTimeOut)
                    step += _incrementTime;
                // normalize
	            if (step > _maxTimeOut)
	                step = _maxTimeOut;
                return step;
	            }
	    }
	}
}
