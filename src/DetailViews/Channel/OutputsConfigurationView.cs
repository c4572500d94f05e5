/*
 * Lays out the same page as the inputs view, bound to an OutputsConfigurationViewModel. Its
 * GridViewModel and EditorViewModel go to the outputs table and editor. The editor's enabled
 * state, the warning's visibility and editing of the table's enabled column follow its
 * IsDataReceived, so the warning shows and editing is blocked until data has arrived.
 */
using System;
using Csc.Infrastructure.Bindings;
using Garvanex.Controls.Helpers;
using Csc.Infrastructure.Validation;
using Csc.Infrastructure.Localization;
using Garvanex.Shell.Data;
using Csc.Infrastructure.Utililities;
using CentralServer;
using Garvanex.Shell.Helpers;
using Csc.Views.Grids;


namespace Garvanex.Shell.Views.DetailViews.Channel
{
	public partial class OutputsConfigurationView : DetailPageView
	{
		public OutputsConfigurationView()
		{
			InitializeComponent();
			ViewModelType = typeof( OutputsConfigurationViewModel );
			ViewModelBinding += AudioConfigurationView_ViewModelBinding;
			ViewModelUnbinding += AudioConfigurationView2_ViewModelUnbinding;

			_editorView.VisibleChanged += _editorView_VisibleChanged;

		}

		/// <summary>
		/// The splitter is hidden along with the editor, so it never divides the table from an
		/// empty pane.
		/// </summary>
		private void _editorView_VisibleChanged( object sender, EventArgs e )
		{
			_splitter.Visible = _editorView.Visible;
		}
		void AudioConfigurationView_ViewModelBinding( object sender, EventArgs e )
		{
			var vm = (OutputsConfigurationViewModel)ViewModel;
			ControlBindings.AddOneWayBinding( Header, x => x.Text, vm, x => x.Title );
			_outputsTable.ViewModel = vm.GridViewModel;
			_editorView.ViewModel = vm.EditorViewModel;
			ControlBindings.AddBinding( _editorView, x => x.Enabled, vm, x => x.IsDataReceived );
			ControlBindings.AddOneWayBinding( _warning, x => x.Visible, vm, x => x.IsDataReceived, x => !x );
			// Re-run on each IsDataReceived change, the action keeps the table's enabled-column
			// binder in step with the flag.
			ControlBindings.AddActionBinding( _outputsTable, vm, x => x.IsDataReceived, ( view, model ) =>
			{
				view.IsEnabledColumnBinder.IsEnabled = model.IsDataReceived;
			} );
			ControlBindings.Register( new DxPropertyErrorManager( this ) { DataSource = ViewModel } );
		}
		private void AudioConfigurationView2_ViewModelUnbinding( object sender, EventArgs e )
		{
			// Clearing the child view models on unbind keeps the table and editor from holding the
			// previous view model.
			_outputsTable.ViewModel = null;
			_editorView.ViewModel = null;
		}
	}
}
