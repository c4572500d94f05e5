// Stand-in for the view port renderer's digital PTZ position (relative pan, tilt and zoom).
namespace ViewPortRendering
{
    public struct PtzPosition
    {
        public float Pan { get; set; }
        public float Tilt { get; set; }
        public float Zoom { get; set; }
    }
}
