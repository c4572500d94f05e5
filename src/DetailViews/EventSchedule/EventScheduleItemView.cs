/*
 * Dialog editor for one schedule entry: a start day and time and an end day and time, each day
 * picked from a lookup list and each time from a time editor. The constructor prepares both
 * lookups, and OnLoad binds every control to EventScheduleItemViewModel, so ViewModel must be set
 * before the control loads. The end-day list and its enabled state follow the view model's
 * IsCustomDay.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Garvanex.Controls.Helpers;
using Garvanex.Controls.UserControls;
using Garvanex.Shell.Properties;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Csc.Infrastructure.Extensions;

namespace Garvanex.Shell.Views.DetailViews.EventSchedule
{
    public partial class EventScheduleItemView : DialogControlBase, IDialogView
    {
        public EventScheduleItemView()
        {
            InitializeComponent();
            // Both day lookups get the same setup: lookup-entry formatting, a ten-row dropdown,
            // not-in-list handling and an empty string as the empty value.
            _dayFrom.LookUpEdit.Properties.FormatForLookupEntry();
            _dayFrom.Edit.Properties.UpdateRowCount(10);
            _dayFrom.Edit.HandleNotInList = true;
            _dayFrom.Edit.EmptyValue = String.Empty;

            _dayTo.LookUpEdit.Properties.FormatForLookupEntry();
            _dayTo.Edit.Properties.UpdateRowCount(10);
            _dayTo.Edit.HandleNotInList = true;
            _dayTo.Edit.EmptyValue = String.Empty;
        }

        public EventScheduleItemViewModel ViewModel { get; set; }
        
        object IView.ViewModel
        {
            get { return ViewModel; }
            // The setter is empty, so a view model can only be assigned through the typed
            // ViewModel property.
            set { }
        }

        IButtonControl IDialogView.AcceptButton
        {
            get { return _okButton; }
        }

        IButtonControl IDialogView.CancelButton
        {
            get { return _cancelButton; }
        }

        IDialogViewModel IDialogView.DialogViewModel
        {
            get { return ViewModel; }
        }

        protected override void OnLoad(EventArgs e)
        {
            // Returning early keeps designer loads from binding to an unset ViewModel.
            if (DesignMode)
                return;

            base.OnLoad(e);

            BindViewModel();
        }

        private void BindViewModel()
        {
            var scheduleVm = ViewModel;
            ControlBindings.Register(new DxPropertyErrorManager(this) { DataSource = scheduleVm });
            ControlBindings.Register(new ValidationErrorUiInformer(this) { DataSource = scheduleVm });

            ControlBindings.AddBinding(_dayFrom.LookUpEdit, x => x.EditValue, scheduleVm, x => x.DayFrom);
            // Start-day choices are 0 through 11, each shown with the day formatter.
            _dayFrom.Edit.Properties.DataSource = Enumerable.Range(0, 12).ToLookupEntryList(x => x, Globals.Formatters.DayFormatter);
            ControlBindings.AddBinding(_timeFrom, x => x.EditValue, scheduleVm, x => x.TimeFrom);

            // The end-day lookup is enabled only while the start day is not a custom day.
            ControlBindings.AddBinding(_dayTo, x => x.Enabled, scheduleVm, x => x.IsCustomDay, (x) => !x);
            _dayTo.Edit.Properties.DataSource = Enumerable.Range(0, 12).ToLookupEntryList(x => x,
                                                                                          Globals.Formatters.DayFormatter);
            // On each IsCustomDay change the end-day list is rebuilt: 0 through 6 for other start
            // days, twelve values beginning at 7 for custom ones.
            ControlBindings.AddNotifyPropertyChangedBinding(_dayTo.Edit.Properties, x => x.DataSource,
                                                            scheduleVm, x => x.IsCustomDay, x =>
            {
                if (!x)
                    return Enumerable.Range(0, 7).ToLookupEntryList(xi => xi,
                                                    Globals.Formatters.DayFormatter);

                return Enumerable.Range(7, 12).ToLookupEntryList(xi => xi,
                                                                Globals.Formatters.DayFormatter);
            });

            // When IsCustomDay is true, or the value is above 6, the converter yields DayFrom;
            // otherwise the value passes unchanged, so with a non-custom start a DayTo of 9 yields
            // DayFrom and a DayTo of 3 yields 3.
            ControlBindings.AddBinding(_dayTo.LookUpEdit, x => x.EditValue, scheduleVm, x => x.DayTo, (x) => scheduleVm.IsCustomDay ? scheduleVm.DayFrom : x > 6 ? scheduleVm.DayFrom : x);
            ControlBindings.AddBinding(_timeTo, x => x.EditValue, scheduleVm, x => x.TimeTo);

            ControlBindings.AddCommandBinding(_okButton, scheduleVm.OkCommand, BindingOptions.HandleExecutableOnly);
            ControlBindings.AddCommandBinding(_cancelButton, scheduleVm.CancelCommand, BindingOptions.HandleExecutableOnly);
        }
    }
}
