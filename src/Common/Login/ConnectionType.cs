/*
 * Login connection target, either the Default server or Cloud.
 */
namespace Garvanex.Shell.Views.Common.Login
{
    public enum ConnectionType
    {
        Default,
        Cloud
    }
}
