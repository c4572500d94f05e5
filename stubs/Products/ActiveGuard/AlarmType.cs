// Stand-in for the alarm kinds the analytics service raises.
using System;
using System.Collections.Generic;

namespace ActiveGuard.Serialization
{
    public enum AlarmType
    {
        None = 0, FaceMatched = 1, FaceNotMatched = 2, PersonDetected = 3
    }
}
