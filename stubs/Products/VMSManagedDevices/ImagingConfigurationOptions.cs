// Stand-in for the ONVIF imaging options of a channel.
using System;
using System.Collections.Generic;

namespace VMSManagedDevices.Serialization.Data
{
    public class ImagingConfigurationOptions
    {
        public FloatRange Brightness { get; set; }
        public FloatRange ColorSaturation { get; set; }
        public FloatRange Contrast { get; set; }
        public FloatRange Sharpness { get; set; }
        public List<IrCutFilterMode> IrCutFilterModes { get; set; }
        public FocusOptions Focus { get; set; }
        public WhiteBalanceOptions WhiteBalance { get; set; }
        public BacklightCompensationOptions BacklightCompensation { get; set; }
        public WideDynamicRangeOptions WideDynamicRange { get; set; }
        public ExposureOptions Exposure { get; set; }
    }
}
