/*
 * Shows one channel's notification history in a dialog: a grid between a header and a footer that
 * holds a single button. Binding the dialog's view model hands its inner model to the grid, and
 * unbinding takes it away again. Key presses are passed on to the grid only when the grid says it
 * can handle them.
 */
using System.Windows.Forms;
using Garvanex.Controls.Controls;
using Csc.Infrastructure.Bindings;

namespace Garvanex.Shell.Views.TableViews.Monitoring.Channels
{
	public partial class NotificationsEntryDetailView : CscXtraView, IDialogView
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="NotificationsEntryDetailView"/> class.
		/// </summary>
		public NotificationsEntryDetailView()
		{
			InitializeComponent();
			// Both handlers are attached once, here. The binding handler casts ViewModel to
			// NotificationsEntryDetailDialogViewModel, so any other view model type throws there.
			ViewModelBinding += ArchiveStatsEntryDetailView_ViewModelBinding;
			ViewModelUnbinding += ArchiveStatsEntryDetailView_ViewModelUnbinding;
		}


		#region IInputEventPerformer Members

		/// <summary>
		/// Performs event action.
		/// <param name="e">KeyEventArgs</param>
		/// </summary>
		public void PerformOnKeyDown(KeyEventArgs e)
		{
			if (_grid.CanPerformOnKeyDown(e))
			{
				_grid.PerformOnKeyDown(e);
			}
		}

		/// <summary>
		/// Determines whether action can be performed.
		/// <param name="e">KeyEventArgs</param>
		/// </summary>
		public bool CanPerformOnKeyDown(KeyEventArgs e)
		{
			if (_grid.CanPerformOnKeyDown(e))
			{
				return true;
			}
			return false;
		}
		#endregion


		#region Private Methods

		private void ArchiveStatsEntryDetailView_ViewModelUnbinding(object sender, System.EventArgs e)
		{
			// Undoes the binding handler: the grid no longer holds the inner model, and the
			// control bindings are emptied.
			_grid.ViewModel = null;
			ControlBindings.Clear();
		}

		private void ArchiveStatsEntryDetailView_ViewModelBinding(object sender, System.EventArgs e)
		{
			NotificationsEntryDetailDialogViewModel vm = (NotificationsEntryDetailDialogViewModel)ViewModel;
			_grid.ViewModel = vm.InnerModel;
		}

		#endregion

		#region IDialogView Members

		public IDialogViewModel DialogViewModel
		{
			get { return (IDialogViewModel)ViewModel; }
		}

		public IButtonControl AcceptButton
		{
			get { return null; }
		}

		/// <summary>
		/// With no accept button, _ok is the dialog's only button and closes it as the cancel
		/// button.
		/// </summary>
		public IButtonControl CancelButton
		{
			get { return _ok; }
		}
		#endregion
	}
}
