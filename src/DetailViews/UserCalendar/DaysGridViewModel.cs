/*
 * Grid view model for calendar day rows. Create and edit both go through one modal dialog that
 * commits a row only on a true result, while remove deletes every selected row in one batch.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Csc.Views;
using Csc.Views.Grids;

namespace Garvanex.Shell.Views.DetailViews.UserCalendar
{
	public class DaysGridViewModel : BaseGridViewModel<DayItem>
	{
		public DaysGridViewModel() : base((BindingList<DayItem>)null)
		{
			CreateCommand = new HardCommand(ExecuteCreateCommand, CanExecuteCreateCommand);
			EditCommand = new HardCommand(ExecuteEditCommand, CanExecuteEditCommand);
			RemoveCommand = new HardCommand(ExecuteRemoveCommand, CanExecuteRemoveCommand);
		}

		public ICommand CreateCommand { get; }
		public ICommand EditCommand { get; }
		public ICommand RemoveCommand { get; }

		private bool CanExecuteCreateCommand()
		{
			return true;
		}

		private bool CanExecuteEditCommand()
		{
			return Current != null;
		}

		private bool CanExecuteRemoveCommand()
		{
			return GetSelectedItems().Any();
		}

		private void EditItem(DayItem item)
		{
			var viewModel = new DayItemViewModel { Items = Items, RecordingScheduleItem = item };

			// The dialog result is cast to bool. On false no row is added or selected, yet Update
			// still runs below.
			if ((bool)DialogUtils.ShowDialogView(new ViewWrapper { View = new DayItemView(viewModel), ViewHeaderControlMode = Garvanex.Controls.UserControls.CscViewHeaderControl.ViewHeaderControlMode.Standard, Caption = Garvanex.Shell.Properties.Resources.RecordingScheduleDaysGridViewModel_ScheduleDay_item_DefaultCaption }))
			{
				// A row from create is not yet in Items and is added once. An edited row is
				// already present and is matched by reference, not by value.
				if (Items.SingleOrDefault(x => ReferenceEquals(x, item)) == null)
					Items.Add(item);

				Items.ResetBindings();
				Current = item;
				SetSelectedItems(new[] { item });
			}

			Update();
		}

		private void ExecuteCreateCommand()
		{
			var total = new DayItem() { Date = DateTime.Today.Date, Day = 0 };
			EditItem(total);
		}

		private void ExecuteEditCommand()
		{
			var current = Current;
			if (current == null)
				return;

			EditItem(current);
		}

		private void ExecuteRemoveCommand()
		{
			// The selection is copied to an array first so the loop does not enumerate it while
			// rows are removed. Events are suspended so listeners see one change rather than one
			// per row.
			var toRemove = GetSelectedItems().ToArray();	
			using (Items.SuspendListChangedEvents())
			{
				foreach (var item in toRemove)
				{
					Items.Remove(item);
				}
			}

			Update();
		}
	} 
}
