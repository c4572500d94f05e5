// Stand-in for the device library's inclusive float range of an option (Min..Max).
using System;
using System.Collections.Generic;

namespace VMSManagedDevices.Serialization.Data
{
    public class FloatRange
    {
        public float Min { get; set; }
        public float Max { get; set; }

        public bool Contains(float value)
        {
            return value >= Min && value <= Max;
        }
    }
}
