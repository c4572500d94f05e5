// Stand-in for the video management server's query of a database: which kind of entity, with which filter.

namespace CentralServer
{
    public class GetRequest
    {
        public string EntityType { get; set; }

        public LogicalExpression Filter { get; set; }
    }
}
