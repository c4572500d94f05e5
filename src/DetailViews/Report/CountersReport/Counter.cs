/*
 * Holds one selectable counter for the counters report. Two counters are equal when their
 * ChannelId and DeviceCounterId match; Id, Name and IsSelected are ignored, so list lookups and
 * set operations in the report view model match on those two fields alone.
 */
using CentralServer;
using Csc.Infrastructure.Utililities;
using System;

namespace Garvanex.Shell.Views.DetailViews.Report.CountersReport
{
    public class Counter : IEquatable<Counter>
    {
        public int ChannelId { get; set; }
        public int DeviceCounterId { get; set; }
        public int Id { get; set; }
        public bool IsSelected { get; set; }
        public string Name { get; set; }

        public bool Equals( Counter other )
        {
            if ( other == null )
                return false;
            return ChannelId == other.ChannelId && DeviceCounterId == other.DeviceCounterId;
        }

        public override bool Equals( object value )
        {
            if ( !( value is Counter ) )
                return false;
            var counter = (Counter)value;
            return Equals( counter );
        }

        public override int GetHashCode()
        {
            // The hash uses the same two fields that Equals compares, so counters that are equal
            // give the same hash in hash-based lookups.
            return HashHelper.GetHashCode( DeviceCounterId, ChannelId );
        }
    }
}
