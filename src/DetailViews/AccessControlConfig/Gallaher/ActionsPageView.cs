/*
 * Hosts the actions page and wires it to its view model once bound. The refresh button, the table
 * and the left-docked editor are bound to that view model. Text typed in the header search box is
 * passed to the table's Search.
 */
using System;
using Garvanex.Controls.Controls;
using static Csc.Infrastructure.Bindings.ControlBindings;
using Csc.Infrastructure.Bindings.Commands;
using Garvanex.Shell.Views.Common;

namespace Garvanex.Shell.Views.DetailViews.AccessControlConfig.Gallaher
{
	public partial class ActionsPageView : CscXtraView
	{
		public ActionsPageView()
		{
			InitializeComponent();

			ViewModelType = typeof(ActionsPageViewModel);

			// Bindings are set up in this handler rather than here, because ViewModel is only
			// available once binding starts.
			ViewModelBinding += ActionsPageView_ViewModelBinding;

			_header.SearchControl.SearchTextChanged += SearchControl_SearchTextChanged;

			_editor.VisibleChanged += _editor_VisibleChanged;
		}

		#region Handlers

		private void _editor_VisibleChanged(object sender, EventArgs e)
		{
			// Keeps the splitter shown only while the editor beside it is visible.
			_splitter.Visible = _editor.Visible;
		}

		private void ActionsPageView_ViewModelBinding(object sender, EventArgs e)
		{
			ActionsPageViewModel viewModel = (ActionsPageViewModel) ViewModel;

			ControlBindings.AddCommandBinding(_refresh, viewModel, x => x.ReloadConfigurationCommand, BindingOptions.Hide);

			_eventsTableView.ViewModel = ViewModel;

			_editor.ViewModel = viewModel.EditorViewModel;
			ControlBindings.Register(new DisposeAction(() =>
			{
				_eventsTableView.ViewModel = ViewModel;
				_editor.ViewModel = null;
			}));

			// The warning strip is visible only while IsConfigurationReceived is false, and its
			// label text follows Warning.
			ControlBindings.AddOneWayBinding(_warning, x => x.Visible, viewModel, x => x.IsConfigurationReceived, x => !x);
			ControlBindings.AddOneWayBinding(_warningLabel, x => x.Text, viewModel, x => x.Warning);
		}

		private void SearchControl_SearchTextChanged(object sender, SearchTextChangedEventArgs e)
		{
			_eventsTableView.Search(e.SearchString);
		}

		#endregion
	}
}
