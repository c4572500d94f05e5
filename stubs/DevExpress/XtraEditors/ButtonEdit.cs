// Stand-in for DevExpress XtraEditors ButtonEdit: a text editor with buttons beside the text; pressing one raises ButtonPressed and ButtonClick.
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class ButtonEdit : TextEdit
    {
        private readonly FlowLayoutPanel _buttonPanel;
        private readonly FlowLayoutPanel _leftButtonPanel;

        public ButtonEdit()
        {
            _buttonPanel = new FlowLayoutPanel { Dock = DockStyle.Right, AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink, WrapContents = false, Margin = Padding.Empty, Padding = Padding.Empty };
            _leftButtonPanel = new FlowLayoutPanel { Dock = DockStyle.Left, AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink, WrapContents = false, Margin = Padding.Empty, Padding = Padding.Empty };
            Controls.Add(_buttonPanel);
            Controls.Add(_leftButtonPanel);
            MaskBox.BringToFront();
            BuildButtons();
        }

        public event ButtonPressedEventHandler ButtonClick;

        public event ButtonPressedEventHandler ButtonPressed;

        public new RepositoryItemButtonEdit Properties => (RepositoryItemButtonEdit)base.Properties;

        public override string EditorTypeName => "ButtonEdit";

        /// <summary>Presses the button as a click would: raises ButtonPressed, then ButtonClick.</summary>
        public void PerformClick(EditorButton button)
        {
            if (button == null || !button.Enabled || !Enabled)
            {
                return;
            }
            var e = new ButtonPressedEventArgs(button);
            Properties.RaiseButtonPressed(this, e);
            ButtonPressed?.Invoke(this, e);
            OnButtonPressed(button);
            Properties.RaiseButtonClick(this, e);
            ButtonClick?.Invoke(this, e);
        }

        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemButtonEdit();

        /// <summary>What the editor itself does when a button is pressed (popups open, spins step).</summary>
        protected virtual void OnButtonPressed(EditorButton button)
        {
        }

        protected override void OnPropertiesChanged()
        {
            base.OnPropertiesChanged();
            BuildButtons();
        }

        private void BuildButtons()
        {
            if (_buttonPanel == null)
            {
                return;
            }
            _buttonPanel.Controls.Clear();
            _leftButtonPanel.Controls.Clear();
            foreach (var editorButton in base.Properties is RepositoryItemButtonEdit properties ? properties.Buttons : new EditorButtonCollection())
            {
                if (!editorButton.Visible || editorButton.Kind == ButtonPredefines.Separator)
                {
                    continue;
                }
                if (this is BaseSpinEdit && editorButton.Kind == ButtonPredefines.Combo)
                {
                    // A spin editor draws its combo button as an up and a down button.
                    AddButtonControl(new EditorButton(ButtonPredefines.SpinUp) { Enabled = editorButton.Enabled }, editorButton.IsLeft);
                    AddButtonControl(new EditorButton(ButtonPredefines.SpinDown) { Enabled = editorButton.Enabled }, editorButton.IsLeft);
                    continue;
                }
                AddButtonControl(editorButton, editorButton.IsLeft);
            }
        }

        private void AddButtonControl(EditorButton editorButton, bool isLeft)
        {
            // The editor's own button draws its glyph (Mono's Button leaves glyphs like the combo arrow out).
            var button = new SimpleButton
            {
                Text = editorButton.Image == null ? editorButton.GetDisplayText() : editorButton.Caption,
                Image = editorButton.Image,
                Enabled = editorButton.Enabled,
                Width = editorButton.Width > 0 ? editorButton.Width : 20,
                Height = MaskBox.PreferredHeight,
                Margin = Padding.Empty,
                AllowFocus = false,
                Tag = editorButton
            };
            // ButtonPressed and ButtonClick both fire together on the button's Click here. In
            // DevExpress, ButtonPressed comes as the button is pressed and ButtonClick only after
            // it is released.
            button.Click += (s, e) => PerformClick((EditorButton)((Control)s).Tag);
            (isLeft ? _leftButtonPanel : _buttonPanel).Controls.Add(button);
        }
    }
}
