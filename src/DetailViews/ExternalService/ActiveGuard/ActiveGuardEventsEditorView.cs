/*
 * Edits an item's name, alarm type and watchlists through an ActiveGuardEventsEditorViewModel. The
 * constructor sets up the alarm type lookup and subscribes to the binding and validation events.
 * On ViewModelBinding the view wires value bindings, change markers, error display and the apply
 * and cancel commands to the view model. On unbinding it clears them all. Validating stops focus
 * from leaving the view while the view model reports unsaved changes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ActiveGuard.Serialization;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Editors.CustomIconTextEdit;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Csc.Infrastructure.Extensions;
using Csc.Infrastructure.Utililities;
using Garvanex.Shell.Helpers;
using Garvanex.Controls.Helpers;
using Garvanex.Controls.Layouts;
using Garvanex.Controls.UserControls;

namespace Garvanex.Shell.Views.DetailViews.ExternalService.ActiveGuard
{
	/// <summary>
	/// Представление редактора слежения.
	/// </summary>
	public partial class ActiveGuardEventsEditorView : CscXtraView
	{
		/// <summary>
		/// Создает экземпляр типа <see cref="ActiveGuardEventsEditorView"/>.
		/// </summary>
		public ActiveGuardEventsEditorView()
		{
			this.InitializeComponent();
			_alarmType.LookUpEdit.Properties.FormatForLookupEntry();
			_alarmType.Edit.Properties.UpdateRowCount(10);
			// With HandleNotInList set, the NotInList handler below gives a value missing from the
			// lookup list its enum display text, so the field does not show blank.
			_alarmType.Edit.HandleNotInList = true;
			_alarmType.Edit.EmptyValue = string.Empty;
			_alarmType.Edit.Properties.NotInList += (o, args) =>
				args.DisplayText = args.Value.FormatWith(Globals.Formatters.EnumDisplayNameFormatter);

			Validating += this.EditorView_Validating;
			ViewModelBinding += this.ActiveGuardEventsEditorView_ViewModelBinding;
			ViewModelUnbinding += this.ActiveGuardEventsEditorView_ViewModelUnbinding;
		}

		private void ActiveGuardEventsEditorView_ViewModelBinding(object sender, EventArgs e)
		{
			// A direct cast, so binding a view model of any other type throws InvalidCastException
			// here.
			var vm = (ActiveGuardEventsEditorViewModel)ViewModel;

			this.ControlBindings.Register(new DxPropertyErrorManager(this)
			{
				DataSource = ViewModel
			});

			this.ControlBindings.AddBinding(
				 _name.TextEdit,
				x => x.EditValue,
				vm,
				x => x.Name
				);
			this.ControlBindings.BindIsChanged(_name.Edit, vm, x => x.Name);

			_alarmType.Edit.Properties.DataSource = vm.AlarmTypes.ToLookupEntryList(Globals.Formatters.EnumDisplayNameFormatter);
			this.ControlBindings.AddBinding(
				 _alarmType.Edit,
				x => x.EditValue,
				vm,
				x => x.AlarmType
			);
			this.ControlBindings.BindIsChanged(_alarmType.Edit, vm, x => x.AlarmType);

			// One watchlist shows its Name. Three watchlists show Text_SelectionFormat filled with
			// 3. A null or empty array shows None.
			this.ControlBindings.AddOneWayBinding(
				_watchlist.CscIconTextEditButton.IconTextEdit,
				x => x.EditValue,
			vm,
			x => x.Watchlists,
			x => x != null && x.Length == 1 ? x[0].Name : x != null && x.Length > 0 ? string.Format(Properties.Resources.Text_SelectionFormat, x.Length) : Properties.Resources.None);

			// Italic only when more than one watchlist is selected, marking the text as a count
			// rather than a name.
			this.ControlBindings.AddOneWayNotifyPropertyChangedBinding(
				_watchlist.CscIconTextEditButton.IconTextEdit.Properties.Appearance,
				x => x.FontStyleDelta,
				vm,
				x => x.Watchlists,
				w => w != null && w.Length > 1 ? FontStyle.Italic : FontStyle.Regular);

			this.ControlBindings.AddCommandBinding(
			   _watchlist.CscIconTextEditButton.SimpleButton,
			   vm,
				 x => x.EditWatchlistCommand);

			// The watchlist editor is hidden whenever AvailableWatchlists is null.
			this.ControlBindings.AddOneWayBinding(
				_watchlist,
				x => x.Visible,
				vm,
				x => x.AvailableWatchlists,
				x => x != null);

			this.ControlBindings.BindIsChanged(_watchlist.CscIconTextEditButton.IconTextEdit, vm, x => x.Watchlists);

				this.ControlBindings.AddActionBinding(
						_apply,
						vm,
						x => x.IsNew,
						(c, m) => c.Text = m.IsNew ? Properties.Resources.EditorView_AddButtonText_IsNew : Properties.Resources.DirectoryEditorView_AddButtonText_IsNotNew);

			ControlBindings.Register(
				new ValidationErrorUiInformer(this) { DataSource = ViewModel });

			this.ControlBindings.AddCommandBinding(_apply, vm.ApplyCommand, BindingOptions.UpdateSourceOnExecute);
			this.ControlBindings.AddCommandBinding(_cancel, vm.CancelCommand, BindingOptions.UpdateSourceOnExecute);

			// The whole view is hidden while the view model has no item.
			this.ControlBindings.AddOneWayBinding(
				this,
				x => x.Visible,
				vm,
				x => x.HasItem
			);

			// Keys match the bound property names, so messages about those properties can use the
			// on-screen captions.
			vm.FieldNames["Name"] = _name.Caption;
			vm.FieldNames["Watchlists"] = _watchlist.Caption;
			vm.FieldNames["AlarmType"] = _alarmType.Caption;
		}

		private void ActiveGuardEventsEditorView_ViewModelUnbinding(object sender, EventArgs e)
		{
			this.ControlBindings.Clear();
			// The data source was assigned directly rather than through ControlBindings, so Clear
			// does not reset it.
			_alarmType.Edit.Properties.DataSource = null;
		}

		private void EditorView_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// No check is made when no view model is bound or the view is disabled.
			if (!this.IsBound)
			{
				return;
			}

			if (!this.Enabled)
			{
				return;
			}

			var vm = (ActiveGuardEventsEditorViewModel)ViewModel;
			// DetectChanges runs first so that IsChanged reflects the current edits.
			vm.DetectChanges();

			if (!vm.IsChanged)
			{
				return;
			}

			DialogUtils.ShowWarning(
				Properties.Resources.EditorView_Validating_Object_is_not_saved,
				Properties.Resources.EditorView_Validating_You_need_to_complete_the_editing,
				Properties.Resources.Dialog_Caption_Warning);
			// Cancelling keeps focus in the view until the user applies or cancels.
			e.Cancel = true;
		}
	}
}
