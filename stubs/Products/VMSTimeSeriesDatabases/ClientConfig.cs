// Stand-in for what clients of a time series database are given: its data schema.
using System;
using System.Collections.Generic;

namespace VMSTimeSeriesDatabases.Serialization
{
    public class ClientConfig
    {
        public DataSchema DataSchema { get; set; }
    }
}
