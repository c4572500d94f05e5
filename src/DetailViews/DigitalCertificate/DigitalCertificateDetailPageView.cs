/*
 * Builds the certificate detail page and binds it to its view model. The constructor creates the
 * controls, declares the expected view model type and subscribes to binding. When a view model is
 * attached, the title and info editors and both buttons are bound to it, and an error manager is
 * registered so that its validation messages show on the controls.
 */
using DevExpress.XtraVerticalGrid.Events;

namespace Garvanex.Shell.Views.DetailViews.DigitalCertificate
{
    public partial class DigitalCertificateDetailPageView : DetailPageView
    {
        public DigitalCertificateDetailPageView()
        {
            InitializeComponent();
            ViewModelType = typeof (DigitalCertificateDetailViewModel);
            ViewModelBinding += OnViewModelBinding;
            // The memo editor fills its box, so the read-only certificate dump can use the whole
            // area and scroll both ways.
            _info.MemoEdit.Dock = System.Windows.Forms.DockStyle.Fill;
        }

        private void OnViewModelBinding(object sender, System.EventArgs e)
        {
            // The cast relies on the attached view model being the type set in the constructor;
            // any other type throws here.
            var vm = (DigitalCertificateDetailViewModel)ViewModel;
            ControlBindings.AddBinding(_title.TextEdit, x => x.EditValue, vm, x => x.Title);
            ControlBindings.AddBinding(_info.MemoEdit, x => x.EditValue, vm, x => x.Info);
            ControlBindings.AddCommandBinding(_createCertificate, vm.GenerateCertificateCommand);
            ControlBindings.AddCommandBinding(_importCertificate, vm.ImportCertificateCommand);
            ControlBindings.Register(new Garvanex.Controls.Helpers.DxPropertyErrorManager(this) { DataSource = ViewModel });
        }
    }
}
