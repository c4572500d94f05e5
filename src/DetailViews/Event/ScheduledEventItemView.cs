/*
 * A WinForms dialog that edits one scheduled event item's day and time through a
 * ScheduledEventItemViewModel. The constructor configures the day lookup and OnLoad makes the
 * bindings, so ViewModel must be assigned before the control loads. The IView.ViewModel setter
 * ignores its value, so only the typed property sets it.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Garvanex.Controls.Helpers;
using Garvanex.Controls.UserControls;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Extensions;
using Csc.Resources;

namespace Garvanex.Shell.Views.DetailViews.Event
{
    public partial class ScheduledEventItemView : DialogControlBase, IDialogView
    {
        public ScheduledEventItemView()
        {
            InitializeComponent();
            _day.Properties.FormatForLookupEntry();
            _day.Properties.UpdateRowCount(10);
            _day.HandleNotInList = true;
            _day.EmptyValue = string.Empty;
        }

        public ScheduledEventItemViewModel ViewModel { get; set; }

        object IView.ViewModel
        {
            get => ViewModel;
            set { }
        }

        public IDialogViewModel DialogViewModel => ViewModel;

        IButtonControl IDialogView.AcceptButton => _okButton;

        IButtonControl IDialogView.CancelButton => _cancelButton;

        protected override void OnLoad(EventArgs e)
        {
            // In the designer, both base.OnLoad and binding are skipped.
            if (DesignMode)
            {
                return;
            }

            base.OnLoad(e);
            BindViewModel();
        }

        private void BindViewModel()
        {
            ControlBindings.Register(
                new DxPropertyErrorManager(this)
                {
                    DataSource = ViewModel
                }
            );

            // Offers the twelve indices 0 to 11, shown through the day formatter. When OK is
            // pressed, the view model checks each with IsWeekDay to pick the conversion.
            _day.Properties.DataSource = Enumerable.Range(0, 12).ToLookupEntryList(x => x, Globals.Formatters.DayFormatter);

            ControlBindings.AddBinding(
                _day, x => x.EditValue,
                ViewModel, x => x.Day);

            ControlBindings.AddBinding(
                _garvanexTimeEdit, x => x.EditValue,
                ViewModel, x => x.Time);

            // OK stays disabled until the view model reports changes, because its can-execute
            // check returns IsChanged.
            ControlBindings.AddCommandBinding(_okButton, ViewModel.OkCommand);
            ControlBindings.AddCommandBinding(_cancelButton, ViewModel.CancelCommand);

            ControlBindings.Register(
                new ValidationErrorUiInformer(this)
                {
                    DataSource = ViewModel
                }
            );
        }
    }
}
