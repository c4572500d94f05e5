// Stand-in for DevExpress XtraEditors BaseSpinEdit: a button editor whose up/down buttons, arrow keys and wheel step its value.
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors
{
    public abstract class BaseSpinEdit : ButtonEdit
    {
        protected BaseSpinEdit()
        {
            KeyDown += OnSpinKeyDown;
            MouseWheel += (s, e) =>
            {
                if (Properties.AllowMouseWheel && ContainsFocus)
                {
                    Spin(e.Delta > 0);
                }
            };
        }

        /// <summary>Steps the value once up or down.</summary>
        protected abstract void Spin(bool up);

        protected override void OnButtonPressed(EditorButton button)
        {
            if (button.Kind == ButtonPredefines.SpinUp || button.Kind == ButtonPredefines.Up)
            {
                Spin(true);
            }
            else if (button.Kind == ButtonPredefines.SpinDown || button.Kind == ButtonPredefines.Down)
            {
                Spin(false);
            }
        }

        private void OnSpinKeyDown(object sender, KeyEventArgs e)
        {
            if (Properties.ReadOnly)
            {
                return;
            }
            if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down)
            {
                Spin(e.KeyCode == Keys.Up);
                e.Handled = true;
            }
        }
    }
}
