/*
 * Presents a MotionExclusionGridViewModel as a dialog, with its caption taken from the shared
 * resource strings.
 */
namespace Garvanex.Shell.Views.DetailViews.Channel
{
    using Garvanex.Shell.Views.DetailViews.Channel.Editors;
    using Images = Garvanex.Shell.Images;
    using System.Drawing;

    public class MotionExclusionGridWrappedViewModel : WrappedDialogViewModel<MotionExclusionGridViewModel>
    {
        public MotionExclusionGridWrappedViewModel(MotionExclusionGridViewModel viewModel)
            : base(viewModel)
        {
            Caption = Garvanex.Shell.Properties.Resources.MotionExclusionGridDialogViewModel_Caption;
        }

        /// <summary>
        /// Gets the icon bitmap.
        /// </summary>
        /// <value>
        /// The icon bitmap.
        /// </value>
        public override Bitmap IconBitmap
        {
            // Read-only override that returns the motion detector icon on every read, so it can't
            // be changed per instance.
            get { return Images.icon_16_motion_detector; }
        }
    }
}
