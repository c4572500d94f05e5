// Stand-in for the receiver of a view port's stream notices.
using System;
using System.Collections.Generic;
using System.Drawing;

namespace Clt
{
    public interface IManagedViewPortNotificationHandler
    {
        void OnInfo(DateTime time, ImageCodec codec, Size imageSize, bool motionStatus, RectangleF viewPortVideoRect);
        void OnStatus(bool recordingStatus, int recordingError, int bitrate, double fps, int substreamBitrate, double substreamFps);
        void OnSubstreamListUpdated(List<SubstreamInfo> list);
        void OnCurrentSubstreamUpdated(SubstreamInfo info);
        void OnRenderModeListUpdated(RenderModeInfoEventArgs args);
        void OnDigitalPtzStatusUpdated(DigitalPtzStatusEventArgs args);
        void OnGpsPositionInfo(GpsPositionInfo args);
    }
}
