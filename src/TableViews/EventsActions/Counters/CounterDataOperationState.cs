using System.ComponentModel.DataAnnotations;

namespace Garvanex.Shell.Views.TableViews.EventsActions.Counters
{
    /// <summary>
    /// Where the erasing of one counter's data stands; a row without a state has not been queued.
    /// </summary>
    public enum CounterDataOperationState
    {
        [Display(ResourceType = typeof(Properties.Resources), Name = "CounterDataOperationState_None")]
        None,
        [Display(ResourceType = typeof(Properties.Resources), Name = "CounterDataOperationState_Queued")]
        Queued,
        [Display(ResourceType = typeof(Properties.Resources), Name = "CounterDataOperationState_Deleting")]
        Deleting,
        [Display(ResourceType = typeof(Properties.Resources), Name = "CounterDataOperationState_Deleted")]
        Deleted,
        [Display(ResourceType = typeof(Properties.Resources), Name = "CounterDataOperationState_Failed")]
        Failed
    }
}
