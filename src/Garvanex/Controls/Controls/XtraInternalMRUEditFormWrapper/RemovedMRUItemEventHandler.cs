/*
 * Declares the handler signature for events that carry RemovedMRUItemEventArgs.
 */
namespace Garvanex.Controls.Controls.XtraInternalMRUEditFormWrapper
{
    public delegate void RemovedMRUItemEventHandler(object sender, RemovedMRUItemEventArgs e);
}
