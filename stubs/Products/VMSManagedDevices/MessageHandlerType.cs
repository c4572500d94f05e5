// Stand-in for the kinds of ONVIF event handler a channel can hold.
using System;
using System.Collections.Generic;

namespace VMSManagedDevices.Serialization.Data
{
    public enum MessageHandlerType
    {
        GenericMessageHandler, TamperingMessageHandler, MotionDetectionMessageHandler, DataLossMessageHandler, Convert, Camera, BiDirectional, Static
    }
}
