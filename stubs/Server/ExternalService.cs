// Stand-in for the video management server's ExternalService configuration object, with the members the console uses.

using System.Collections.Generic;
using System.Linq;

namespace CentralServer
{
    public class ExternalService : Resource, IEnableable
    {
        public override CSObjectTypes ObjectType => CSObjectTypes.ExternalService;

        protected override ResourceType DefaultType => ResourceType.ExternalService;

        public const string ActiveGuardServiceType = "ActiveGuard";

        public const string CamioServiceType = "Camio";

        public int ServerId { get; set; }

        public string ServiceType { get; set; }

        public bool IsEnabled { get; set; }

        public string Configuration { get; set; }

        public string SearchCriteria { get; set; }

        /// <summary>
        /// The events the service can send (id and title), as its configuration pages set them.
        /// </summary>
        public List<TitleIdPair> TargetEvents { get; set; } = new List<TitleIdPair>();

        /// <summary>
        /// The actions the service can carry out (id and title).
        /// </summary>
        public List<TitleIdPair> TargetActions { get; set; } = new List<TitleIdPair>();

        public List<TitleIdPair> GetTargetEventList()
        {
            return Copy(TargetEvents);
        }

        public void SetTargetEventList(List<TitleIdPair> events)
        {
            TargetEvents = Copy(events);
        }

        public List<TitleIdPair> GetTargetActionList()
        {
            return Copy(TargetActions);
        }

        private static List<TitleIdPair> Copy(IEnumerable<TitleIdPair> list)
        {
            return (list ?? Enumerable.Empty<TitleIdPair>()).Where(x => x != null).Select(x => new TitleIdPair { Id = x.Id, Title = x.Title }).ToList();
        }
    }
}
