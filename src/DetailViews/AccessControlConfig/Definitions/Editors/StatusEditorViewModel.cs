/*
 * Holds the editable state of one status item: its display name, its show-in-monitor flag and its
 * severity. Assigning Item loads these through Read. Changing the severity or the flag runs
 * ApplyCommand at once, which validates, writes both back to the item's status, raises Saved and
 * reads the item again. CancelCommand only raises Cancelled.
 */
namespace Garvanex.Shell.Views.DetailViews.AccessControlConfig.Definitions.Editors
{
	using System;
	using Clt.DomainResources.AccessControls.Localization;
	using CentralServer;
	using Csc.Infrastructure.Annotations;
	using Csc.Infrastructure.Bindings;
	using Csc.Infrastructure.Bindings.Commands;
	using Csc.Infrastructure.Extensions;
	using Garvanex.Shell.Data;
	using static Garvanex.Shell.Helpers.CsObjectHelpers;

	[View(typeof(StatusEditorView), Cache = true)]
	public class StatusEditorViewModel : ChangeableViewModel, IItemEditorViewModel
	{
		private string _displayName;

		private bool _isVisibleInMonitor;

		private Item.StatusItem _item;

		private CentralServer.AccessControlSeverities _severity;

		public StatusEditorViewModel(DefinitionsPageViewModel parent)
		{
			Parent = parent;
			Validation = ValidationType.OnArgs;
			ApplyCommand = new HardCommand(ExecuteApplyCommand, CanExecuteApplyCommand);
			CancelCommand = new HardCommand(ExecuteCancelCommand);
		}

		[NotifyPropertyChanged(false)]
		public ResourceType ResourceType => _item.Status.Type;

		public event EventHandler Cancelled;

		public event EventHandler Saved;

		public DefinitionsPageViewModel Parent { get; }

		public ICommand ApplyCommand { get; }

		public ICommand CancelCommand { get; }

		[TrackChanges]
		[NotifyPropertyChanged(false)]
		public bool IsNew { get; }

		[NotifyPropertyChanged(false)]
		[TrackChanges]
		public AccessControlSeverities Severity
		{
			get
			{
				return _severity;
			}

			set
			{
				// The change is applied at once only when SetField2 returns true, so assigning the
				// same value does nothing more.
				if(SetField2(ref _severity, value))
				{
					ApplyCommand.Execute();
				}
			}
		}

		[NotifyPropertyChanged(false)]
		[TrackChanges]
		public string DisplayName
		{
			get
			{
				return _displayName;
			}

			set
			{
				SetField2(ref _displayName, value);
			}
		}

		[NotifyPropertyChanged(false)]
		[TrackChanges]
		public bool IsVisibleInMonitor
		{
			get
			{
				return _isVisibleInMonitor;
			}

			set
			{
				if(SetField2(ref _isVisibleInMonitor, value))
				{
					ApplyCommand.Execute();
				}
			}
		}

		[UsedImplicitly]
		public Item Item
		{
			get
			{
				return _item;
			}

			set
			{
				// Null throws InvalidOperationException, and an item that is not a StatusItem
				// fails the cast. A valid item is then loaded by Read.
				_item = (Item.StatusItem)(value ?? throw new InvalidOperationException());

				Read();
			}
		}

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
			// Apply is enabled only while IsChanged is true, and Read clears it through
			// ResetChanges.
			return IsChanged;
		}

		private void ExecuteApplyCommand()
		{
			// If validation fails, the error is raised and nothing is written to the item.
			if(!Validate())
			{
				RaiseValidationError();

				return;
			}

			Save();
		}

		private void ExecuteCancelCommand()
		{
			OnCancelled();
		}

		private void Read()
		{
			Item.StatusItem statusItem = _item;

			// Backing fields are set directly instead of through the setters, so loading does not
			// run ApplyCommand.
			_displayName = AccessControlsLocalization.GetStatusTitle(statusItem.Status.Token, statusItem.Status.Title);
			_isVisibleInMonitor = statusItem.Status.Flags.HasFlag(SecurityStatusFlags.IsVisibleInMonitor);
			_severity = statusItem.Status.Severity;

			ResetChanges();
			UpdateState();

			this.NotifyProperties(true);
		}

		private void Save()
		{
			Item.StatusItem statusItem = _item;

			// Sets or clears the IsVisibleInMonitor flag from the check box value.
			statusItem.Status.Flags = statusItem.Status.Flags.SetFlag(SecurityStatusFlags.IsVisibleInMonitor, IsVisibleInMonitor);
			statusItem.Status.Severity = Severity;

			OnSaved();

			// Reading back after Saved resets change tracking, so CanExecuteApplyCommand returns
			// false until the next edit.
			Read();
		}
	}
}
