using System.ComponentModel;

namespace Garvanex.Controls.Controls
{
    /// <summary>
    /// A splitter being dragged: <see cref="CurrentPosition"/> is the extent the first panel
    /// would get; setting Cancel keeps the splitter where it is.
    /// </summary>
    public class SplitMovingEventArgs : CancelEventArgs
    {
        public SplitMovingEventArgs(int currentPosition)
        {
            CurrentPosition = currentPosition;
        }

        public int CurrentPosition { get; }
    }
}
