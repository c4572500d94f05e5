// Stand-in for the view port renderer's contract of managed code drawing into a view port.
using System;
using System.Windows;

namespace ViewPortRendering
{
    public interface IManagedViewPortRenderHandler
    {
        bool OnPreRender(IntPtr renderingTarget, Rect rect, Rect clip, bool forced);
        bool OnRender(IntPtr renderTargetPtr, IntPtr directWriteFactoryPtr, Rect rect, Rect clip);
        void OnRenderInitialize(IntPtr renderTargetPtr, IntPtr directWriteFactoryPtr);
        void OnRenderDeinitialize();
        void OnSetDPtzPosition(PtzPosition position);
        PtzPosition OnGetDPtzPosition();
        void OnSetTiledScreen(bool isTiledScreen);
        void OnSetBackgroundColor(float r, float g, float b);
    }
}
