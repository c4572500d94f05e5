/*
 * Rolls the per-stream archive statistics of one storage up into one summary per recording stream
 * type. Aggregate walks every channel and every stream inside it, keeping the earliest valid begin
 * time, the latest valid end time and running sums of duration, sample count and sizes. Channels
 * are merged, so streams of the same type from two channels feed one entry.
 */
using Csc.Infrastructure.Utililities;
using Garvanex.Shell.Helpers;
using CentralServer;
using System;
using System.Collections.Generic;
using ArchiveStatistic = CentralServer.ArchiveStatistic;

namespace Garvanex.Shell.Views.TableViews.Monitoring.Storages
{
    public class StorageDataAggregator
    {
        public Dictionary<RecordingStreamTypes, AggregatedStorageData> Aggregate(ArchiveStatistic.Storage storage)
        {
            var result = new Dictionary<RecordingStreamTypes, AggregatedStorageData>();

            foreach(var channel in storage.Channels)
            {

                foreach(var stream in channel.Streams)
                {
                    // Fetches the entry for this stream type or creates one carrying the type, so
                    // all streams of a type accumulate into the same object.
                    var storageData = result.GetOrCreate(stream.Type, () => new AggregatedStorageData
                    {
                        StreamType = stream.Type
                    });

                    var beginTime = ConversionHelpers.FromAODate(stream.BeginTime);

                    // Begin times that IsInvalidOrZero flags are skipped; otherwise the minimum
                    // wins, e.g. streams starting at 08:00 and 06:00 leave 06:00.
                    if (beginTime.IsInvalidOrZero() == false && (storageData.BeginTime == null || beginTime < storageData.BeginTime))
                    {
                        storageData.BeginTime = beginTime;
                    }

                    var endTime = ConversionHelpers.FromAODate(stream.EndTime);

                    if (endTime.IsInvalidOrZero() == false && (storageData.EndTime == null || endTime > storageData.EndTime))
                    {
                        storageData.EndTime = endTime;
                    }

                    // Only positive values are added, so zero or negative figures from a stream
                    // never lower a total.
                    if (stream.Duration > TimeSpan.Zero)
                        storageData.DataDuration += stream.Duration;
                    if (stream.SampleCount > 0)
                        storageData.SampleCount += stream.SampleCount;
                    if (stream.DataSize > 0)
                        storageData.DataSize += stream.DataSize;
                    if (stream.ProtectedDataSize > 0)
                        storageData.ProtectedDataSize += stream.ProtectedDataSize;
                    if (stream.ProtectedInterval > 0)
                        storageData.ProtectedInterval += stream.ProtectedInterval;
                }

            }
            
            return result;
        }
    }
}
