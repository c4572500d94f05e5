/*
 * Choices for how a bulk edit sets motion detection on many channels, from disabled through
 * hardware, software or either, in high-performance or high-accuracy forms. Each member's Display
 * attribute names a key in Properties.Resources, so the label shown comes from that resource
 * rather than from the member name.
 */
using System.ComponentModel.DataAnnotations;

namespace Garvanex.Shell.Views.BulkEdit.MultipleChannel.Pages.MotionDetector
{
    public enum MotionDetectorUpdateMode
    {
        /// <summary>
        /// With no explicit numbers, None is 0 and each later member is one more, so inserting or
        /// reordering members changes their stored values.
        /// </summary>
        [Display(ResourceType = typeof(Properties.Resources), Name = "MotionDetectorUpdateMode_None")]
        None,
        [Display(ResourceType = typeof(Properties.Resources), Name = "MotionDetectorUpdateMode_Disabled")]
        Disabled,
        [Display(ResourceType = typeof(Properties.Resources), Name = "MotionDetectorUpdateMode_HardwareOrSoftwareHighPerformance")]
        HardwareOrSoftwareHighPerformance,
        [Display(ResourceType = typeof(Properties.Resources), Name = "MotionDetectorUpdateMode_HardwareOrSoftwareHighAccuracy")]
        HardwareOrSoftwareHighAccuracy,
        [Display(ResourceType = typeof(Properties.Resources), Name = "MotionDetectorUpdateMode_Hardware")]
        Hardware,
        [Display(ResourceType = typeof(Properties.Resources), Name = "MotionDetectorUpdateMode_SoftwareHighPerformance")]
        SoftwareHighPerformance,
        [Display(ResourceType = typeof(Properties.Resources), Name = "MotionDetectorUpdateMode_SoftwareHighAccuracy")]
        SoftwareHighAccuracy
    }
}
