/*
 * Holds one storage directory under edit together with the directory as first supplied, its drive
 * type and the encryption keys gathered while editing. CreateFrom keeps the given directory as the
 * original and edits a clone, inferring the drive type from the path; CreateNew has no original.
 * Keys come from two sources: the list taken by ImportDirectory and the single key made by
 * EnableEncryption, and GetDirectoryKeys returns both. Clone gives a separate copy for independent
 * edits.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CentralServer;
using Csc.Infrastructure.Annotations;
using Garvanex.Shell.Views.DetailViews.Storage;

namespace Garvanex.Shell.Views.DetailViews.Server
{
    public class StorageDirectoryData
    {
        #region Private Variables

        /// <summary>
        /// Keys taken from the last ImportDirectory; null until then.
        /// </summary>
        private IList<DirectoryKey> _importedKeys;
        /// <summary>
        /// Key made by the last EnableEncryption; DisableEncryption and ImportDirectory clear it.
        /// </summary>
        private DirectoryKey _key;

        #endregion

        #region Constructors

        private StorageDirectoryData(
            StorageDirectory original,
            StorageDirectory current,
            StorageDriveType storageDriveType)
        {
            StorageDriveType = storageDriveType;
            Directory = current;
            OriginalDirectory = original;
        }

        /// <summary>
        /// Deep-clones the directory and copies the key list into a new list, but shares the
        /// original directory and the new key by reference.
        /// </summary>
        private StorageDirectoryData(StorageDirectoryData source)
        {
            StorageDriveType = source.StorageDriveType;
            OriginalDirectory = source.OriginalDirectory;
            Directory = source.Directory == null ? null : (StorageDirectory)source.Directory.CloneEx();
            _importedKeys = source._importedKeys == null ? null : source._importedKeys.ToList();
            _key = source._key;
        }

        #endregion

        #region Public Properties

        public StorageDirectory Directory { get; private set; }

        public StorageDirectory OriginalDirectory { get; private set; }

        /// <summary>
        /// Directory must be set. The getter divides by 1024 and rounds to two places, so 1536
        /// gives 1.5 and 1000 gives 0.98; the setter truncates, so 0.98 stores 1003, not 1000.
        /// </summary>
        public double QuotaGB
        {
            get
            {
                return Math.Round(
                    Directory.QuotaSpace / 1024.0, 2, MidpointRounding.AwayFromZero);
            }
            set
            {
                Directory.QuotaSpace = (int)(value * 1024);
            }
        }

        public StorageDriveType StorageDriveType { get; private set; }

        #endregion

        #region Public Methods

        public StorageDirectoryData Clone()
        {
            return new StorageDirectoryData(this);
        }

        public static StorageDirectoryData CreateFrom(
            [NotNull] StorageDirectory storageDirectory)
        {
            if (storageDirectory == null)
            {
                throw new ArgumentNullException("storageDirectory");
            }

            // A null path gives Unknown, a path starting with a backslash (such as a UNC share)
            // gives Shared, and any other path gives Local.
            var sdType = storageDirectory.Path == null ? StorageDriveType.Unknown
                : storageDirectory.Path.StartsWith("\\")
                ? StorageDriveType.Shared
                : StorageDriveType.Local;

            return new StorageDirectoryData(storageDirectory, storageDirectory.CloneEx(), sdType);
        }

        public static StorageDirectoryData CreateNew(
            StorageDriveType type, StorageDirectory storageDirectory)
        {
            return new StorageDirectoryData(null, storageDirectory, type);
        }

        public void DisableEncryption()
        {
            Directory.DisableEncription();
            _key = null;
        }

        public void EnableEncryption(EncryptionCipher encryptionCipher, string pass, string hint)
        {
            _key = Directory.EnableEncryption(encryptionCipher, pass, hint);
        }

        public EncryptionCipher EncryptionCipher
        {
            get { return Directory.EncryptionCipher; }
        }

        //Return already imported keys and new key
        public IEnumerable<DirectoryKey> GetDirectoryKeys()
        {
            // Yields the imported keys first, then the new key; empty when neither exists.
            if (_importedKeys != null)
            {
                foreach (var directoryKey in _importedKeys)
                {
                    yield return directoryKey;
                }
            }
            if (_key != null)
            {
                yield return _key;
            }
        }

        public void ImportDirectory(DirectoryInfoResult dirInfo)
        {
            // Only an OK result that needs no password can be imported.
            if (dirInfo.Result != DirectoryInfoResult.Status.OK || dirInfo.IsPasswordReqired)
            {
                throw new InvalidOperationException();
            }
            // Replaces the directory and key list with the imported ones and drops any new key.
            Directory = dirInfo.Directory;
            _importedKeys = dirInfo.Keys;
            _key = null;
        }

        public void SetDirectory(StorageDirectory directory)
        {
            // Replaces only the directory and leaves the stored keys unchanged.
            Directory = directory;
        }

        #endregion


    }
}
