/*
 * Builds a small info dialog in code and fills it from a CscSimpleInfoViewModel when the base view
 * binds one. BindViewModel copies the view model's values into the controls once, and
 * UnbindViewModel blanks them again. The OK button closes the dialog through the view model, or
 * closes the hosting form when there is no view model.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Garvanex.Controls.Controls;

namespace Csc.Views
{
    /// <summary>
    /// Shows a <see cref="CscSimpleInfoViewModel"/>: its icon beside the heading, the text and the
    /// note, and an OK button that closes the dialog.
    /// </summary>
    public class CscSimpleInfoView : CscXtraView
    {
        private readonly PictureBox _icon;
        private readonly Label _heading;
        private readonly Label _text;
        private readonly Label _note;
        private readonly Button _ok;

        public CscSimpleInfoView()
        {
            _icon = new PictureBox { Name = "_icon", SizeMode = PictureBoxSizeMode.CenterImage, Size = new Size(40, 40), Dock = DockStyle.Left };
            _heading = new Label { Name = "_heading", Dock = DockStyle.Top, AutoSize = false, Height = 24, Font = new Font(Font, FontStyle.Bold) };
            _text = new Label { Name = "_text", Dock = DockStyle.Fill, AutoSize = false };
            _note = new Label { Name = "_note", Dock = DockStyle.Bottom, AutoSize = false, Height = 20 };
            _ok = new Button { Name = "_ok", Text = "OK", Dock = DockStyle.Right, Width = 80 };
            _ok.Click += OnOkClick;
            var body = new Panel { Dock = DockStyle.Fill, Padding = new Padding(8, 0, 0, 0) };
            body.Controls.Add(_text);
            body.Controls.Add(_heading);
            body.Controls.Add(_note);
            var footer = new Panel { Dock = DockStyle.Bottom, Height = 30, Padding = new Padding(0, 4, 0, 0) };
            footer.Controls.Add(_ok);
            // Docking runs in the reverse of the order added: the footer takes the bottom first,
            // then the icon takes the left edge, and the body fills what remains; the same holds
            // inside the body for the note, the heading and the text.
            Controls.Add(body);
            Controls.Add(_icon);
            Controls.Add(footer);
            Padding = new Padding(12);
            Size = new Size(420, 200);
        }

        private CscSimpleInfoViewModel InfoViewModel => ViewModel as CscSimpleInfoViewModel;

        protected override void BindViewModel()
        {
            base.BindViewModel();
            var viewModel = InfoViewModel;
            // A view model of another type leaves the controls as they are.
            if (viewModel == null)
            {
                return;
            }
            _icon.Image = viewModel.IconBitmap;
            // Hiding the icon when there is no bitmap, and the note when it is empty, lets the
            // docked neighbours take the freed space.
            _icon.Visible = viewModel.IconBitmap != null;
            _heading.Text = viewModel.Heading;
            _text.Text = viewModel.Text;
            _note.Text = viewModel.Note;
            _note.Visible = !string.IsNullOrEmpty(viewModel.Note);
        }

        protected override void UnbindViewModel()
        {
            _icon.Image = null;
            _heading.Text = _text.Text = _note.Text = string.Empty;
            base.UnbindViewModel();
        }

        private void OnOkClick(object sender, EventArgs e)
        {
            var viewModel = InfoViewModel;
            // With a view model, the close goes through it with true; otherwise the form that
            // hosts the view is closed directly.
            if (viewModel != null)
            {
                viewModel.Close(true);
            }
            else
            {
                FindForm()?.Close();
            }
        }
    }
}
