// Stand-in for the video management server's AdminSession settings services: automated backup, installation
// packages, folders and disks of the server's computer, and what the server would ask other systems for (answered
// from the stand-in's own state: it is connected to no directory, cloud or access control system).

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace CentralServer
{
    public partial class AdminSession
    {
        public AutoBackupConfigurationData GetAutoBackupConfiguration()
        {
            ThrowIfClosed();
            return _server.GetSetting<AutoBackupConfigurationData>(nameof(AutoBackupConfigurationData));
        }

        public void SetAutoBackupConfiguration(AutoBackupConfigurationData configuration)
        {
            ThrowIfClosed();
            _server.SetSetting(nameof(AutoBackupConfigurationData), configuration);
        }

        public Dictionary<InstallationPackages, InstallationPackageData> GetInstallationPackages()
        {
            ThrowIfClosed();
            return _server.GetSetting<Dictionary<InstallationPackages, InstallationPackageData>>(nameof(InstallationPackages));
        }

        public void SetInstallationPackages(Dictionary<InstallationPackages, InstallationPackageData> packages)
        {
            ThrowIfClosed();
            _server.SetSetting(nameof(InstallationPackages), packages ?? new Dictionary<InstallationPackages, InstallationPackageData>());
        }

        /// <summary>
        /// The software and upgrade state of each server: the in-process server (the first) runs this build and does
        /// no upgrade; any other server is not reached (ServerNotAvailable).
        /// </summary>
        public InstallationStatus GetInstallationStatus()
        {
            ThrowIfClosed();
            var status = new InstallationStatus();
            var servers = _server.GetObjects<Server>();
            for (var i = 0; i < servers.Count; i++)
            {
                status.ServerStatuses.Add(i == 0
                    ? new InstallationServerStatus
                    {
                        ObjectId = servers[i].Id,
                        InstalationState = InstallationStates.Idle,
                        ProductArchitecture = Environment.Is64BitProcess ? 64 : 32,
                        ProductVersion = typeof(LocalServer).Assembly.GetName().Version
                    }
                    : new InstallationServerStatus
                    {
                        ObjectId = servers[i].Id,
                        ConnectionResult = unchecked((int)ServerErrorCode.ServerNotAvailable),
                        InstalationState = InstallationStates.Idle
                    });
            }

            return status;
        }

        /// <summary>
        /// The server's own folders on its computer.
        /// </summary>
        public Dictionary<ServerFolder, string> GetServerFolders()
        {
            ThrowIfClosed();
            return new Dictionary<ServerFolder, string>
            {
                { ServerFolder.Config, Path.Combine(GetDataFolder(), "Config") }
            };
        }

        public string GetDefaultRecordingPath()
        {
            ThrowIfClosed();
            return Path.Combine(GetDataFolder(), "Recordings");
        }

        /// <summary>
        /// The fixed disks of the server's computer (the console's own computer) with their size and free space.
        /// </summary>
        /// <summary>
        /// Looks at a recording directory on this machine: NotFound when the path does not exist, AccessDenied when it
        /// cannot be read. The stand-in keeps no archives in directories, so none needs a password.
        /// </summary>
        public DirectoryInfoResult GetDirectoryInfo(StorageDirectory directory, string password)
        {
            ThrowIfClosed();
            var result = new DirectoryInfoResult { Directory = directory };
            try
            {
                if (directory == null || string.IsNullOrEmpty(directory.Path) || !System.IO.Directory.Exists(directory.Path))
                {
                    result.Result = DirectoryInfoResult.Status.NotFound;
                    return result;
                }

                var drive = new DriveInfo(System.IO.Path.GetPathRoot(System.IO.Path.GetFullPath(directory.Path)));
                result.TotalSpaceMB = drive.TotalSize / (1024L * 1024L);
                result.FreeSpaceMB = drive.AvailableFreeSpace / (1024L * 1024L);
            }
            catch (Exception e) when (e is IOException || e is UnauthorizedAccessException || e is ArgumentException)
            {
                result.Result = DirectoryInfoResult.Status.AccessDenied;
            }

            return result;
        }

        public List<RecordingDiskInformation> GetRecordingDiskInformation()
        {
            ThrowIfClosed();
            var list = new List<RecordingDiskInformation>();
            foreach (var drive in DriveInfo.GetDrives().Where(x => x.DriveType == DriveType.Fixed))
            {
                try
                {
                    if (!drive.IsReady)
                    {
                        continue;
                    }

                    list.Add(new RecordingDiskInformation
                    {
                        Path = drive.RootDirectory.FullName,
                        TotalSpaceMB = drive.TotalSize / (1024L * 1024L),
                        FreeSpaceMB = drive.AvailableFreeSpace / (1024L * 1024L),
                        WritingModes = Enum.GetValues(typeof(StorageDirectoryWritingMode)).Cast<StorageDirectoryWritingMode>().ToList()
                    });
                }
                catch (IOException)
                {
                    // a drive that cannot be read is left out
                }
                catch (UnauthorizedAccessException)
                {
                }
            }

            return list;
        }

        public Guid GetLicenseActivationId()
        {
            ThrowIfClosed();
            return _server.ActivationId;
        }

        /// <summary>
        /// The address of the cloud service the server uses, as its policies hold it (the seed's; null when none is).
        /// </summary>
        public string GetCloudServiceUrl()
        {
            ThrowIfClosed();
            var policies = _server.GetObjects<Policies>().FirstOrDefault();
            return policies != null && policies.EncodedParameters.TryGetValue("CloudServiceUrl", out var url) ? url : null;
        }

        /// <summary>
        /// The address of the map editor service; the stand-in offers none (null).
        /// </summary>
        public string GetGeoMapUrl()
        {
            ThrowIfClosed();
            return null;
        }

        /// <summary>
        /// The user groups of the external directory; the stand-in is connected to none.
        /// </summary>
        public List<ExternalUserGroup> GetExternalUserGroups()
        {
            ThrowIfClosed();
            return new List<ExternalUserGroup>();
        }

        /// <summary>
        /// The items an access control system offers; the stand-in is connected to none.
        /// </summary>
        public List<SecurityItemRaw> GetSecurityItems(int accessControlId, ResourceType type)
        {
            ThrowIfClosed();
            return new List<SecurityItemRaw>();
        }

        /// <summary>
        /// The actions, parameters and states an access control system defines; the stand-in is connected to none.
        /// </summary>
        public SecurityDefinitions GetSecurityDefinitions(int accessControlId)
        {
            ThrowIfClosed();
            return new SecurityDefinitions();
        }

        private static string GetDataFolder()
        {
            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Garvanex Server");
        }
    }
}
