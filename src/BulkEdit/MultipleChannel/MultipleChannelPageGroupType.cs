/*
 * Page group kinds for bulk channel editing; only Default exists.
 */
namespace Garvanex.Shell.Views.BulkEdit.MultipleChannel
{
    public enum MultipleChannelPageGroupType
    {
        Default
    }
}
