using System.Linq;
using CentralServer;
using Csc.Data;
using Garvanex.Shell.Views.Common;

namespace Garvanex.Shell.Views.DetailViews.Channel
{
    public partial class VideoAnalyticsDetailViewModel
    {
        /// <summary>
        /// Runs after the channel is saved: the channel's VCA events keep their rule's name with
        /// the rule's id, so an event whose rule was renamed on this page gets the new name and is
        /// saved. Events of rules that no longer exist are left as they are.
        /// </summary>
        private void SynchronizeEvents(int channelId)
        {
            var rules = GenerateVcaConfiguration()?.ZoneCounterConfig?.EventRules;
            if (rules == null)
            {
                return;
            }

            var request = new UpdateRequest();
            var events = Globals.CurrentSession.DataReader.GetCache<CentralServer.Event>().Values
                .Where(x => x.EventType == EventTypes.VcaEvent && x.SourceId == channelId)
                .ToList();
            foreach (var @event in events)
            {
                var wrapper = new VcaEventWrapper((CentralServer.Event)@event.Clone());
                var ruleId = System.Convert.ToString(wrapper.VcaRuleData.Id);
                var rule = rules.FirstOrDefault(x => x.Id == ruleId);
                if (rule == null || rule.Name == wrapper.VcaRuleData.Title)
                {
                    continue;
                }

                wrapper.VcaRuleData.Title = rule.Name;
                wrapper.EncodeParameters();
                request.UpdateRequestObjects.Add(wrapper.Event.ToUpdateRequestObject());
            }

            if (request.UpdateRequestObjects.Count > 0)
            {
                Utils.UpdateObjects(request.UpdateRequests);
            }
        }
    }
}
