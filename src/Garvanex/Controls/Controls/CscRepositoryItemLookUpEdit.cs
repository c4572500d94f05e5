using System;
using System.ComponentModel;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using Garvanex.Controls.Helpers;

namespace Garvanex.Controls.Controls
{
    /// <summary>
    /// Drop-down list settings of the console's editors and grids. With <see cref="HandleEmptyText"/>
    /// set, clearing the text gives <see cref="EmptyValue"/>; with <see cref="HandleNotInList"/> set,
    /// typed text that names no item is not kept. A value that no item has is shown with the text
    /// that <see cref="NotInList"/> handlers give.
    /// </summary>
    public class CscRepositoryItemLookUpEdit : RepositoryItemLookUpEdit
    {
        private LookupHelpers.RepositoryItemLookUpEditManager _manager;

        /// <summary>Raised for a value that no item of the list has; handlers set its text.</summary>
        public event EventHandler<NotInListEventArgs> NotInList;

        [DefaultValue(false)]
        public bool HandleEmptyText { get; set; }

        [DefaultValue(false)]
        public bool HandleNotInList { get; set; }

        /// <summary>Whether typed text filters the list by the editor's own filter instead of the list's.</summary>
        [DefaultValue(false)]
        public bool UseCustomDataAdapterFilter { get; set; }

        /// <summary>The text shown when the value is empty.</summary>
        [DefaultValue(null)]
        public string EmptyText
        {
            get { return NullText; }
            set { NullText = value; }
        }

        /// <summary>The value the editor takes when its text is cleared (with <see cref="HandleEmptyText"/>).</summary>
        [DefaultValue(null)]
        public object EmptyValue { get; set; }

        /// <summary>Binds the entries and handles empty and unknown values of this list.</summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public LookupHelpers.RepositoryItemLookUpEditManager RepositoryItemLookUpEditManager
        {
            get { return _manager ?? (_manager = new LookupHelpers.RepositoryItemLookUpEditManager(this)); }
        }

        public override string GetDisplayText(DevExpress.Utils.FormatInfo format, object editValue)
        {
            var text = base.GetDisplayText(format, editValue);
            if (NotInList == null || editValue == null || editValue is DBNull || GetDataSourceRowByKeyValue(editValue) != null)
                return text;
            var args = new NotInListEventArgs(editValue, text);
            NotInList(this, args);
            return args.DisplayText;
        }

        public override void Assign(RepositoryItem item)
        {
            base.Assign(item);
            if (item is CscRepositoryItemLookUpEdit source)
            {
                HandleEmptyText = source.HandleEmptyText;
                HandleNotInList = source.HandleNotInList;
                UseCustomDataAdapterFilter = source.UseCustomDataAdapterFilter;
                EmptyValue = source.EmptyValue;
                NotInList = source.NotInList;
            }
        }

        /// <summary>A value that no item has, and the text to show for it.</summary>
        public class NotInListEventArgs : EventArgs
        {
            public NotInListEventArgs(object value, string displayText)
            {
                Value = value;
                DisplayText = displayText;
            }

            public object Value { get; }

            public string DisplayText { get; set; }
        }
    }
}
