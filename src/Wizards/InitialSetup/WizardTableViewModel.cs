/*
 * Base for editable wizard grids. Its Delete command is enabled only while a current item exists
 * and raises Deleted with that single item, leaving the removal to subscribers. Setting Current to
 * an item that GetIsItemVisible rejects stores default(T) instead. A refresh resets the bindings
 * of ItemsSource so the grid redraws.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Csc.Views.Grids;

namespace Garvanex.Shell.Views.Wizards.InitialSetup {
	public abstract class WizardTableViewModel<T> : GridViewModel<T>, IDeleteItems where T : IValidatableGridItem {
		protected WizardTableViewModel(BindingList<T> itemsSource) : base(itemsSource) {
			this.DeleteCommand = new HardCommand(this.ExecuteDeleteCommand, this.CanExecuteDeleteCommand);
		}

		#region ICommand

		public ICommand DeleteCommand { get; }

		private bool CanExecuteDeleteCommand() {
			return this.Current != null;
		}

		private void ExecuteDeleteCommand() {
			this.OnDeleted(new DeleteEventArgs(new List<T>(){ this.Current }));
		}

		#endregion

		public override T Current {
			get => base.Current;
			set {
				if (value != null && !this.GetIsItemVisible(value)) {
					value = default(T);
				}

				base.Current = value;
			}
		}

		#region IDeleteItems

		public event EventHandler<DeleteEventArgs> Deleted;

		protected virtual void OnDeleted(DeleteEventArgs e) {
			this.Deleted?.Invoke(this, e);
		}

		#endregion

		protected override void OnRefreshed() {
			this.ItemsSource.ResetBindings(false);
		}
	}
}
