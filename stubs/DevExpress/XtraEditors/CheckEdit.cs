// Stand-in for DevExpress XtraEditors CheckEdit: a check box editor over a WinForms CheckBox; EditValue follows the check state (ValueChecked/ValueUnchecked).
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class CheckEdit : BaseEdit
    {
        private readonly CheckBox _checkBox;
        private bool _updating;

        public CheckEdit()
        {
            // The glyph and caption are a WinForms CheckBox in this stub, drawn by WinForms rather
            // than by the DevExpress skin.
            _checkBox = new CheckBox { Dock = DockStyle.Fill, AutoCheck = true, UseMnemonic = false, AutoSize = true };
            _checkBox.CheckStateChanged += OnCheckBoxStateChanged;
            ForwardEvents(_checkBox);
            Controls.Add(_checkBox);
            // The editor takes no focus itself, its check box does (as a text editor's text box).
            SetStyle(ControlStyles.Selectable, false);
            Size = new Size(75, 19);
            SetEditValueSilently(false);
            ApplyCheckBoxSettings();
        }

        public event EventHandler CheckedChanged;

        public event EventHandler CheckStateChanged;

        public new RepositoryItemCheckEdit Properties => (RepositoryItemCheckEdit)base.Properties;

        public override string EditorTypeName => "CheckEdit";

        public bool Checked
        {
            get => CheckState == CheckState.Checked;
            set => CheckState = value ? CheckState.Checked : CheckState.Unchecked;
        }

        public CheckState CheckState
        {
            get => Properties.CheckStateFromValue(EditValue);
            set => SetEditValue(Properties.ValueFromCheckState(value), false);
        }

        public override string Text
        {
            get => Properties.Caption;
            set => Properties.Caption = value;
        }

        /// <summary>The check box with its caption.</summary>
        public override Size GetPreferredSize(Size proposedSize) => ApplySizeConstraints(_checkBox.GetPreferredSize(Size.Empty));

        public void Toggle()
        {
            if (!Properties.ReadOnly)
            {
                SetEditValue(Properties.ValueFromCheckState(Checked ? CheckState.Unchecked : CheckState.Checked), true);
            }
        }

        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemCheckEdit();

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            _checkBox.Focus();
        }

        protected override void OnEditValueChanged()
        {
            base.OnEditValueChanged();
            Properties.RaiseCheckedChanged(this);
            CheckedChanged?.Invoke(this, EventArgs.Empty);
            CheckStateChanged?.Invoke(this, EventArgs.Empty);
        }

        protected override void UpdateDisplay()
        {
            _updating = true;
            try
            {
                _checkBox.CheckState = CheckState;
            }
            finally
            {
                _updating = false;
            }
        }

        protected override void OnPropertiesChanged()
        {
            ApplyCheckBoxSettings();
            base.OnPropertiesChanged();
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            _checkBox.Enabled = Enabled;
        }

        private void ApplyCheckBoxSettings()
        {
            if (_checkBox == null)
            {
                return;
            }
            var properties = Properties;
            _checkBox.Text = properties.Caption;
            _checkBox.AutoCheck = properties.Editable;
            _checkBox.ThreeState = properties.AllowGrayed;
            _checkBox.CheckAlign = properties.GlyphAlignment == DevExpress.Utils.HorzAlignment.Far ? ContentAlignment.MiddleRight : properties.GlyphAlignment == DevExpress.Utils.HorzAlignment.Center ? ContentAlignment.MiddleCenter : ContentAlignment.MiddleLeft;
            // The glyph is always a plain check box in this stub, whereas DevExpress can draw
            // other glyphs through the check style, such as a radio button.
            _checkBox.Appearance = System.Windows.Forms.Appearance.Normal;
            _checkBox.TextAlign = properties.CenterCaption == DevExpress.Utils.DefaultBoolean.True ? ContentAlignment.MiddleCenter : ContentAlignment.MiddleLeft;
            if (properties.AutoWidth)
            {
                Width = _checkBox.PreferredSize.Width;
            }
        }

        private void OnCheckBoxStateChanged(object sender, EventArgs e)
        {
            if (_updating)
            {
                return;
            }
            SetEditValue(Properties.ValueFromCheckState(_checkBox.CheckState), true);
        }
    }
}
