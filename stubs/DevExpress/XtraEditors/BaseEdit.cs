// Stand-in for DevExpress XtraEditors BaseEdit: an editor of one value (EditValue) with its settings (Properties); raises EditValueChanging/EditValueChanged as the value changes.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class BaseEdit : BaseControl
    {
        private static readonly ToolTip ErrorToolTip = new ToolTip { ShowAlways = true };
        private readonly RepositoryItem _properties;
        private object _editValue;
        private string _errorText = string.Empty;
        private int _lockEvents;
        private PictureBox _errorMark;

        public BaseEdit()
        {
            _properties = CreateRepositoryItem();
            _properties.OwnerEdit = this;
            _properties.PropertiesChanged += (s, e) => OnPropertiesChanged();
            SetStyle(ControlStyles.Selectable, true);
        }

        public event EventHandler EditValueChanged;

        public event ChangingEventHandler EditValueChanging;

        public event CustomDisplayTextEventHandler CustomDisplayText;

        public event EventHandler Modified;

        public RepositoryItem Properties => _properties;

        public virtual string EditorTypeName => "BaseEdit";

        public object EditValue
        {
            get => GetEditValue();
            set => SetEditValue(value, false);
        }

        public object OldEditValue { get; private set; }

        public bool IsModified { get; set; }

        public virtual bool ReadOnly
        {
            get => Properties.ReadOnly;
            set => Properties.ReadOnly = value;
        }

        public string ErrorText
        {
            get => _errorText;
            set
            {
                _errorText = value ?? string.Empty;
                ShowErrorMark();
                Invalidate();
            }
        }

        public ErrorIconAlignment ErrorIconAlignment { get; set; } = ErrorIconAlignment.MiddleRight;

        public Image ErrorImage { get; set; }

        public bool IsEditorActive => ContainsFocus;

        public virtual bool EnterMoveNextControl { get; set; }

        public override string Text
        {
            get => GetDisplayText(EditValue);
            set => SetEditValue(value, false);
        }

        /// <summary>Validates the editor as leaving it would: runs Validating/Validated and reports whether it passed.</summary>
        public virtual bool DoValidate()
        {
            var e = new CancelEventArgs();
            OnValidating(e);
            if (e.Cancel)
            {
                return false;
            }
            OnValidated(EventArgs.Empty);
            return true;
        }

        public virtual void Reset() => EditValue = null;

        public virtual void SelectAll()
        {
        }

        public virtual void SendKey(Keys key)
        {
        }

        public virtual void RefreshEditValue() => UpdateDisplay();

        public string GetDisplayText(object editValue)
        {
            var text = Properties.GetDisplayText(editValue);
            if (CustomDisplayText == null)
            {
                return text;
            }
            var e = new CustomDisplayTextEventArgs(editValue, text);
            CustomDisplayText(this, e);
            return e.DisplayText;
        }

        protected virtual RepositoryItem CreateRepositoryItem() => new RepositoryItem();

        protected virtual object GetEditValue() => _editValue;

        /// <summary>Changes the value: asks EditValueChanging (which may cancel or replace it), then stores it and raises EditValueChanged.</summary>
        protected internal bool SetEditValue(object value, bool byUser)
        {
            var old = _editValue;
            if (Equals(old, value))
            {
                return true;
            }
            if (_lockEvents == 0)
            {
                var e = new ChangingEventArgs(old, value);
                Properties.RaiseEditValueChanging(this, e);
                EditValueChanging?.Invoke(this, e);
                if (e.Cancel)
                {
                    UpdateDisplay();
                    return false;
                }
                value = e.NewValue;
            }
            OldEditValue = old;
            _editValue = value;
            if (byUser)
            {
                IsModified = true;
                Modified?.Invoke(this, EventArgs.Empty);
            }
            UpdateDisplay();
            if (_lockEvents == 0)
            {
                OnEditValueChanged();
            }
            return true;
        }

        /// <summary>Sets the value without raising the change events.</summary>
        protected void SetEditValueSilently(object value)
        {
            _lockEvents++;
            try
            {
                SetEditValue(value, false);
            }
            finally
            {
                _lockEvents--;
            }
        }

        protected virtual void OnEditValueChanged()
        {
            Properties.RaiseEditValueChanged(this);
            EditValueChanged?.Invoke(this, EventArgs.Empty);
            OnTextChanged(EventArgs.Empty);
        }

        /// <summary>Shows the current value; editors with inner controls override this.</summary>
        protected virtual void UpdateDisplay() => Invalidate();

        protected virtual void OnPropertiesChanged()
        {
            ApplyAppearance();
            UpdateDisplay();
        }

        protected virtual void ApplyAppearance()
        {
            var appearance = Properties.Appearance;
            if (appearance.Options.UseBackColor)
            {
                BackColor = appearance.BackColor;
            }
            if (appearance.Options.UseForeColor)
            {
                ForeColor = appearance.ForeColor;
            }
            if (appearance.Options.UseFont)
            {
                Font = appearance.Font;
            }
        }

        protected override void OnEnter(EventArgs e)
        {
            base.OnEnter(e);
            Properties.RaiseEnter(this);
        }

        protected override void OnLeave(EventArgs e)
        {
            base.OnLeave(e);
            Properties.RaiseLeave(this);
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            Properties.RaiseClick(this);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            Properties.RaiseKeyDown(this, e);
        }

        protected override void OnValidating(CancelEventArgs e)
        {
            base.OnValidating(e);
            Properties.RaiseValidating(this, e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (Controls.Count == 0)
            {
                TextRenderer.DrawText(e.Graphics, Text, Font, ClientRectangle, ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
            }
        }

        /// <summary>Shows the error as DevExpress does: an error icon at the editor's right side, the error text as its tool tip.</summary>
        private void ShowErrorMark()
        {
            if (_errorMark == null)
            {
                if (_errorText.Length == 0)
                {
                    return;
                }
                _errorMark = new PictureBox { Name = "ErrorMark", Dock = DockStyle.Right, Width = 18, SizeMode = PictureBoxSizeMode.CenterImage };
                _errorMark.Image = ErrorImage ?? new Bitmap(SystemIcons.Error.ToBitmap(), 16, 16);
                Controls.Add(_errorMark);
            }
            _errorMark.Visible = _errorText.Length > 0;
            ErrorToolTip.SetToolTip(_errorMark, _errorText);
        }

        /// <summary>Passes key and mouse events of an inner WinForms control on as this editor's events.</summary>
        protected void ForwardEvents(Control inner)
        {
            inner.KeyDown += (s, e) => OnKeyDown(e);
            inner.KeyUp += (s, e) => OnKeyUp(e);
            inner.KeyPress += (s, e) => OnKeyPress(e);
            inner.PreviewKeyDown += (s, e) => OnPreviewKeyDown(e);
            inner.MouseDown += (s, e) => OnMouseDown(e);
            inner.MouseUp += (s, e) => OnMouseUp(e);
            inner.MouseMove += (s, e) => OnMouseMove(e);
            inner.MouseWheel += (s, e) => OnMouseWheel(e);
            inner.Click += (s, e) => OnClick(e);
            inner.DoubleClick += (s, e) => OnDoubleClick(e);
            inner.MouseEnter += (s, e) => OnMouseEnter(e);
            inner.MouseLeave += (s, e) => OnMouseLeave(e);
        }
    }
}
