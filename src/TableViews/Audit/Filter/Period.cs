/*
 * Audit filter time ranges: AllTime (0), then last day, week or month.
 */
namespace Garvanex.Shell.Views.TableViews.Audit.Filter
{
    public enum Period
    {
        AllTime,
        LastDay,
        LastWeek,
        LastMonth
    }
}
