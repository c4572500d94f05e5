using System.Linq;
using Csc.Data;

namespace Garvanex.Shell.Views.DetailViews.VcaCounter
{
    /// <summary>
    /// Details of a new counter made for a zone of a channel's video analytics: the channel is the
    /// zone's own and stays fixed, and the counters offered are the zone's, handed over in the
    /// resource context, so none are asked of the server.
    /// </summary>
    public class ZoneVcaCounterDetailViewModel : VcaCounterDetailViewModel
    {
        protected override bool CanExecuteSelectChannelIdCommand()
        {
            return false;
        }

        protected override bool CanExecuteGetCameraDataCommand()
        {
            return ParentId != 0;
        }

        protected override void ExecuteGetCameraDataCommand(bool ignoreErrors)
        {
            VcaCounters.Clear();

            ResourceContext context = ((IResourceContextProvider)ParentViewModel)?.Context;
            if (context?.ChannelVcaCounters != null)
            {
                VcaCounters.AddRange(context.ChannelVcaCounters);
            }

            // As for channel counters: the first one is chosen when none is.
            if (VcaCounter == null || string.IsNullOrEmpty(VcaCounter.Id))
            {
                VcaCounter = VcaCounters.FirstOrDefault();
            }

            Update();
        }
    }
}
