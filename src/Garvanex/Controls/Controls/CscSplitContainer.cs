using System;
using System.ComponentModel;
using Garvanex.Controls.Helpers;

namespace Garvanex.Controls.Controls
{
    /// <summary>
    /// Two panels with a movable splitter between them.
    /// </summary>
    public class CscSplitContainer : DevExpress.XtraEditors.SplitContainerControl, ICscControl
    {
        public CscSplitContainer()
        {
            base.SplitterMoving += (sender, e) =>
            {
                var handler = SplitterMoving;
                if (handler == null)
                {
                    return;
                }

                var args = new SplitMovingEventArgs(e.SplitX);
                handler(this, args);
                e.Cancel = args.Cancel;
            };
        }

        /// <summary>
        /// Raised while the splitter is dragged, before it moves.
        /// </summary>
        public new event EventHandler<SplitMovingEventArgs> SplitterMoving;

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public CscControlProperties CscControlProperties { get; } = new CscControlProperties();
    }
}
