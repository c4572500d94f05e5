/*
 * Storage drive location: Unknown (0), Local or Shared.
 */
namespace Garvanex.Shell.Views.DetailViews.Storage
{
    public enum StorageDriveType
    {
        Unknown,
        Local,
        Shared
    }
}
