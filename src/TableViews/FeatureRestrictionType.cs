/*
 * Feature restriction match mode, All = 0 or Any = 1.
 */
namespace Garvanex.Shell.Views.TableViews
{
    public enum FeatureRestrictionType
    {
        All = 0,
        Any = 1
    }
}
