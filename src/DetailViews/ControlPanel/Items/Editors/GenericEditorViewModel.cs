/*
 * View model behind GenericEditorView that edits a control panel item's title and icon. Setting
 * Item stores it as a GenericItem and calls Read, which copies the title and icon data into local
 * fields and resets change tracking. Later edits change only those fields. Apply validates with
 * data annotations and, if that passes, Save writes the fields to the item, raises Saved and calls
 * Read again, so IsChanged becomes false. Cancel raises Cancelled and does not touch the item.
 */
using System;
using System.Linq.Expressions;
using CentralServer;
using Csc.Data;
using Csc.Infrastructure.Annotations;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Garvanex.Shell.Views.DetailViews.Map.Editors;
using ItemType = ControlPanels.Managed.ItemType;

namespace Garvanex.Shell.Views.DetailViews.ControlPanel.Items.Editors
{
	[View(typeof (GenericEditorView), Cache = true)]
	public class GenericEditorViewModel : ChangeableViewModel, IItemEditorViewModel
	{
        private string _title;
        private string _iconId;
		private Item.GenericItem _item;

		public GenericEditorViewModel()
		{
			Validation = ValidationType.DataAnnotations;
			// Apply can run only while IsChanged, meaning after an edit since the last Read.
			ApplyCommand = new HardCommand(ExecuteApplyCommand, CanExecuteApplyCommand);
			CancelCommand = new HardCommand(ExecuteCancelCommand);
		}

		public ICommand ApplyCommand { get; }
		public ICommand CancelCommand { get; }

		#region Properties

		[NotifyPropertyChanged(false)]
		public ItemType ItemType => _item?.ControlPanelItem.Type ?? ItemType.Unknown;

		[NotifyPropertyChanged(false)]
		[TrackChanges]
		public bool IsNew => _item?.ControlPanelItem.IsNew() ?? false;

		[NotifyPropertyChanged(false)]
		[TrackChanges]
		public string Title
		{
            get
			{
                return _title;
			}
            set
			{
				// When SetField2 reports a change, the state is refreshed; the title reaches the item
				// and Saved fires only on Apply.
				if (SetField2(ref _title, value))
					UpdateState();
			}
		}

		[NotifyPropertyChanged(false)]
		[TrackChanges]
		public string IconId
		{
            get
			{
                return _iconId;
			}
            set
			{
				// As with Title, a change only refreshes state; the item's IconData is written by
				// Save.
				if (SetField2(ref _iconId, value))
					UpdateState();
			}
		}
        
		/// <summary>
		/// Null before an item is assigned.
		/// </summary>
		public string ItemId => _item?.ControlPanelItem.ItemId;

		[UsedImplicitly]
		public Item Item
		{
			get { return _item; }
			set
			{
				// Null throws InvalidOperationException and a non-GenericItem throws
				// InvalidCastException; every assignment rereads the item and drops pending edits.
				_item = (Item.GenericItem) (value ?? throw new InvalidOperationException());
				Read();
			}
		}

		#endregion

		#region Helpers

		#region Do the work

		private void Read()
		{
            var item = _item;
            // Fields are set directly, bypassing the setters, so no change is recorded;
            // ResetChanges then makes these values the baseline.
            _title = item.ControlPanelItem.Title;
            _iconId = item.ControlPanelItem.IconData;
            ResetChanges();
			UpdateState();
			// Bound controls are notified here because the setters, and their change handling,
			// were skipped.
			this.NotifyProperties(true);
		}
		private void Save()
		{
            var item = _item;
            item.ControlPanelItem.Title = Title;
            item.ControlPanelItem.IconData = IconId;
            
            // Saved fires after the item holds the new values; the following Read makes
            // CanExecuteApplyCommand return false until the next edit.
            OnSaved();
			Read();
		}

		#endregion

		#region Events

		public event EventHandler Cancelled;
		public event EventHandler Saved;

		protected virtual void OnCancelled()
		{
			Cancelled?.Invoke(this, EventArgs.Empty);
		}

		protected virtual void OnSaved()
		{
			Saved?.Invoke(this, EventArgs.Empty);
		}

		#endregion
		#endregion

		#region Commands

		private bool CanExecuteApplyCommand()
		{
			return IsChanged;
		}

		private void ExecuteApplyCommand()
		{
			// If validation fails nothing is written and the errors are reported instead.
			if (Validate())
				Save();
			else
				RaiseValidationError();
		}

		private void ExecuteCancelCommand()
		{
			// Local edits stay in the fields until the next Item assignment or Read.
			OnCancelled();
		}
		#endregion
	}
}
