// Stand-in for the video management server's UpdateRequestObject: one object to create, change or delete.

namespace CentralServer
{
    public class UpdateRequestObject
    {
        private static int _lastCookie;

        public UpdateRequestObject(RequestOperationType operationType, ICSObject csObject)
        {
            OperationType = operationType;
            CSObject = csObject;
            Cookie = System.Threading.Interlocked.Increment(ref _lastCookie);
        }

        public RequestOperationType OperationType { get; set; }

        public ICSObject CSObject { get; set; }

        /// <summary>
        /// Names this entry; a failed request reports the cookie of the entry that failed.
        /// </summary>
        public int Cookie { get; set; }
    }
}
