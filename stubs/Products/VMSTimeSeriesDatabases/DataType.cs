// Stand-in for the data types of a time series database field.
using System;
using System.Collections.Generic;

namespace VMSTimeSeriesDatabases.Serialization
{
    public enum DataType
    {
        Text, Integer, Float, Boolean, DateTime, ByteArray, Array
    }
}
