// Stand-in for DevExpress XtraEditors.Repository RepositoryItem: the settings of an editor (read-only, appearance, formats, display text); an editor's Properties and a grid column's editor.
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.LookAndFeel;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItem : Component, ISupportInitialize
    {
        private bool _readOnly;
        private bool _enabled = true;
        private int _updateCount;

        public RepositoryItem()
        {
            Appearance.Changed += (s, e) => OnPropertiesChanged();
            AppearanceDisabled.Changed += (s, e) => OnPropertiesChanged();
            AppearanceReadOnly.Changed += (s, e) => OnPropertiesChanged();
            AppearanceFocused.Changed += (s, e) => OnPropertiesChanged();
        }

        public event EventHandler PropertiesChanged;

        public event EventHandler EditValueChanged;

        public event ChangingEventHandler EditValueChanging;

        public event CustomDisplayTextEventHandler CustomDisplayText;

        public event EventHandler Enter;

        public event EventHandler Leave;

        public event EventHandler Click;

        public event KeyEventHandler KeyDown;

        public event CancelEventHandler Validating;

        public string Name { get; set; }

        public virtual string EditorTypeName => "BaseEdit";

        public BaseEdit OwnerEdit { get; internal set; }

        public bool IsLoading { get; private set; }

        public bool IsLockUpdate => _updateCount > 0;

        public bool ReadOnly
        {
            get => _readOnly;
            set { _readOnly = value; OnPropertiesChanged(); }
        }

        public bool Enabled
        {
            get => _enabled;
            set { _enabled = value; OnPropertiesChanged(); }
        }

        /// <summary>Whether the editor lets the user change its value.</summary>
        public virtual bool Editable => !ReadOnly;

        public bool AllowFocused { get; set; } = true;

        public bool AutoHeight { get; set; } = true;

        /// <summary>Whether the editor shows a value the user changed in the changed-field back colour.</summary>
        public bool UseChangedBackColor { get; set; }

        /// <summary>Whether each change the user makes is passed on at once rather than when the editor is left.</summary>
        public bool IsInstantUpdate { get; set; }

        public BorderStyles BorderStyle { get; set; }

        public DefaultBoolean AllowHtmlDraw { get; set; } = DefaultBoolean.Default;

        public object HtmlImages { get; set; }

        public bool UseReadOnlyAppearance { get; set; } = true;

        public string NullText { get; set; } = string.Empty;

        public ExportMode ExportMode { get; set; }

        public EditValueChangedFiringMode EditValueChangedFiringMode { get; set; }

        public int EditValueChangedDelay { get; set; }

        public bool AllowMouseWheel { get; set; } = true;

        public object Tag { get; set; }

        public AppearanceObject Appearance { get; } = new AppearanceObject();

        public AppearanceObject AppearanceDisabled { get; } = new AppearanceObject();

        public AppearanceObject AppearanceReadOnly { get; } = new AppearanceObject();

        public AppearanceObject AppearanceFocused { get; } = new AppearanceObject();

        public FormatInfo DisplayFormat { get; } = new FormatInfo();

        public FormatInfo EditFormat { get; } = new FormatInfo();

        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel(null);

        public virtual void BeginInit() => IsLoading = true;

        public virtual void EndInit()
        {
            IsLoading = false;
            OnPropertiesChanged();
        }

        public void BeginUpdate() => _updateCount++;

        public void EndUpdate()
        {
            if (--_updateCount <= 0)
            {
                _updateCount = 0;
                OnPropertiesChanged();
            }
        }

        public virtual void Assign(RepositoryItem item)
        {
            if (item == null)
            {
                return;
            }
            _readOnly = item._readOnly;
            _enabled = item._enabled;
            AllowFocused = item.AllowFocused;
            AutoHeight = item.AutoHeight;
            UseChangedBackColor = item.UseChangedBackColor;
            IsInstantUpdate = item.IsInstantUpdate;
            BorderStyle = item.BorderStyle;
            AllowHtmlDraw = item.AllowHtmlDraw;
            HtmlImages = item.HtmlImages;
            UseReadOnlyAppearance = item.UseReadOnlyAppearance;
            NullText = item.NullText;
            ExportMode = item.ExportMode;
            EditValueChangedFiringMode = item.EditValueChangedFiringMode;
            AllowMouseWheel = item.AllowMouseWheel;
            Appearance.Assign(item.Appearance);
            AppearanceDisabled.Assign(item.AppearanceDisabled);
            AppearanceReadOnly.Assign(item.AppearanceReadOnly);
            AppearanceFocused.Assign(item.AppearanceFocused);
            DisplayFormat.Assign(item.DisplayFormat);
            EditFormat.Assign(item.EditFormat);
            LookAndFeel.Assign(item.LookAndFeel);
            EditValueChanged = item.EditValueChanged;
            EditValueChanging = item.EditValueChanging;
            CustomDisplayText = item.CustomDisplayText;
            OnPropertiesChanged();
        }

        public virtual RepositoryItem Clone()
        {
            var clone = (RepositoryItem)Activator.CreateInstance(GetType());
            clone.Assign(this);
            return clone;
        }

        /// <summary>Creates an editor of this item's kind, with these settings.</summary>
        public virtual BaseEdit CreateEditor()
        {
            var edit = new BaseEdit();
            edit.Properties.Assign(this);
            return edit;
        }

        public string GetDisplayText(object editValue) => GetDisplayText(DisplayFormat, editValue);

        public virtual string GetDisplayText(FormatInfo format, object editValue)
        {
            var text = editValue == null || editValue is DBNull ? NullText : format.GetDisplayText(editValue);
            return RaiseCustomDisplayText(editValue, text);
        }

        protected string RaiseCustomDisplayText(object editValue, string text)
        {
            if (CustomDisplayText == null)
            {
                return text;
            }
            var e = new CustomDisplayTextEventArgs(editValue, text);
            CustomDisplayText(OwnerEdit ?? (object)this, e);
            return e.DisplayText;
        }

        protected internal virtual void RaiseEditValueChanging(object sender, ChangingEventArgs e) => EditValueChanging?.Invoke(sender, e);

        protected internal virtual void RaiseEditValueChanged(object sender) => EditValueChanged?.Invoke(sender, EventArgs.Empty);

        protected internal void RaiseEnter(object sender) => Enter?.Invoke(sender, EventArgs.Empty);

        protected internal void RaiseLeave(object sender) => Leave?.Invoke(sender, EventArgs.Empty);

        protected internal void RaiseClick(object sender) => Click?.Invoke(sender, EventArgs.Empty);

        protected internal void RaiseKeyDown(object sender, KeyEventArgs e) => KeyDown?.Invoke(sender, e);

        protected internal void RaiseValidating(object sender, CancelEventArgs e) => Validating?.Invoke(sender, e);

        protected internal void OnPropertiesChanged()
        {
            if (_updateCount == 0 && !IsLoading)
            {
                PropertiesChanged?.Invoke(this, EventArgs.Empty);
            }
        }
    }
}
