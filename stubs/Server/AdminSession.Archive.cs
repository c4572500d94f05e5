// Stand-in for the video management server's archive requests. The stand-in records no video: each storage lists
// the channels that record to it, with an empty main stream where a recording configuration records it; protected
// intervals are kept per track in memory.

using System;
using System.Collections.Generic;
using System.Linq;
using Clt;

namespace CentralServer
{
    public partial class AdminSession
    {
        /// <summary>
        /// The archive statistics of a server, or of every server for 0.
        /// </summary>
        public List<ArchiveStatistic.Server> GetArhiveStatistic(int serverId)
        {
            ThrowIfClosed();
            var channels = _server.GetObjects<DeviceChannel>();
            var storages = _server.GetObjects<ServerStorage>();
            var directories = _server.GetObjects<StorageDirectory>();
            var now = DateTime.Now;
            return _server.GetObjects<Server>()
                .Where(x => serverId == 0 || x.Id == serverId)
                .Select(server => new ArchiveStatistic.Server
                {
                    Id = server.Id,
                    UpdateTime = now,
                    Storages = storages.Where(x => x.ServerId == server.Id).Select(storage => new ArchiveStatistic.Storage
                    {
                        ServerId = server.Id,
                        // a channel writes to the first directory of its storage (see AddRecordingStream)
                        Path = directories.Where(x => x.StorageId == storage.Id).OrderBy(x => x.PriorityIndex).FirstOrDefault()?.Path ?? storage.Title,
                        Channels = channels.Where(x => x.MainStorageId == storage.Id).Select(channel => new ArchiveStatistic.Channel
                        {
                            ParentId = channel.SourceGuid.ToString("D"),
                            Title = channel.Title,
                            ServerId = server.Id,
                            // the main stream, while a recording configuration records it (nothing recorded yet)
                            Streams = channel.RecordingGroupId == 0 ? new List<ArchiveStatistic.Stream>() : new List<ArchiveStatistic.Stream> { new ArchiveStatistic.Stream { Type = RecordingStreamTypes.VideoCompressed } }
                        }).ToList()
                    }).ToList()
                })
                .ToList();
        }

        /// <summary>
        /// Reads, protects or unprotects intervals of a track's archive; the handler gets the answer before this
        /// returns. Returns 0, or ObjectNotFound for an unknown server.
        /// </summary>
        public int SendManageArchiveRequest(ManageArchiveRequest request, IManagedManageArchiveHandler handler)
        {
            ThrowIfClosed();
            if (request == null || _server.GetObject<Server>(request.ServerId) == null)
            {
                return unchecked((int)ServerErrorCode.ObjectNotFound);
            }

            var intervals = _server.GetProtectedIntervals(request.TrackId);
            Dictionary<DateTime, DateTime> answer = null;
            lock (intervals)
            {
                switch (request.RequestType)
                {
                    case ManageArchiveRequest.Type.Get:
                        answer = new Dictionary<DateTime, DateTime>(intervals);
                        break;
                    case ManageArchiveRequest.Type.Protect:
                        intervals[request.TimeFrom] = request.TimeTo;
                        break;
                    case ManageArchiveRequest.Type.Unprotect:
                        foreach (var key in intervals.Where(x => x.Key < request.TimeTo && x.Value > request.TimeFrom).Select(x => x.Key).ToList())
                        {
                            intervals.Remove(key);
                        }

                        break;
                }
            }

            handler?.OnManageArchiveProgress(new ManageArchiveHandlerArgs { State = ManageArchiveHandlerArgs.RequestState.EndOfData, Intervals = answer });
            return 0;
        }
    }
}
