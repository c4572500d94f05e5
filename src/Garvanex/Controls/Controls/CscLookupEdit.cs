using System;
using System.ComponentModel;
using DevExpress.XtraEditors;
using Garvanex.Controls.Helpers;

namespace Garvanex.Controls.Controls
{
    /// <summary>
    /// Drop-down list editor of the console's screens; its settings are a
    /// <see cref="CscRepositoryItemLookUpEdit"/>. With <see cref="HandleEmptyText"/> set, clearing
    /// the text gives the value <see cref="EmptyValue"/>; with <see cref="HandleNotInList"/> set,
    /// text that names no item of the list is not kept and the previous value stays.
    /// </summary>
    public class CscLookupEdit : LookUpEdit, ICscControl
    {
        public CscLookupEdit()
        {
            EditValueChanged += (s, e) =>
            {
                if (Focused)
                    IsChanged = true;
                if (EditValue != null)
                    _lastListValue = EditValue;
            };
        }

        private object _lastListValue;

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public CscControlProperties CscControlProperties { get; } = new CscControlProperties();

        /// <summary>Whether the user changed the value since IsChanged was last cleared.</summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool IsChanged { get; set; }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public new CscRepositoryItemLookUpEdit Properties => (CscRepositoryItemLookUpEdit)base.Properties;

        [DefaultValue(false)]
        public bool HandleEmptyText
        {
            get { return Properties.HandleEmptyText; }
            set { Properties.HandleEmptyText = value; }
        }

        [DefaultValue(false)]
        public bool HandleNotInList
        {
            get { return Properties.HandleNotInList; }
            set { Properties.HandleNotInList = value; }
        }

        /// <summary>The text shown when the value is empty.</summary>
        [DefaultValue(null)]
        public string EmptyText
        {
            get { return Properties.EmptyText; }
            set { Properties.EmptyText = value; }
        }

        /// <summary>The value the editor takes when its text is cleared (with <see cref="HandleEmptyText"/>).</summary>
        [DefaultValue(null)]
        public object EmptyValue
        {
            get { return Properties.EmptyValue; }
            set { Properties.EmptyValue = value; }
        }

        protected override DevExpress.XtraEditors.Repository.RepositoryItem CreateRepositoryItem() => new CscRepositoryItemLookUpEdit();

        protected override void OnValidating(CancelEventArgs e)
        {
            if (HandleEmptyText && string.IsNullOrEmpty(Text))
            {
                EditValue = EmptyValue;
            }
            else if (HandleNotInList && !string.IsNullOrEmpty(Text) && Properties.GetKeyValueByDisplayText(Text) == null)
            {
                EditValue = _lastListValue;
            }
            base.OnValidating(e);
        }
    }
}
