/*
 * Layout for the items page: a table shows the entries, a placeholder beside a splitter hosts the
 * editor view model, and a warning strip appears when the view model reports a warning.
 */
using System;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Helpers;

namespace Garvanex.Shell.Views.DetailViews.ControlPanel.Items
{
	public partial class ControlPanelItemsView : CscXtraView
	{
		public ControlPanelItemsView()
		{
			InitializeComponent();
			_editorHolder.VisibleChanged += _editorView_VisibleChanged;
			ViewModelBinding += OnViewModelBinding;
			ViewModelUnbinding += OnViewModelUnbinding;
		}

		private void _editorView_VisibleChanged(object sender, EventArgs e)
		{
			// Shows the splitter only while the editor panel is visible.
			_splitter.Visible = _editorHolder.Visible;
		}

		private void OnViewModelBinding(object sender, EventArgs e)
		{
			var vm = (ControlPanelItemsViewModel)ViewModel;
			_itemsView.ViewModel = vm;

			ControlBindings.AddOneWayBinding(_editorHolder, x => x.ViewModel, vm, x => x.EditorViewModel, null);
			// Shown only for a non-null, non-empty warning; the label below carries its text.
			ControlBindings.AddOneWayBinding(_warning, x => x.Visible, vm, x => x.Warning, x => (object)!string.IsNullOrEmpty(x));
			ControlBindings.AddOneWayBinding(_warningLabel, x => x.Text, vm, x => x.Warning, null);

			ControlBindings.Register(
				new DxPropertyErrorManager(this)
				{
					DataSource = ViewModel
				});
		}

		private void OnViewModelUnbinding(object sender, EventArgs e)
		{
			// Drops this view's bindings, so a later bind starts without the old ones.
			ControlBindings.Clear();
		}
	}
}
