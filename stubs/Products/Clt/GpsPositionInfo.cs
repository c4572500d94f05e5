// Stand-in for a GPS position a channel's stream reports.
using System;
using System.Collections.Generic;

namespace Clt
{
    public class GpsPositionInfo
    {
        public double Latitude { get; set; }
        public double Longitude { get; set; }
    }
}
