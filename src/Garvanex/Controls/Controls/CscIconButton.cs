using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Garvanex.Controls.Helpers;

namespace Garvanex.Controls.Controls
{
    /// <summary>
    /// A clickable icon with an optional text, drawn as a label. <see cref="Inflate"/> widens the
    /// hover frame by that many pixels; <see cref="IsRounded"/> rounds its corners. As a button of
    /// a form it gives <see cref="DialogResult"/> to the form when clicked.
    /// </summary>
    public class CscIconButton : LabelControl, ICscControl, IButtonControl
    {
        public CscIconButton()
        {
            // A button: Tab reaches it, and Space or Enter clicks it.
            SetStyle(System.Windows.Forms.ControlStyles.Selectable, true);
            TabStop = true;
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public CscControlProperties CscControlProperties { get; } = new CscControlProperties();

        [DefaultValue(DialogResult.None)]
        public DialogResult DialogResult { get; set; }

        [DefaultValue(0)]
        public int Inflate { get; set; }

        [DefaultValue(true)]
        public bool IsRounded { get; set; } = true;

        public new Image Image
        {
            get { return Appearance.Image; }
            set { Appearance.Image = value; }
        }

        public void NotifyDefault(bool value)
        {
        }

        public void PerformClick()
        {
            if (Enabled)
                OnClick(EventArgs.Empty);
        }

        protected override bool IsInputKey(Keys keyData)
        {
            return keyData == Keys.Enter || base.IsInputKey(keyData);
        }

        protected override void OnKeyUp(KeyEventArgs e)
        {
            base.OnKeyUp(e);
            if (e.KeyCode == Keys.Space || e.KeyCode == Keys.Enter)
                PerformClick();
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            Invalidate();
        }

        protected override void OnLostFocus(EventArgs e)
        {
            base.OnLostFocus(e);
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (Focused)
                ControlPaint.DrawFocusRectangle(e.Graphics, ClientRectangle);
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            var form = FindForm();
            if (form != null && DialogResult != DialogResult.None)
                form.DialogResult = DialogResult;
        }
    }
}
