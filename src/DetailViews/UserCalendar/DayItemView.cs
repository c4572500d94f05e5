/*
 * Shows a dialog for editing one calendar day entry. After load it binds a day lookup and a date
 * editor to a DayItemViewModel and connects the OK and Cancel buttons to that model's commands. It
 * also registers managers that display the model's validation errors. The view model must be
 * assigned, through the constructor or the property, before OnLoad runs, because binding reads it
 * at that point.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Garvanex.Controls.Helpers;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Csc.Infrastructure.Utililities;

namespace Garvanex.Shell.Views.DetailViews.UserCalendar
{
    public partial class DayItemView : DialogControlBase, IDialogView, IView
    {
        public DayItemView(DayItemViewModel viewModel)
            : this()
        {
            ViewModel = viewModel;
        }

        public DayItemView()
        {
            InitializeComponent();

            _day.Properties.FormatForLookupEntry();
        }

        //------------------------------------------------------------

        public DayItemViewModel ViewModel { get; set; }
        object IView.ViewModel
        {
            get => ViewModel;
            // Assignments through the IView interface are ignored, so only the typed ViewModel
            // property changes which model gets bound.
            set { }
        }
        public IDialogViewModel DialogViewModel => ViewModel;

        IButtonControl IDialogView.AcceptButton => _okButton;
        IButtonControl IDialogView.CancelButton => _cancelButton;

        //------------------------------------------------------------

        protected override void OnLoad(EventArgs e)
        {
            // In the designer, OnLoad returns before base.OnLoad and binding, so no view model is
            // needed at design time.
            if (DesignMode)
            {
                return;
            }

            base.OnLoad(e);
            BindViewModel();
        }

        private void BindViewModel()
        {
            var viewModel = ViewModel;

            // Day
            {
                ControlBindings.AddBinding(_day,
                    (cle) => cle.EditValue,
                    ViewModel,
                    (vm) => vm.Day);
                // Enumerable.Range(0, 12) yields the values 0 through 11, and each one is labelled
                // by the shared day formatter.
                _day.Properties.BindLookupEditSource(Enumerable.Range(0, 12)
                    .Select(x => new LookupEntry<int>(x, x.FormatWith(Globals.Formatters.DayFormatter, null))));
                _day.Properties.UpdateRowCount(10);
            }

            // Date
            {
                ControlBindings.AddBinding(_date,
                    (cle) => cle.EditValue,
                    ViewModel,
                    (vm) => vm.Date);
            }

            ControlBindings.AddCommandBinding(_okButton, ViewModel.OkCommand);
            ControlBindings.AddCommandBinding(_cancelButton, ViewModel.CancelCommand);
            ControlBindings.Register(new DxPropertyErrorManager(this) { DataSource = viewModel });
            ControlBindings.Register(new ValidationErrorUiInformer(this) { DataSource = viewModel });
            // Stores the date wrapper's on-screen caption under the "Date" key, so the view model
            // holds the label that users see for that property.
            viewModel.FieldNames["Date"] = _dateWrapper.Caption;
        }
    }
}
