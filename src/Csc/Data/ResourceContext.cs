using System;
using System.Collections.Generic;
using CentralServer;
using Csc.Data.Local;

namespace Csc.Data
{
    /// <summary>
    /// Where a new or edited object comes from and belongs: the group, server, folder or resource
    /// it is made in or for, an object to copy, the wizard data set it lives in, and what to do
    /// with it right after it is made.
    /// </summary>
    public class ResourceContext
    {
        /// <summary>
        /// Run on a new object right after it is made, before it is shown.
        /// </summary>
        public Action<ICSObject> AfterCreate { get; set; }

        /// <summary>
        /// The resource a new event or action is made for.
        /// </summary>
        public IResource ApplyTo { get; set; }

        /// <summary>
        /// The object a new one copies.
        /// </summary>
        public ICSObject CopyFrom { get; set; }

        /// <summary>
        /// The object the editing started from.
        /// </summary>
        public ICSObject Source { get; set; }

        /// <summary>
        /// The group a new resource is made in.
        /// </summary>
        public IResource ParentGroup { get; set; }

        /// <summary>
        /// The server a new object is made on.
        /// </summary>
        public Server Server { get; set; }

        /// <summary>
        /// The folder a new resource is made in; null for the session's default folder.
        /// </summary>
        public int? FolderId { get; set; }

        /// <summary>
        /// The channel a new object is made for; null when none.
        /// </summary>
        public int? DeviceChannelId { get; set; }

        /// <summary>
        /// The wizard data set a new object is added to, instead of the server.
        /// </summary>
        public CsObjectDataSet DataSet { get; set; }

        /// <summary>
        /// The counters of the channel's video analytics, for a new counter.
        /// </summary>
        public List<ChannelVcaCounter> ChannelVcaCounters { get; set; }

        /// <summary>
        /// A new action keeps the action type it was made with.
        /// </summary>
        public bool IsActionTypeFixed { get; set; }

        /// <summary>
        /// A new counter counts in a zone.
        /// </summary>
        public bool IsZoneCounter { get; set; }
    }
}
