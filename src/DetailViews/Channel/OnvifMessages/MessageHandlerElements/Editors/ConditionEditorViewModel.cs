/*
 * Edits one message condition (name, XPath, match text, regex and case flags) held by a
 * ConditionListItem, for a parent MappingViewModel. Assigning Item copies that item's Condition
 * into the bound properties and restarts change tracking. Apply validates the properties, writes
 * them back into the same Condition, raises Saved and reloads. Evaluate tests the unsaved values
 * against the parent's message XML on a temporary Condition. Select node fills XPath, Text and
 * Name from a node picked in a dialog over the parent's XML table, and Cancel only raises
 * Cancelled.
 */
#nullable enable

using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using Csc.Infrastructure.Annotations;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Csc.Infrastructure.Tools;
using Csc.Infrastructure.Validation;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.DetailViews.Channel.OnvifMessages.XmlGrid;
using VMSManagedDevices.Serialization;
using VMSManagedDevices.Serialization.Data;

namespace Garvanex.Shell.Views.DetailViews.Channel.OnvifMessages.MessageHandlerElements.Editors
{
    [View(typeof(ConditionEditorView), Cache = true)]
    public class ConditionEditorViewModel : ChangeableViewModel, IItemEditorViewModel
    {
        private bool _isCaseSensitive;

        private bool _isRegexp;

        private string? _name;

        private string? _text;

        private string? _xPath;

        /// <summary>
        /// Set only through Item; Read and Save dereference it with the null-forgiving operator, so
        /// Item must be assigned before Apply runs.
        /// </summary>
        private ConditionListItem? _item;

        public ConditionEditorViewModel(
            MappingViewModel parent)
        {
            Validation = ValidationType.Auto | ValidationType.Manual;

            Parent = parent;

            SelectNodeCommand = new HardCommand(
                ExecuteSelectNodeCommand,
                CanExecuteSelectNodeCommand);

            EvaluateCommand = new HardCommand(
                ExecuteEvaluateCommand,
                CanExecuteEvaluateCommand);

            // Apply is enabled only while IsChanged reports edits, and Cancel has no can-execute
            // check.
            ApplyCommand = new HardCommand(
                ExecuteApplyCommand,
                CanExecuteApplyCommand);

            CancelCommand = new HardCommand(
                ExecuteCancelCommand);

            // Name

            AddValidationRule(
                () => Name,
                () => this,
                x => !string.IsNullOrWhiteSpace(x.Name),
                x => string.Format(Resources.GenericValidation_FieldCannotBeEmptyOrSpaces_ErrorFormat),
                ValidationSeverity.Error);

            // XPath

            AddValidationRule(
                () => XPath,
                () => this,
                x => !string.IsNullOrWhiteSpace(x.XPath),
                x => string.Format(Resources.GenericValidation_FieldCannotBeEmptyOrSpaces_ErrorFormat),
                ValidationSeverity.Error);

            // Match

            AddValidationRule(
                () => Text,
                () => this,
                x => IsRegexp || !string.IsNullOrWhiteSpace(x.Text),
                x => string.Format(Resources.GenericValidation_FieldCannotBeEmptyOrSpaces_ErrorFormat),
                ValidationSeverity.Error);

            // This rule is checked only when IsRegexp is set, so a blank Text that passes the
            // earlier rule in regex mode is judged here by ValidationHelpers.ValidateRegexp
            // instead.
            AddValidationRule(
                () => Text,
                () => this,
                x => !IsRegexp || ValidationHelpers.ValidateRegexp(x.Text, IsCaseSensitive ? System.Text.RegularExpressions.RegexOptions.IgnoreCase : System.Text.RegularExpressions.RegexOptions.None),
                x => string.Format(Resources.GenericValidation_Field_NotValidRegexp_ErrorFormat),
                ValidationSeverity.Error);
        }

        /// <summary>
        /// Evaluation needs only Name and XPath to be free of errors; a missing or invalid match
        /// text does not disable it.
        /// </summary>
        private bool CanExecuteEvaluateCommand()
        {
            // Each check starts from an ErrorInfo with empty text, so any text that
            // GetPropertyError writes into it counts as an error.
            var errorInfoName = new DevExpress.XtraEditors.DXErrorProvider.ErrorInfo
            {
                ErrorType = DevExpress.XtraEditors.DXErrorProvider.ErrorType.None, ErrorText = ""
            };
            GetPropertyError(nameof(Name), errorInfoName);
            if (!string.IsNullOrEmpty(errorInfoName.ErrorText))
            {
                return false;
            }

            var errorInfoXPath = new DevExpress.XtraEditors.DXErrorProvider.ErrorInfo
            {
                ErrorType = DevExpress.XtraEditors.DXErrorProvider.ErrorType.None, ErrorText = ""
            };
            GetPropertyError(nameof(XPath), errorInfoXPath);
            if (!string.IsNullOrEmpty(errorInfoXPath.ErrorText))
            {
                return false;
            }

            return true;
        }

        private void ExecuteEvaluateCommand()
        {
            try
            {
                // The parent's message XML is parsed again on every run, so evaluation always sees
                // its current content; parse and XPath errors land in the catch below.
                var xpath = new XPathHelper(XDocument.Parse(Parent.MessageHandler.Message.Xml));

                var resultObj = xpath.Evaluate(XPath);

                // A throwaway Condition carries the unsaved values, so the edited item's Condition
                // stays untouched until Apply.
                var condition = new Condition();
                UpdateCondition(condition);

                // Match gets a one-element list, so the result reflects this condition alone.
                var result = xpath.Match(new List<Condition> { condition });

                DialogUtils.ShowInformation(
                    $"Condition '{condition.Name}' evaluation: {result}",
                    $"Expression '{XPath}':\r\n{resultObj}\r\n\r\nCondition '{Text}': {result}",
                    "Condition evaluation",
                    MessageBoxIcon.Asterisk,
                    null,
                    null);
            }
            catch (Exception exc)
            {
                // This also catches the InvalidOperationException that UpdateCondition throws when
                // Name or XPath is null.
                DialogUtils.ShowWarning("Failed to evaluate condition. \r\n\r\n" + exc.Message);
            }
        }

        public ICommand SelectNodeCommand { get; }

        public ICommand EvaluateCommand { get; }

        public ICommand ApplyCommand { get; }

        public ICommand CancelCommand { get; }

        [TrackChanges]
        [NotifyPropertyChanged(false)]
        public bool IsNew { get; private set; }

        public MappingViewModel Parent { get; }

        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public string? Name
        {
            get => _name;
            set => SetField2(ref _name, value);
        }

        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public string? XPath
        {
            get => _xPath;
            set => SetField2(ref _xPath, value);
        }

        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public string? Text
        {
            get => _text;
            set => SetField2(ref _text, value);
        }

        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public bool IsRegexp
        {
            get => _isRegexp;
            set => SetField2(ref _isRegexp, value);
        }

        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public bool IsCaseSensitive
        {
            get => _isCaseSensitive;
            set => SetField2(ref _isCaseSensitive, value);
        }

        [UsedImplicitly]
        public object? Item {
            get => _item;
            set
            {
                // A null value throws InvalidOperationException, and a value of another type fails
                // the cast; a valid item is then loaded through Read.
                _item = (ConditionListItem?) value ?? throw new InvalidOperationException();
                Read();
            }
        }

        public event EventHandler? Cancelled;

        public event EventHandler? Saved;

        protected virtual void OnCancelled()
        {
            Cancelled?.Invoke(this, EventArgs.Empty);
        }

        protected virtual void OnSaved()
        {
            Saved?.Invoke(this, EventArgs.Empty);
        }

        private bool CanExecuteApplyCommand()
        {
            return IsChanged;
        }

        private bool CanExecuteSelectNodeCommand()
        {
            return true;
        }

        /// <summary>
        /// Nothing is written to the Condition unless every validation rule passes; otherwise the
        /// errors are raised and the edits stay in the editor.
        /// </summary>
        private void ExecuteApplyCommand()
        {
            if (Validate())
            {
                Save();
            }
            else
            {
                RaiseValidationError();
            }
        }

        private void ExecuteCancelCommand()
        {
            // The edited properties are not reverted here; what happens next is up to the
            // Cancelled handlers.
            OnCancelled();
        }

        private void ExecuteSelectNodeCommand()
        {
            // The dialog gets its own XmlTable over the parent's items, so moving its Current
            // selection does not move the parent's.
            var table = new Views.DetailViews.Channel.OnvifMessages.XmlGrid.XmlTable(
                Parent.XmlTable.Items
            );
            var dialog = new XmlNodeSelectorDialogViewModel(table);
            var view = new XmlNodeSelectorView { ViewModel = dialog };

            // The row whose ValueXPath equals the current XPath is preselected; with no match, the
            // table keeps its default Current.
            var originalXpath = table.Items.FirstOrDefault(x => x.ValueXPath == XPath);
            if (originalXpath != null)
            {
                table.Current = originalXpath;
            }

            // Only an explicit true result applies the pick. For example, a node with
            // ShortDisplayName State and Value true sets Text to true and Name to State = "true".
            if (DialogUtils.ShowDialogView(view, null) == true)
            {
                XmlGridItem newSelectedNode = table.Current;
                XPath = newSelectedNode.ValueXPath;
                Text = newSelectedNode.Value;
                Name = $"{newSelectedNode.ShortDisplayName} = \"{newSelectedNode.Value}\"";
            }
        }

        /// <summary>
        /// Copies the item's Condition into the bound properties and restarts change tracking from
        /// those values.
        /// </summary>
        private void Read()
        {
            var entity = _item!.Condition;
            Name = entity.Name;
            XPath = entity.XPath;
            Text = entity.Statement;
            IsCaseSensitive = entity.IsCaseSensitive;
            IsRegexp = entity.IsRegExp;

            // IsNew is cleared before ResetChanges and copied from the item only afterwards, so
            // the reset baseline is taken with IsNew false.
            IsNew = false;

            ResetChanges();

            IsNew = _item.IsNew;

            UpdateState();

            this.NotifyProperties(true);
        }

        /// <summary>
        /// Writes into the item's own Condition object, clears its new flag and notifies Saved
        /// before reloading.
        /// </summary>
        private void Save()
        {
            var condition = _item!.Condition;
            UpdateCondition(condition);

            _item.IsNew = false;

            OnSaved();

            // Reloading restarts change tracking from the saved values, so Apply is disabled again
            // until the next edit.
            Read();
        }

        /// <summary>
        /// Name and XPath must be non-null or this throws; Text may be null and is stored as the
        /// Condition's Statement.
        /// </summary>
        private void UpdateCondition(Condition condition)
        {
            condition.Name = Name ?? throw new InvalidOperationException();
            condition.XPath = XPath ?? throw new InvalidOperationException();
            condition.Statement = Text;
            condition.IsRegExp = IsRegexp;
            condition.IsCaseSensitive = IsCaseSensitive;
        }
    }
}
