// Stand-in for the video management server's ExternalService configuration object, with the members the console uses.

namespace CentralServer
{
    public class ExternalService : Resource
    {
        public override CSObjectTypes ObjectType => CSObjectTypes.ExternalService;

        protected override ResourceType DefaultType => ResourceType.ExternalService;

        public string ActiveGuardServiceType { get; set; }

        public string CamioServiceType { get; set; }

        public int ServerId { get; set; }

        public ExternalService ServiceType { get; set; }

        public bool IsEnabled { get; set; }

        public string Configuration { get; set; }

        public string SearchCriteria { get; set; }
    }
}
