/*
 * Checks one automatic backup configuration against cyber-security rules and returns either a
 * warning for the requested rule id and security level, or a completed task holding null when the
 * rule passes or has no case here. Validate reads only the configuration and server folder map
 * captured by the constructor, and all its work is synchronous. An Interval of zero raises the
 * AutomatedBackupWizardModeEnabled warning at every level. The interval, retention and database
 * checks are skipped when Interval is zero, and the drive check depends only on the level and the
 * two paths.
 */
namespace Garvanex.Shell.Views.MainView.CyberSecurity
{
	using CentralServer;
	using Csc.Data.CyberSecurity;
	using Csc.Infrastructure.Utililities;
	using Garvanex.Shell.Properties;
	using Garvanex.Shell.Views.TableViews;
	using System;
	using System.Collections.Generic;
	using System.Threading.Tasks;

	public class AutomatedBackupCyberSecurityValidator : CyberSecurityValidator
	{
		private readonly AutoBackupConfigurationData _autoBackupConfigurationData;
		/// <summary>
		/// Only the Config entry is read; a null map or a missing entry leaves configDirectory
		/// null, which skips the drive comparison.
		/// </summary>
		private readonly Dictionary<ServerFolder, string> _serverFolders;

		public AutomatedBackupCyberSecurityValidator
		(
			AutoBackupConfigurationData autoBackupConfigurationData,
			Dictionary<ServerFolder, string> serverFolders
		)
		{
			_autoBackupConfigurationData = autoBackupConfigurationData;
			_serverFolders = serverFolders;
		}

		/// <summary>
		/// Each case returns early with a warning when its rule fails; a passing rule breaks out of
		/// the switch, and an id without a case goes straight to the null result.
		/// </summary>
		protected override Task<CyberSecurityWarning> Validate(CyberSecurityId cyberSecurityId, CyberSecurityLevel level)
		{
			switch (cyberSecurityId)
			{
				case CyberSecurityId.AutomatedBackupWizardModeEnabled:
					if (_autoBackupConfigurationData.Interval == 0)
					{
						return Task.FromResult(new CyberSecurityWarning(cyberSecurityId, Resources.CyberSecurity_AutomatedBackupWizardModeEnabled_Message));
					}

					break;
				case CyberSecurityId.AutomatedBackupWizardDirectoryDoesNotMatchConfigDrive:
					// Runs only at High and VeryHigh, and only when both the backup directory and
					// the config folder are non-blank.
					if (level == CyberSecurityLevel.High || level == CyberSecurityLevel.VeryHigh)
					{
						var backupDirectory = _autoBackupConfigurationData.Directory;
						var configDirectory = _serverFolders?.GetValueOrDefault(ServerFolder.Config);

						if (!string.IsNullOrWhiteSpace(backupDirectory) && !string.IsNullOrWhiteSpace(configDirectory))
						{
							// Compares path roots case-insensitively, so "D:\Backup" and
							// "d:\Config" both give a root of "D:\" or "d:\" and raise the
							// warning, while "E:\Backup" does not.
							var backupDriveLetter = System.IO.Path.GetPathRoot(backupDirectory);
							var configDriveLetter = System.IO.Path.GetPathRoot(configDirectory);
							if (string.Equals(backupDriveLetter, configDriveLetter, StringComparison.OrdinalIgnoreCase))
							{
								return Task.FromResult(new CyberSecurityWarning(cyberSecurityId, Resources.CyberSecurity_AutomatedBackupWizardDirectoryDoesNotMatchConfigDrive_Message));
							}

						}
					}

					break;
				case CyberSecurityId.AutomatedBackupWizardInterval:
					if (_autoBackupConfigurationData.Interval != 0)
					{
						// Interval is converted from seconds to days, so 259200 gives 3.0; at High
						// the limit is 2 and the message is formatted with 2.
						var days = _autoBackupConfigurationData.Interval / 24.0D / 3600.0D;
						var maxInterval = double.MaxValue;

						// Levels other than High and VeryHigh leave the limit at double.MaxValue,
						// so they never produce this warning.
						switch (level)
						{
							case CyberSecurityLevel.High:
								maxInterval = 2;
								break;
							case CyberSecurityLevel.VeryHigh:
								maxInterval = 1;
								break;
						}

						if (days > maxInterval)
						{
							return Task.FromResult(new CyberSecurityWarning(cyberSecurityId, string.Format(Resources.CyberSecurity_AutomatedBackupWizardInterval_Message_Format, maxInterval)));
						}
					}
					break;
				case CyberSecurityId.AutomatedBackupWizardMaximumFilesToKeep:
					if (_autoBackupConfigurationData.Interval != 0)
					{
						var historyDepth = _autoBackupConfigurationData.HistoryDepth;
						var minimumFileToKeep = 0;

						// Minimum retained backups per level: Warning 1, High 15, VeryHigh 30; any
						// other level keeps 0.
						switch (level)
						{
							case CyberSecurityLevel.Warning:
								minimumFileToKeep = 1;
								break;
							case CyberSecurityLevel.High:
								minimumFileToKeep = 15;
								break;
							case CyberSecurityLevel.VeryHigh:
								minimumFileToKeep = 30;
								break;
						}

						// For example, a HistoryDepth of 10 at High is below 15, so the warning
						// reports 15.
						if (historyDepth < minimumFileToKeep)
						{
							return Task.FromResult(new CyberSecurityWarning(cyberSecurityId, string.Format(Resources.CyberSecurity_MaximumFilesToKeep_Message_Format, minimumFileToKeep)));
						}
					}

					break;
				case CyberSecurityId.AutomatedBackupWizardDatabasesAll:
					if (_autoBackupConfigurationData.Interval != 0)
					{
						// Turbine is only required when the DatabaseFactory feature is accessible;
						// the five other groups are always required.
						var databaseFactoryFeatureHasAccess = new FeatureRestriction(Csc.Data.Feature.DatabaseFactory).CheckAccess();
						var allFileGroup = true;
						if (_autoBackupConfigurationData.FileGroups.HasFlag(BackupFileGroup.Customer) == false ||
							   _autoBackupConfigurationData.FileGroups.HasFlag(BackupFileGroup.Incidents) == false ||
							   _autoBackupConfigurationData.FileGroups.HasFlag(BackupFileGroup.Reports) == false ||
							   _autoBackupConfigurationData.FileGroups.HasFlag(BackupFileGroup.Setup) == false ||
							   _autoBackupConfigurationData.FileGroups.HasFlag(BackupFileGroup.SetupBase) == false ||
							   (databaseFactoryFeatureHasAccess && _autoBackupConfigurationData.FileGroups.HasFlag(BackupFileGroup.Turbine) == false))
						{
							allFileGroup = false;
						}
						// A missing group only yields a warning at High or VeryHigh; lower levels
						// pass even with groups missing.
						if ((level == CyberSecurityLevel.High || level == CyberSecurityLevel.VeryHigh) && allFileGroup == false)
						{
							return Task.FromResult(new CyberSecurityWarning(cyberSecurityId, Resources.CyberSecurity_AutomatedBackupWizardDatabasesAll_Message));
						}

					}

					break;
			}


			return Task.FromResult<CyberSecurityWarning>(null);
		}
	}
}
