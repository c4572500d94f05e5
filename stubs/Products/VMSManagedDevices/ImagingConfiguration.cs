// Stand-in for the ONVIF imaging settings of a channel.
using System;
using System.Collections.Generic;

namespace VMSManagedDevices.Serialization.Data
{
    public class ImagingConfiguration
    {
        public float? Brightness { get; set; }
        public float? ColorSaturation { get; set; }
        public float? Contrast { get; set; }
        public float? Sharpness { get; set; }
        public IrCutFilterMode? IrCutFilter { get; set; }
        public FocusConfiguration Focus { get; set; }
        public WhiteBalance WhiteBalance { get; set; }
        public BacklightCompensation BacklightCompensation { get; set; }
        public WideDynamicRange WideDynamicRange { get; set; }
        public Exposure Exposure { get; set; }
    }
}
