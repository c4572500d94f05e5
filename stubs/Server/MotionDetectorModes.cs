// Stand-in for the video management server's MotionDetectorModes values, with the members the console uses.

namespace CentralServer
{
    public enum MotionDetectorModes
    {
        Disabled,
        HardwareMotionDetection,
        SoftwareMotionDetectionAdaptive,
        SoftwareMotionDetectionPerformance,
        Off,
        Hotspots,
        Grid,
        HotspotsAdvance,
        Light,
        Auto,
        Smart,
        ModeMotion2,
        ModeMotion,
        ModeOff,
        ModeCSG,
        Hardware,
        SoftwareHA,
        SoftwareHP,
        None,
        SoftwareHighSpeed,
        SoftwareAccurate,
        HardwareOrSoftwareHighPerformance,
        HardwareOrSoftwareHighAccuracy,
    }
}
