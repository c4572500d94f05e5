namespace Garvanex.Controls.Controls
{
    /// <summary>
    /// Icon text editor that hides what is typed.
    /// </summary>
    public class CscIconPasswordEdit : CscIconTextEdit
    {
        public CscIconPasswordEdit()
        {
            Properties.UseSystemPasswordChar = true;
            base.Properties.UseSystemPasswordChar = true;
        }
    }
}
