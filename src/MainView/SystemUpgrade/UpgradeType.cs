/*
 * System upgrade kinds: Unknown (0), Upgrade, or HotFix.
 */
namespace Garvanex.Shell.Views.MainView.SystemUpgrade
{
    public enum UpgradeType
    {
        Unknown,
        Upgrade,
        HotFix
    }
}
