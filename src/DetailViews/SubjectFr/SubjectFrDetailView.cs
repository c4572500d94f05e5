/*
 * Binds the four editors of the SubjectFr detail page to its view model once one is attached,
 * pushing each edit back on every change. It then names the validated fields and registers an
 * error manager so validation messages appear on the controls.
 */
using Garvanex.Controls.Helpers;
using Csc.Views;

namespace Garvanex.Shell.Views.DetailViews.SubjectFr
{
	public partial class SubjectFrDetailView: DetailView
	{
		public SubjectFrDetailView()
		{
			InitializeComponent();
			// The view model is assigned after construction, so binding waits for this event.
			ViewModelBinding += OnViewModelBinding;
		}

		void OnViewModelBinding(object sender, System.EventArgs e)
		{
			var viewModel = (SubjectFrDetailViewModel)ViewModel;
			ControlBindings.AddBinding(_title.TextEdit, x => x.EditValue, viewModel, x => x.Title,
				updateMode: System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);
			ControlBindings.AddBinding(_color, x => x.EditValue, viewModel, x => x.Color,
				updateMode: System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);
			ControlBindings.AddBinding(_pattern.TextEdit, x => x.EditValue, viewModel, x => x.Pattern,
				updateMode: System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);
			ControlBindings.AddBinding(_mask.CheckEdit, x => x.EditValue, viewModel, x => x.Mask,
				updateMode: System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);

			// Only Title and Pattern get captions; they are the two fields the view model
			// validates.
			viewModel.FieldNames["Title"] = _title.Caption;
			viewModel.FieldNames["Pattern"] = _pattern.Caption;
			ControlBindings.Register(new DxPropertyErrorManager(this) { DataSource = ViewModel });
		}
	}
}
