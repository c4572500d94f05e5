/*
 * Edits one value entry of a ValueListItem: its name, XPath, text statement and the regex and
 * case-sensitive flags. Assigning Item copies the stored value into the editable properties and
 * resets change tracking. Apply validates, writes the properties back, raises Saved and then reads
 * the item again. Cancel only raises Cancelled and writes nothing back. Select node opens a dialog
 * over a copy of the parent's XML table and, if it is confirmed, fills XPath, Text and Name from
 * the chosen row.
 */
using System;
using System.Linq;
using Garvanex.Shell.Views.DetailViews.Channel.OnvifMessages.XmlGrid;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Csc.Infrastructure.Validation;
using Csc.Infrastructure.Annotations;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.DetailViews.Channel.OnvifMessages.MessageHandlerElements.Editors
{
	[View(typeof(ValueEditorView), Cache = true)]
	public class ValueEditorViewModel : ChangeableViewModel, IItemEditorViewModel
	{
		private bool _isCaseSensitive;

		private bool _isRegexp;

		private ValueListItem _item;

		private string _name;

		private string _text;

		private string _xPath;

		public ICommand SelectNodeCommand { get; }

		public ICommand ApplyCommand { get; }

		public ICommand CancelCommand { get; }

		[TrackChanges]
		[NotifyPropertyChanged(false)]
		public bool IsNew { get; private set; }

		public MappingViewModel Parent { get; }

		[NotifyPropertyChanged(false)]
		[TrackChanges]
		public string Name
		{
			get
			{
				return _name;
			}
			set
			{
				SetField2(ref _name, value);
			}
		}

		[NotifyPropertyChanged(false)]
		[TrackChanges]
		public string XPath
		{
			get
			{
				return _xPath;
			}
			set
			{
				SetField2(ref _xPath, value);
			}
		}

		[NotifyPropertyChanged(false)]
		[TrackChanges]
		public string Text
		{
			get
			{
				return _text;
			}
			set
			{
				SetField2(ref _text, value);
			}
		}

		[NotifyPropertyChanged(false)]
		[TrackChanges]
		public bool IsRegexp
		{
			get
			{
				return _isRegexp;
			}
			set
			{
				SetField2(ref _isRegexp, value);
			}
		}

		[NotifyPropertyChanged(false)]
		[TrackChanges]
		public bool IsCaseSensitive
		{
			get
			{
				return _isCaseSensitive;
			}
			set
			{
				SetField2(ref _isCaseSensitive, value);
			}
		}

		[UsedImplicitly]
		public object Item
		{
			get
			{
				return _item;
			}
			set
			{
				// A null value throws InvalidOperationException, and an object of another type
				// fails the cast, so Read always has an item to read.
				_item = (ValueListItem)value ?? throw new InvalidOperationException();
				Read();
			}
		}

		public event EventHandler Cancelled;

		public event EventHandler Saved;

		public ValueEditorViewModel(MappingViewModel parent)
		{
			base.Validation = ValidationType.Full;
			Parent = parent;
			SelectNodeCommand = new HardCommand(ExecuteSelectNodeCommand, CanExecuteSelectNodeCommand);
			ApplyCommand = new HardCommand(ExecuteApplyCommand, CanExecuteApplyCommand);
			CancelCommand = new HardCommand(ExecuteCancelCommand, null);
			// Name and XPath must contain something other than whitespace; both rules are checked
			// by Validate in ExecuteApplyCommand.
			AddValidationRule<ValueEditorViewModel, string>(() => Name, () => this, (ValueEditorViewModel x) => !string.IsNullOrWhiteSpace(x.Name), (ValueEditorViewModel x) => string.Format(Resources.GenericValidation_FieldCannotBeEmptyOrSpaces_ErrorFormat), ValidationSeverity.Error);
			AddValidationRule<ValueEditorViewModel, string>(() => XPath, () => this, (ValueEditorViewModel x) => !string.IsNullOrWhiteSpace(x.XPath), (ValueEditorViewModel x) => string.Format(Resources.GenericValidation_FieldCannotBeEmptyOrSpaces_ErrorFormat), ValidationSeverity.Error);
		}

		protected virtual void OnCancelled()
		{
			if (this.Cancelled != null)
			{
				this.Cancelled(this, EventArgs.Empty);
			}
		}

		protected virtual void OnSaved()
		{
			if (this.Saved != null)
			{
				this.Saved(this, EventArgs.Empty);
			}
		}

		/// <summary>
		/// Apply is enabled only while a tracked property differs from what Read last loaded.
		/// </summary>
		private bool CanExecuteApplyCommand()
		{
			return base.IsChanged;
		}

		private bool CanExecuteSelectNodeCommand()
		{
			return true;
		}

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
			OnCancelled();
		}

		private void ExecuteSelectNodeCommand()
		{
			// A new table is built over the parent's items, so the dialog moves Current on its own
			// table and not on the parent's.
			XmlTable xmlTable = new XmlTable(Parent.XmlTable.Items);
			XmlNodeSelectorDialogViewModel xmlNodeSelectorDialogViewModel = new XmlNodeSelectorDialogViewModel(xmlTable);
			XmlNodeSelectorView xmlNodeSelectorView = new XmlNodeSelectorView();
			xmlNodeSelectorView.ViewModel = xmlNodeSelectorDialogViewModel;
			// Preselects the row whose value XPath equals the current XPath; if there is none,
			// Current is left as the new table set it.
			XmlGridItem xmlGridItem = xmlTable.Items.FirstOrDefault((XmlGridItem x) => x.ValueXPath == XPath);
			if (xmlGridItem != null)
			{
				xmlTable.Current = xmlGridItem;
			}
			bool flag = (bool)DialogUtils.ShowDialogView(xmlNodeSelectorView, null);
			if (flag)
			{
				XmlGridItem current = xmlTable.Current;
				XPath = current.ValueXPath;
				Text = current.Value;
				// For example, a row with ShortDisplayName Status and Value On gives the name
				// Status = "On".
				Name = current.ShortDisplayName + " = \"" + current.Value + "\"";
			}
		}

		private void Read()
		{
			VMSManagedDevices.Serialization.Data.Value value = _item.Value;
			Name = value.Name;
			XPath = value.XPath;
			Text = value.Statement;
			IsCaseSensitive = value.IsCaseSensitive;
			IsRegexp = value.IsRegExp;
			// IsNew is cleared before ResetChanges and the item's own flag is assigned only
			// afterwards, so the reset runs while IsNew is false.
			IsNew = false;
			base.ResetChanges();
			IsNew = _item.IsNew;
			UpdateState();
			this.NotifyProperties(true);
		}

		private void Save()
		{
			VMSManagedDevices.Serialization.Data.Value value = _item.Value;
			// Save runs only after Validate passes, so these throws are reached only if Name or
			// XPath is null at that point.
			value.Name = Name ?? throw new InvalidOperationException();
			value.XPath = XPath ?? throw new InvalidOperationException();
			value.Statement = Text;
			value.IsRegExp = IsRegexp;
			value.IsCaseSensitive = IsCaseSensitive;
			// Once saved, the item no longer counts as new, and the Read below loads that state.
			_item.IsNew = false;
			OnSaved();
			// Reading back resets change tracking to the saved values, so IsChanged, and with it
			// Apply, starts again from the stored state.
			Read();
		}
	}
}
