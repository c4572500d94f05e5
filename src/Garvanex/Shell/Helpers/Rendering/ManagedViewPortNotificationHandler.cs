/*
 * Implements the view port notification interface explicitly with empty bodies, so each info,
 * status, substream, render mode, digital PTZ and GPS callback it receives is accepted and
 * ignored.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace Garvanex.Shell.Helpers.Rendering {
    using Clt;

    /// <summary>
    /// The members are explicit implementations, so they can only be called through an
    /// IManagedViewPortNotificationHandler reference and are not virtual.
    /// </summary>
    public class ManagedViewPortNotificationHandler : IManagedViewPortNotificationHandler {
        void IManagedViewPortNotificationHandler.OnInfo(DateTime time, ImageCodec codec, Size imageSize, bool motionStatus, RectangleF viewPortVideoRect) { }

        void IManagedViewPortNotificationHandler.OnStatus(bool recordingStatus, int recordingError, int bitrate, double fps, int substreamBitrate, double substreamFps) { }

        void IManagedViewPortNotificationHandler.OnSubstreamListUpdated(List<SubstreamInfo> list) { }

        void IManagedViewPortNotificationHandler.OnCurrentSubstreamUpdated(SubstreamInfo info) { }

        void IManagedViewPortNotificationHandler.OnRenderModeListUpdated(RenderModeInfoEventArgs args) { }

        void IManagedViewPortNotificationHandler.OnDigitalPtzStatusUpdated(DigitalPtzStatusEventArgs args) { }

        void IManagedViewPortNotificationHandler.OnGpsPositionInfo(GpsPositionInfo args) { }
    }
}
