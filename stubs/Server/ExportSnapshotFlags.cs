// Stand-in for the video management server's overlays drawn on an exported snapshot: the video analytics objects and
// the external data.

using System;

namespace CentralServer
{
    [Flags]
    public enum ExportSnapshotFlags
    {
        None = 0,
        VcaObjectsOverlayEnabled = 1 << 0,
        ExternalDataOverlayEnabled = 1 << 1,
    }
}
