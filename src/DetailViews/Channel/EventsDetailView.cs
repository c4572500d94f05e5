/*
 * Hosts one events table control and forwards search text to it; when a view model is bound, it
 * registers an error manager on that model and hands the table the model's
 * MessageHandlersViewModel.
 */
using System.Windows.Forms;

using Garvanex.Controls.Controls;
using Garvanex.Controls.Helpers;
using Csc.Infrastructure.Bindings;
using Garvanex.Shell.Views.DetailViews.Channel.OnvifMessages.MessageHandlers;


namespace Garvanex.Shell.Views.DetailViews.Channel
{


	public partial class EventsDetailView : CscXtraView, ISearchable
	{
		public EventsDetailView()
		{
			InitializeComponent();
			ViewModelBinding += OnViewModelBinding;
		}

		public void Search(string criteria)
		{
			_events.Search(criteria);
		}

		private void OnViewModelBinding(object sender, System.EventArgs e)
		{
			// The cast throws if the bound view model is not an EventsDetailViewModel.
			EventsDetailViewModel viewModel = (EventsDetailViewModel) ViewModel;
			ControlBindings.Register(new DxPropertyErrorManager(this){DataSource = ViewModel});

			_events.ViewModel = viewModel.MessageHandlersViewModel;
		}
	}
}
