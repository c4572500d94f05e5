/*
 * Hosts a table of storage directories, a splitter and an editor. On bind it hands each child view
 * its sub-model from DirectoriesPageViewModel, and on unbind it clears them.
 */
using System;
using Garvanex.Controls.Controls;
using Garvanex.Controls.UserControls;

namespace Garvanex.Shell.Views.DetailViews.Storage
{
	public partial class DirectoriesPageView : CscXtraView
	{
		#region 'Ctor'

		public DirectoriesPageView()
		{
			InitializeComponent();

			_editorView.VisibleChanged += _editorView_VisibleChanged;
		}

		#endregion

		#region Properties

		public DirectoriesPageViewModel PageViewModel
		{
			get { return (DirectoriesPageViewModel)ViewModel; }
		}

		#endregion

		#region Methods

		protected override void BindViewModel()
		{
			_tableView.ViewModel = PageViewModel.TableViewModel;
			_editorView.ViewModel = PageViewModel.EditorViewModel;
		}

		protected override void UnbindViewModel()
		{
			_tableView.ViewModel = null;
			_editorView.ViewModel = null;
			ControlBindings.Clear();
		}
		
		/// <summary>
		/// Keeps the splitter shown only while the editor is shown, so hiding the editor leaves no
		/// empty divider.
		/// </summary>
		private void _editorView_VisibleChanged(object sender, EventArgs e)
		{
			_splitter.Visible = _editorView.Visible;
		}

		#endregion
	}
}
