/*
 * Edits one attribute list item that belongs to a mapping. Assigning Item loads the item's
 * attribute into tracked properties and resets change tracking. Apply is enabled once something
 * has changed. It checks that Name and XPath are filled in, writes the values back to the
 * attribute, raises Saved and then reloads. Cancel only raises Cancelled. Select node lets the
 * user pick a node from the parent's XML table in a dialog. That choice fills XPath, Text and
 * Name.
 */
namespace Garvanex.Shell.Views.DetailViews.Channel.OnvifMessages.MessageHandlerElements.Editors {
    using System;
    using System.Linq;
    using Csc.Infrastructure.Annotations;
    using Csc.Infrastructure.Bindings;
    using Csc.Infrastructure.Bindings.Commands;
    using Csc.Infrastructure.Validation;
    using Shell.Properties;
    using VMSManagedDevices.Serialization.Data;

    [View(typeof(AttributeEditorView), Cache = true)]
    public class AttributeEditorViewModel : ChangeableViewModel, IItemEditorViewModel {
        private bool _isCaseSensitive;
        private bool _isRegexp;
        private AttributeListItem _item;
        private string _xPath;
        private string _name;
        private string _text;

        public AttributeEditorViewModel(MappingViewModel parent) {
            Validation |= ValidationType.Local;

            this.Parent = parent;
            this.SelectNodeCommand = new HardCommand(this.ExecuteSelectNodeCommand,
                this.CanExecuteSelectNodeCommand);
            this.ApplyCommand = new HardCommand(this.ExecuteApplyCommand, this.CanExecuteApplyCommand);
            this.CancelCommand = new HardCommand(this.ExecuteCancelCommand);

            // A null, empty or spaces-only Name or XPath fails its rule. Apply then raises a
            // validation error instead of saving.
            this.AddValidationRule(() => this.Name,
                () => this,
                x => !string.IsNullOrWhiteSpace(x.Name),
                x => string.Format(
                    Resources.GenericValidation_FieldCannotBeEmptyOrSpaces_ErrorFormat));
            this.AddValidationRule(() => this.XPath,
                () => this,
                x => !string.IsNullOrWhiteSpace(x.XPath),
                x => string.Format(
                    Resources.GenericValidation_FieldCannotBeEmptyOrSpaces_ErrorFormat));
        }

        public ICommand ApplyCommand { get; }

        public ICommand CancelCommand { get; }

        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public string Name {
            get => this._name;
            set => this.SetField2(ref this._name, value);
        }

        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public bool IsNew { get; private set; }

        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public bool IsCaseSensitive {
            get => this._isCaseSensitive;
            set => this.SetField2(ref this._isCaseSensitive, value);
        }

        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public bool IsRegexp {
            get => this._isRegexp;
            set => this.SetField2(ref this._isRegexp, value);
        }

        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public string Text {
            get => this._text;
            set => this.SetField2(ref this._text, value);
        }

        public ICommand SelectNodeCommand { get; }

        [UsedImplicitly]
        public object Item {
            get => this._item;
            set {
                // A null value throws here before Read runs. A non-null value of another type
                // throws InvalidCastException from the cast. A valid item replaces every edited
                // field with the attribute's stored values.
                this._item = (AttributeListItem) value ?? throw new InvalidOperationException();
                this.Read();
            }
        }

        public MappingViewModel Parent { get; }

        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public string XPath {
            get => this._xPath;
            set => this.SetField2(ref this._xPath, value);
        }

        public event EventHandler Cancelled;

        public event EventHandler Saved;

        protected virtual void OnCancelled() {
            this.Cancelled?.Invoke(this, EventArgs.Empty);
        }

        protected virtual void OnSaved() {
            this.Saved?.Invoke(this, EventArgs.Empty);
        }

        private bool CanExecuteApplyCommand() {
            // IsChanged is compared against the state recorded by the last ResetChanges in Read,
            // so saving or reassigning Item disables Apply again.
            return this.IsChanged;
        }

        private bool CanExecuteSelectNodeCommand() {
            return true;
        }

        private void ExecuteApplyCommand() {
            if (this.Validate()) {
                this.Save();
            } else {
                this.RaiseValidationError();
            }
        }

        private void ExecuteCancelCommand() {
            this.OnCancelled();
        }

        private void ExecuteSelectNodeCommand() {
            // The dialog browses a new table built from the parent's items. The entry whose
            // ValueXPath equals the current XPath is preselected when one exists.
            var table = new XmlGrid.XmlTable(this.Parent.XmlTable.Items);
            var dialogViewModel = new XmlGrid.XmlNodeSelectorDialogViewModel(table);
            var dialogView = new XmlGrid.XmlNodeSelectorView();
            dialogView.ViewModel = dialogViewModel;
            var item = table.Items.FirstOrDefault(x => x.ValueXPath == this.XPath);
            if (item != null) {
                table.Current = item;
            }

            var dialogResult = (bool)DialogUtils.ShowDialogView(
                dialogView);
            // A false dialog result returns early and leaves XPath, Text and Name untouched.
            if (!dialogResult) {
                return;
            }

            item = table.Current;
            this.XPath = item.ValueXPath;
            this.Text = item.Value;
            // A node with short name id and value 5 produces the Name id = "5".
            this.Name = item.ShortDisplayName + " = \"" + item.Value + "\"";
        }

        private void Read() {
            var data = this._item.Attribute;
            this.Name = data.Name;
            this.XPath = data.XPath;
            this.Text = data.Statement;
            this.IsCaseSensitive = data.IsCaseSensitive;
            this.IsRegexp = data.IsRegExp;
            // IsNew is false while ResetChanges runs and takes the item's flag only afterwards, so
            // the item's new state is applied after the reset rather than recorded with it.
            this.IsNew = false;
            this.ResetChanges();
            this.IsNew = this._item.IsNew;
            this.UpdateState();
            this.NotifyProperties(true);
        }

        private void Save() {
            var data = this._item.Attribute;
            // A null Name or XPath throws here. Text may be saved as null.
            data.Name = this.Name ?? throw new InvalidOperationException();
            data.XPath = this.XPath ?? throw new InvalidOperationException();
            data.Statement = this.Text;
            data.IsRegExp = this.IsRegexp;
            data.IsCaseSensitive = this.IsCaseSensitive;
            // The item stops being new before Saved is raised. Handlers therefore see the written
            // attribute, and the following Read loads IsNew as false.
            this._item.IsNew = false;
            this.OnSaved();
            this.Read();
        }
    }
}
