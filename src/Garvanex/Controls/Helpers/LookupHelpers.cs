using System;
using System.Collections;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace Garvanex.Controls.Helpers
{
    /// <summary>
    /// The console's usual settings of drop-down lists whose items are lookup entries (a Key and
    /// the Text shown for it).
    /// </summary>
    public static class LookupHelpers
    {
        /// <summary>
        /// The look of every console drop-down list: one column without header or footer.
        /// </summary>
        public static RepositoryItemLookUpEdit DefaultUi(this RepositoryItemLookUpEdit properties)
        {
            properties.ShowHeader = false;
            properties.ShowFooter = false;
            properties.ShowLines = false;
            return properties;
        }

        /// <summary>
        /// The look of the console's combo boxes (also those that remember entered texts): the
        /// items in the order given, no stepping through them by double click.
        /// </summary>
        public static RepositoryItemComboBox DefaultUi(this RepositoryItemComboBox properties)
        {
            properties.Sorted = false;
            properties.CycleOnDblClick = false;
            return properties;
        }

        /// <summary>
        /// Shows the entries' Text and keeps their Key as the value.
        /// </summary>
        public static RepositoryItemLookUpEdit FormatForLookupEntry(this RepositoryItemLookUpEdit properties)
        {
            properties.DisplayMember = "Text";
            properties.ValueMember = "Key";
            properties.Columns.Clear();
            properties.Columns.Add(new LookUpColumnInfo("Text"));
            return properties;
        }

        /// <summary>
        /// Like <see cref="FormatForLookupEntry"/>, for entries whose Text is HTML-formatted.
        /// </summary>
        public static RepositoryItemLookUpEdit FormatForLookupEntryHtmlDraw(this RepositoryItemLookUpEdit properties)
        {
            FormatForLookupEntry(properties);
            properties.AllowHtmlDraw = DefaultBoolean.True;
            return properties;
        }

        /// <summary>
        /// Shows as many rows in the drop-down as there are entries, at most <paramref name="maxRows"/>
        /// (10 unless given).
        /// </summary>
        public static RepositoryItemLookUpEdit UpdateRowCount(this RepositoryItemLookUpEdit properties, int maxRows = 10)
        {
            var count = properties.GetRows()?.Count ?? 0;
            properties.DropDownRows = Math.Max(1, Math.Min(count, maxRows));
            return properties;
        }

        /// <summary>
        /// Offers <paramref name="entries"/> (lookup entries) in the drop-down.
        /// </summary>
        public static RepositoryItemLookUpEdit BindLookupEditSource(this RepositoryItemLookUpEdit properties, IEnumerable entries)
        {
            FormatForLookupEntry(properties);
            properties.DataSource = entries;
            return properties;
        }

        /// <summary>
        /// An emptied editor takes the value <paramref name="emptyValue"/> and shows
        /// <paramref name="emptyText"/>.
        /// </summary>
        public static RepositoryItemLookUpEditManager HandleEmpty(this RepositoryItemLookUpEdit properties, object emptyValue, string emptyText = null)
        {
            var manager = (properties as Controls.CscRepositoryItemLookUpEdit)?.RepositoryItemLookUpEditManager
                          ?? new RepositoryItemLookUpEditManager(properties);
            return manager.HandleEmpty(emptyValue, emptyText);
        }

        /// <summary>
        /// Binds a drop-down list's entries and, on request, handles text typed into it that names
        /// no entry: <see cref="NotInList"/> asks the owner for the value of that text.
        /// </summary>
        public class RepositoryItemLookUpEditManager
        {
            private readonly RepositoryItemLookUpEdit _properties;
            private bool _handlesNotInList;
            private bool _handlesEmpty;
            private Func<object, string> _notInListText;

            public RepositoryItemLookUpEditManager(RepositoryItemLookUpEdit properties)
            {
                _properties = properties ?? throw new ArgumentNullException(nameof(properties));
            }

            /// <summary>Raised for typed text that names no entry, and for a value that no entry has (with HandleNotInList(getText)).</summary>
            public event EventHandler<NotInListEventArgs> NotInList;

            /// <summary>
            /// An empty editor takes the value <paramref name="emptyValue"/> and shows
            /// <paramref name="emptyText"/>.
            /// </summary>
            public RepositoryItemLookUpEditManager HandleEmpty(object emptyValue, string emptyText = null)
            {
                EmptyValue = emptyValue;
                _properties.NullText = emptyText ?? string.Empty;
                if (!_handlesEmpty)
                {
                    _handlesEmpty = true;
                    _properties.EditValueChanging += Properties_EditValueChanging;
                }
                return this;
            }

            /// <summary>The value an emptied editor takes (see <see cref="HandleEmpty"/>).</summary>
            public object EmptyValue { get; private set; }

            /// <summary>
            /// Stops handling the editor's empty and unknown texts.
            /// </summary>
            public void Unsubscribe()
            {
                if (_handlesNotInList)
                    _properties.ProcessNewValue -= Properties_ProcessNewValue;
                if (_handlesEmpty)
                    _properties.EditValueChanging -= Properties_EditValueChanging;
                if (_notInListText != null)
                    _properties.CustomDisplayText -= Properties_CustomDisplayText;
                _handlesNotInList = false;
                _handlesEmpty = false;
                _notInListText = null;
            }

            private void Properties_EditValueChanging(object sender, ChangingEventArgs e)
            {
                if (e.NewValue == null || (e.NewValue is string text && text.Length == 0))
                    e.NewValue = EmptyValue;
            }

            public RepositoryItemLookUpEditManager BindLookupEditSource(IEnumerable entries)
            {
                LookupHelpers.BindLookupEditSource(_properties, entries);
                return this;
            }

            /// <summary>
            /// From now on, text that names no entry is passed to <see cref="NotInList"/>; the value
            /// the handler gives becomes the editor's value.
            /// </summary>
            public RepositoryItemLookUpEditManager HandleNotInList()
            {
                if (!_handlesNotInList)
                {
                    _handlesNotInList = true;
                    _properties.ProcessNewValue += Properties_ProcessNewValue;
                }
                return this;
            }

            /// <summary>
            /// A value that no entry has is shown with the text <paramref name="getText"/> gives
            /// for it (none for null).
            /// </summary>
            public RepositoryItemLookUpEditManager HandleNotInList(Func<object, string> getText)
            {
                // Null shows such a value with no text.
                getText = getText ?? (x => string.Empty);
                if (_notInListText == null)
                    _properties.CustomDisplayText += Properties_CustomDisplayText;
                _notInListText = getText;
                return this;
            }

            /// <summary>
            /// A value that no entry has is shown as <paramref name="text"/> (its text); a later
            /// call replaces the text.
            /// </summary>
            public RepositoryItemLookUpEditManager HandleNotInList(object text)
            {
                return HandleNotInList(new Func<object, string>(x => text?.ToString() ?? string.Empty));
            }

            private void Properties_CustomDisplayText(object sender, CustomDisplayTextEventArgs e)
            {
                if (_notInListText != null && e.Value != null && !(e.Value is DBNull) && _properties.GetDataSourceRowByKeyValue(e.Value) == null)
                {
                    // NotInList handlers may give another text for the value.
                    var args = new NotInListEventArgs(_notInListText(e.Value)) { Value = e.Value };
                    NotInList?.Invoke(this, args);
                    e.DisplayText = args.DisplayText;
                }
            }

            private void Properties_ProcessNewValue(object sender, ProcessNewValueEventArgs e)
            {
                var args = new NotInListEventArgs(Convert.ToString(e.DisplayValue));
                NotInList?.Invoke(this, args);
                if (args.Value == null)
                    return;
                e.DisplayValue = args.Value;
                e.Handled = true;
            }

            /// <summary>
            /// Typed text that names no entry and the value the handler gives for it; or a value no
            /// entry has and the text the handler gives for it.
            /// </summary>
            public class NotInListEventArgs : EventArgs
            {
                public NotInListEventArgs(string displayText)
                {
                    DisplayText = displayText;
                }

                public string DisplayText { get; set; }

                public object Value { get; set; }
            }
        }
    }
}
