using DevExpress.XtraWaitForm;

namespace Garvanex.Controls.UserControls
{
    /// <summary>
    /// A "please wait" panel with a caption and a description, shown over a view while it loads.
    /// </summary>
    public class CscProgressPanel : ProgressPanel
    {
    }
}
