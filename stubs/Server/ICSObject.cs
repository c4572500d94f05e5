// Stand-in for the video management server's ICSObject: what every configuration object of the server offers.

using System;

namespace CentralServer
{
    public interface ICSObject : ICloneable
    {
        /// <summary>
        /// The server's id of the object; zero or negative while the object is new (not yet saved).
        /// </summary>
        int Id { get; set; }

        CSObjectTypes ObjectType { get; }

        DatabaseType DatabaseType { get; set; }

        /// <summary>
        /// Built into the server; the console does not delete or rename it.
        /// </summary>
        bool IsSystemObject { get; }

        bool IsNew();

        CsId GetCsId();

        UpdateRequestObject ToUpdateRequestObject();

        UpdateRequestObject ToDeleteRequestObject();
    }
}
