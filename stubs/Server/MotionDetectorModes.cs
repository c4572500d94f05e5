// Stand-in for the video management server's MotionDetectorModes values, with the members the console uses.

namespace CentralServer
{
    public enum MotionDetectorModes
    {
        Disabled,
        HardwareMotionDetection,
        SoftwareMotionDetectionAdaptive,
        SoftwareMotionDetectionPerformance,

        // The channel's motion detector page, its list and its view name the same four modes (the list's words are
        // the formatter's for the four above; the fourth, region masks, is left out for models without them).
        Off = Disabled,
        Hotspots = HardwareMotionDetection,
        Grid = SoftwareMotionDetectionAdaptive,
        HotspotsAdvance = SoftwareMotionDetectionPerformance,
        ModeOff = Disabled,
        ModeMotion = HardwareMotionDetection,
        ModeMotion2 = SoftwareMotionDetectionAdaptive,
        ModeCSG = SoftwareMotionDetectionPerformance,
        Hardware = HardwareMotionDetection,
        SoftwareHA = SoftwareMotionDetectionAdaptive,
        SoftwareHP = SoftwareMotionDetectionPerformance,

        Light = 4,
        Auto,
        Smart,
        None,
        SoftwareHighSpeed,
        SoftwareAccurate,
        HardwareOrSoftwareHighPerformance,
        HardwareOrSoftwareHighAccuracy,
    }
}
