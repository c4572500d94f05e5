/*
 * Dialog view that hosts one MultiPageView filling the whole control. On binding it hands the
 * TestDialogViewModel's MultiPageViewModel to that view, and on load it gives focus to the
 * navigator.
 */
using System;
using System.Windows.Forms;
using Garvanex.Controls.Controls;
using Garvanex.Controls.NavBar;
using Csc.Infrastructure.Bindings;

namespace Garvanex.Shell.Views.TableViews.EventsActions.Subjects
{
    public partial class TestDialogView : CscXtraView, IDialogView
    {
        public TestDialogView()
        {
            InitializeComponent();
            ViewModelBinding += UserControl1_ViewModelBinding;
            ViewModelUnbinding += UserControl1_ViewModelUnbinding;
            Load += TestDialogView_Load;
        }


        private void TestDialogView_Load(object sender, EventArgs e)
        {
            // Runs on Load, after the controls exist, so keyboard focus starts in the page
            // navigator.
            multiPageView1.NavigatableViews.Navigator.Select();
        }


        private void UserControl1_ViewModelUnbinding(object sender, EventArgs e)
        {
            ControlBindings.Clear();
        }

        private void UserControl1_ViewModelBinding(object sender, EventArgs e)
        {
            // Throws if the bound view model is not a TestDialogViewModel.
            var viewModel = (TestDialogViewModel)ViewModel;
            multiPageView1.ViewModel = viewModel.MultiPageViewModel;
        }

        public IDialogViewModel DialogViewModel
        {
            // The as-cast yields null when the bound view model is not an IDialogViewModel.
            get { return ViewModel as IDialogViewModel; }
        }

        public IButtonControl AcceptButton { get; private set; }

        public IButtonControl CancelButton { get; private set; }

    }
}
