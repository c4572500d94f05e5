namespace Garvanex.Controls.UserControls
{
    /// <summary>
    /// A text field behind a check box: like <see cref="CscCheckedPasswordBox2"/>, but the text
    /// shows.
    /// </summary>
    public class CscCheckedTextBox1 : CscCheckedPasswordBox2
    {
        public CscCheckedTextBox1()
        {
            TextEdit1Properties.UseSystemPasswordChar = false;
            TextEdit2Properties.UseSystemPasswordChar = false;
        }
    }
}
