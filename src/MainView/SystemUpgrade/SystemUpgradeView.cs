/*
 * Hosts the system upgrade pages in a dialog that shows only an OK button and passes key presses
 * to the selected page view when that view handles input. A five-second timer calls RefreshData on
 * the view model. A binding made when the view model is attached enables the timer only while
 * IsRefreshingData is false, and the timer is stopped on unbinding.
 */
using System;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Windows.Forms;
using Csc.Infrastructure.Bindings;

namespace Garvanex.Shell.Views.MainView.SystemUpgrade
{
    public class SystemUpgradeView : MultiPageDialogView, IInputEventPerformer
    {
        private IContainer components;
        private Timer _timer;

        public SystemUpgradeView()
        {
            InitializeComponent();

            _okButton.Text = Properties.Resources.UpgradeSettingsView_OkButtonText;
            _cancelButton.Visible = false;
            _cancelButton.Text = Properties.Resources.UpgradeSettingsView_CancelButtonText;

            ViewModelBinding += SystemUpgradeView_ViewModelBinding;
            ViewModelUnbinding += SystemUpgradeView_ViewModelUnbinding;

            _timer.Tick += _timer_Tick;
        }

        public void PerformOnKeyDown(KeyEventArgs e)
        {
            // Key handling is passed on only when the selected page view implements
            // IInputEventPerformer; otherwise the key is ignored, and CanPerformOnKeyDown returns
            // false.
            IInputEventPerformer performer = _multiPageView.NavigatableViews.ViewCollection.SelectedControl as IInputEventPerformer;

            performer?.PerformOnKeyDown(e);
        }

        public bool CanPerformOnKeyDown(KeyEventArgs e)
        {
            IInputEventPerformer performer = _multiPageView.NavigatableViews.ViewCollection.SelectedControl as IInputEventPerformer;

            return performer != null && performer.CanPerformOnKeyDown(e);
        }

        private void _timer_Tick(object sender, EventArgs e)
        {
            GetViewModel().RefreshData();
        }

        private SystemUpgradeViewModel GetViewModel()
        {
            // Both casts require the bound view model to be a SystemUpgradeDialogViewModel whose
            // pages are a SystemUpgradeViewModel; anything else throws InvalidCastException.
            return (SystemUpgradeViewModel)((SystemUpgradeDialogViewModel)ViewModel).MultiPageViewModel;
        }

        private void SystemUpgradeView_ViewModelBinding(object sender, EventArgs e)
        {
            SystemUpgradeViewModel viewModel = GetViewModel();
            // The inverted binding turns the timer off while a refresh is in progress, so no tick
            // fires until IsRefreshingData is false again.
            ControlBindings.AddOneWayNotifyPropertyChangedBinding(_timer, (Timer t) => t.Enabled, viewModel, (SystemUpgradeViewModel vm) => vm.IsRefreshingData, isRefreshingData => !isRefreshingData);
        }

        private void SystemUpgradeView_ViewModelUnbinding(object sender, EventArgs e)
        {
            _timer.Stop();
        }

        protected override void Dispose(Boolean disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            _timer = new System.Windows.Forms.Timer();
            SuspendLayout();

            LeftCommandPanel.Size = new System.Drawing.Size(720, 60);
            _multiPageView.Size = new System.Drawing.Size(1080, 539);

            _timer.Interval = 5000;

            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Name = "SystemUpgradeView";
            Size = new System.Drawing.Size(1080, 600);

            ResumeLayout(false);
            PerformLayout();

        }
    }
}
