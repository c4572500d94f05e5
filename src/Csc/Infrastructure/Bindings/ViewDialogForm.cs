using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Resources;
using System.Windows.Forms;

namespace Csc.Infrastructure.Bindings
{
    /// <summary>
    /// The form DialogUtils.CreateDialog puts a view on; <see cref="Result"/> tells how the dialog
    /// ended. It opens at least as large as its view needs.
    /// </summary>
    public class ViewDialogForm : Form
    {
        private Control _focused;

        /// <summary>
        /// The view model of the dialog shown (null when the view has none).
        /// </summary>
        public IDialogViewModel ViewModel { get; internal set; }

        /// <summary>
        /// The view model's result, else one made from the form's DialogResult.
        /// </summary>
        public ViewDialogResult Result
        {
            get { return ViewModel?.Result ?? new ViewDialogResult(DialogResult == DialogResult.OK); }
        }

        protected override void OnLoad(EventArgs e)
        {
            FitToView(this, Controls.Cast<Control>().FirstOrDefault());
            base.OnLoad(e);
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            _focused = Refocus(this, _focused);
        }

        /// <summary>
        /// A form disabled while a dialog it opened shows keeps its focused control and focuses it again when
        /// enabled, as Windows does on activating it (Mono leaves that to a window manager, and its form's
        /// ActiveControl misses a control focused by a click). Gives the control to keep.
        /// </summary>
        public static Control Refocus(Form form, Control focused)
        {
            if (!form.Enabled)
            {
                focused = form;
                while (focused != null && !focused.Focused)
                {
                    focused = focused.Controls.Cast<Control>().FirstOrDefault(x => x.ContainsFocus);
                }

                return focused;
            }

            if (form.Visible && focused != null && !focused.IsDisposed && !focused.ContainsFocus)
            {
                focused.Focus();
            }

            return null;
        }

        /// <summary>
        /// Grows the form's client area, within the screen's working area, to the size that shows the
        /// view; a centered form stays centered, within the working area.
        /// </summary>
        public static void FitToView(Form form, Control view)
        {
            var area = Screen.FromControl(form).WorkingArea;
            if (form.WindowState == FormWindowState.Maximized)
            {
                // As large as the screen's working area also where no window manager maximizes it.
                form.StartPosition = FormStartPosition.Manual;
                form.Bounds = area;
            }

            if (view == null || form.WindowState != FormWindowState.Normal)
            {
                return;
            }

            var needed = GetNeededSize(view);
            var border = form.Size - form.ClientSize;
            var before = form.Size;
            var client = new Size(Math.Min(Math.Max(form.ClientSize.Width, needed.Width), area.Width - border.Width),
                Math.Min(Math.Max(form.ClientSize.Height, needed.Height), area.Height - border.Height));
            form.ClientSize = client;
            // Its size is the one just given (Mono's form tells its new size only once its window has taken it).
            var size = client + border;
            var location = form.Location - new Size((size.Width - before.Width) / 2, (size.Height - before.Height) / 2);
            if (form.StartPosition == FormStartPosition.CenterParent || form.StartPosition == FormStartPosition.CenterScreen)
            {
                // Centered on its owner (or the screen) here, as Mono centers a form only after loading it.
                var over = form.StartPosition == FormStartPosition.CenterParent && form.Owner != null ? form.Owner.Bounds : area;
                location = new Point(over.Left + (over.Width - size.Width) / 2, over.Top + (over.Height - size.Height) / 2);
                form.StartPosition = FormStartPosition.Manual;
            }

            if (form.StartPosition == FormStartPosition.Manual)
            {
                // Within the working area; a form placed before it grew keeps its center.
                form.Location = new Point(Math.Max(area.Left, Math.Min(location.X, area.Right - size.Width)), Math.Max(area.Top, Math.Min(location.Y, area.Bottom - size.Height)));
            }
        }

        /// <summary>
        /// The size a view needs: its layout's preferred size and the size it was designed with (its
        /// $this.Size resource); a container it holds docked to fill counts with the size that one needs,
        /// beside the controls docked around it, unless it scrolls.
        /// </summary>
        private static Size GetNeededSize(Control control)
        {
            var size = control.GetPreferredSize(Size.Empty);
            try
            {
                var designed = new ComponentResourceManager(control.GetType()).GetObject("$this.Size") as Size?;
                size = new Size(Math.Max(size.Width, designed?.Width ?? 0), Math.Max(size.Height, designed?.Height ?? 0));
            }
            catch (MissingManifestResourceException)
            {
            }

            var children = control.Controls.Cast<Control>().Where(x => x.Visible).ToList();
            var fill = children.FirstOrDefault(x => x.Dock == DockStyle.Fill && !x.AutoSize) as ScrollableControl;
            if (fill == null || fill.AutoScroll)
            {
                return size;
            }

            var inner = GetNeededSize(fill) + (fill.Size - fill.ClientSize) + control.Padding.Size;
            foreach (var docked in children.Where(x => x != fill))
            {
                var dockedSize = docked.AutoSize ? docked.GetPreferredSize(Size.Empty) : docked.Size;
                inner.Width += docked.Dock == DockStyle.Left || docked.Dock == DockStyle.Right ? dockedSize.Width : 0;
                inner.Height += docked.Dock == DockStyle.Top || docked.Dock == DockStyle.Bottom ? dockedSize.Height : 0;
            }

            return new Size(Math.Max(size.Width, inner.Width), Math.Max(size.Height, inner.Height));
        }
    }
}
