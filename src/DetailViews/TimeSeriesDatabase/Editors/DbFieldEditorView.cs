/*
 * Edits one field of a time-series database table by binding the designer-built editors to a
 * DbFieldEditorViewModel. The constructor prepares both lookups and subscribes to control messages
 * from a focus handler owned by this view. BindViewModel runs once a view model is set: it fills
 * the table lookup from the parent's tables, binds every editor value, change marker and enabled
 * state, and wires the buttons to the view model's commands. UnbindViewModel empties both lookups
 * and removes every binding.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using VMSTimeSeriesDatabases.Serialization;

using Garvanex.Controls.Controls;
using Garvanex.Controls.Helpers;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Extensions;
using Garvanex.Shell.Helpers;
using Csc.Infrastructure.Tools;

namespace Garvanex.Shell.Views.DetailViews.TimeSeriesDatabase.Editors
{
    public partial class DbFieldEditorView : CscXtraView
    {
        public DbFieldEditorView()
        {
            InitializeComponent();
            LookupHelpers.DefaultUi(_table.LookUpEdit.Properties);
            LookupHelpers.FormatForLookupEntry(_table.LookUpEdit.Properties);
            LookupHelpers.DefaultUi(_dataType.LookUpEdit.Properties);
            LookupHelpers.FormatForLookupEntry(_dataType.LookUpEdit.Properties);
            // Until a view model is bound, the data type lookup offers every DataType value with
            // its display name; BindViewModel replaces this list with the view model's DataTypes.
            _dataType.LookUpEdit.Properties.DataSource = EnumHelpers.GetEnumValues<DataType>().ToList()
               .ToLookupEntryList(Globals.Formatters.EnumDisplayNameFormatter);

            new ControlFocusHandler{Owner = this}.ControlMessageFilter += controlFocusHandler_Clicking;
        }

        /// <summary>
        /// Decides whether an intercepted control message may go through, cancelling it when the
        /// bound editor is invalid or holds unsaved changes.
        /// </summary>
        private void controlFocusHandler_Clicking(object sender, ControlMessageEventArgs e)
        {
            // With no view model bound, or a message already handled elsewhere, there is nothing
            // to check.
            if (!IsBound)
                return;

            if (e.Handled)
                return;

            // A failed Validate cancels the message and ends here, so the unsaved-changes warning
            // is shown only for input that passes validation.
            e.Cancel = !Validate();

            if (e.Cancel)
                return;

            // Only a ChangeableViewModel reports IsChanged; any other view model lets the message
            // through once validation passes.
            var changeableViewModel = ViewModel as ChangeableViewModel;
            if (changeableViewModel != null && changeableViewModel.IsChanged)
            {
                DialogUtils.ShowWarning("Item is not saved.",
                    "You need to complete the editing of the selected item to proceed. ", Properties.Resources.Dialog_Caption_Warning);
                e.Cancel = true;
                // Marking the message handled as well as cancelled lets later handlers skip it.
                e.Handled = true;
            }
        }

        public DbFieldEditorViewModel EditorViewModel
        {
            get { return (DbFieldEditorViewModel)ViewModel; }
        }

        protected override void BindViewModel()
        {
            var editorViewModel = (DbFieldEditorViewModel)ViewModel;
            ControlBindings.Register(new DxPropertyErrorManager(this) { DataSource = editorViewModel });
            // Each table is listed with TableName as its key and DisplayName as its visible text.
            _table.LookUpEdit.Properties.DataSource = editorViewModel.Parent.Tables.ToLookupEntryList(x => x.TableName, x => x.DisplayName);

            ControlBindings.AddBinding(_table.Edit, x => x.EditValue, editorViewModel, x => x.TableName);
            ControlBindings.BindIsChanged(_table.Edit, editorViewModel, x => x.TableName);

            // The table picker and the data type picker are enabled only while IsEditable is true.
            ControlBindings.AddBinding(_table.Edit, x => x.Enabled, editorViewModel, x => x.IsEditable, x => false);

            ControlBindings.AddBinding(_displayName.Edit, x => x.EditValue, editorViewModel, x => x.DisplayName);
            ControlBindings.BindIsChanged(_displayName.Edit, editorViewModel, x => x.DisplayName);

            ControlBindings.AddBinding(_alias.Edit, x => x.EditValue, editorViewModel, x => x.ColumnAlias);
            ControlBindings.BindIsChanged(_alias.Edit, editorViewModel, x => x.ColumnAlias);

            _dataType.LookUpEdit.Properties.DataSource = editorViewModel.DataTypes.ToLookupEntryList(Globals.Formatters.EnumDisplayNameFormatter);
            ControlBindings.AddBinding(_dataType.Edit, x => x.EditValue, EditorViewModel, x => x.DataType);
            ControlBindings.BindIsChanged(_dataType.Edit, editorViewModel, x => x.DataType);

            ControlBindings.AddBinding(_dataType.Edit, x => x.Enabled, editorViewModel, x => x.IsEditable);

            ControlBindings.AddBinding(_isList.Edit, x => x.EditValue, editorViewModel, x => x.IsList);
            ControlBindings.BindIsChanged(_isList.Edit, editorViewModel, x => x.IsList);

            //Only for Array showed
            ControlBindings.AddOneWayNotifyPropertyChangedBinding(_isList, x => x.Visible, editorViewModel, x => x.DataType, (type)=>type==DataType.Array);

            // The list check box is shown only when DataType is Array and is enabled only while
            // IsUser is true.
            ControlBindings.AddBinding(_isList.Edit, x => x.Enabled, editorViewModel, x => x.IsUser);

            // The apply button text switches between two resource strings whenever IsNew changes.
            ControlBindings.AddActionBinding(_apply, EditorViewModel, x => x.IsNew, (c, f) => c.Text = f.IsNew ? Properties.Resources.DirectoryEditorView_AddButtonText_IsNew : Properties.Resources.DirectoryEditorView_AddButtonText_IsNotNew);
            ControlBindings.AddCommandBinding(_apply, EditorViewModel.ApplyCommand);

            ControlBindings.AddCommandBinding(_cancel, EditorViewModel.CancelCommand);

            ControlBindings.Register(new DxPropertyErrorManager(this) { DataSource = ViewModel });

            // The view model's FieldNames maps property names to the captions shown on screen; the
            // table and data type get no entry here.
            editorViewModel.FieldNames["DisplayName"] = _displayName.Caption;
            editorViewModel.FieldNames["ColumnAlias"] = _alias.Caption;
            editorViewModel.FieldNames["IsList"] = _isList.Caption;
        }

        protected override void UnbindViewModel()
        {
            // Clearing the lookup data sources keeps them from holding the previous view model's
            // lists after unbinding.
            _table.LookUpEdit.Properties.DataSource = null;
            _dataType.LookUpEdit.Properties.DataSource = null;
            ControlBindings.Clear();
        }
    }
}
