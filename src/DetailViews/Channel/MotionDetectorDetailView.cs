/*
 * Builds the motion-detector settings view and, once a view model is supplied, connects its
 * controls to a MotionDetectorDetailViewModel. The constructor lays out the controls and
 * subscribes to ViewModelBinding. OnViewModelBinding then fills the mode lookup, binds each
 * control to a view-model property and converts typed sensitivity text with a range check. It also
 * shows or hides the settings whenever Mode changes and registers error display.
 */
using System;
using Garvanex.Controls.Helpers;
using Csc.Infrastructure;
using Csc.Infrastructure.Utililities.Controls;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.DetailViews.Channel
{
    public partial class MotionDetectorDetailView : Csc.Views.DetailView
    {
        public MotionDetectorDetailView()
        {
            InitializeComponent();

            _sensitivityTable.Resize += Garvanex.Controls.Layouts.CscTableLayoutPanel.CreateColumnMinMaxWidthHandler(0, 100f, 380f, System.Windows.Forms.SizeType.Percent, 100f, -1, false);
            // Subscribed after InitializeComponent, so every control the handler touches already
            // exists.
            ViewModelBinding += OnViewModelBinding;
        }

        /// <summary>
        /// Returns an empty string for any mode not listed, which leaves the mode box's description
        /// blank.
        /// </summary>
        static string GetModeDescription(CentralServer.MotionDetectorModes mode)
        {
            switch(mode)
            {
                case CentralServer.MotionDetectorModes.Hardware:
                    return Resources.MotionDetectorDetailView_MotionDetectorModes_Hardware;
                case CentralServer.MotionDetectorModes.SoftwareHA:
                    return Resources.MotionDetectorDetailView_MotionDetectorModes_SoftwareHA;
                case CentralServer.MotionDetectorModes.Disabled:
                    return Resources.MotionDetectorDetailView_MotionDetectorModes_Disabled;
                case CentralServer.MotionDetectorModes.SoftwareHP:
                    return Resources.MotionDetectorDetailView_MotionDetectorModes_HP;
                default:
                    return "";
            }
        }

        void OnViewModelBinding(object sender, EventArgs e)
        {
            // The cast throws if ViewModel is any other type.
            MotionDetectorDetailViewModel vm = (MotionDetectorDetailViewModel)ViewModel;
            LookupHelpers.BindLookupEditSource(_modelBox.LookUpEdit.Properties, vm.ApplicableModes);
            LookupHelpers.UpdateRowCount(_modelBox.LookUpEdit.Properties, 10);

            ControlBindings.AddBinding(_modelBox.LookUpEdit, x => x.EditValue, vm, x => x.Mode);
            ControlBindings.AddBinding(_timeIntervalDetailedTextbox.TextEdit, x => x.Text, vm, x => x.Interval);
            ControlBindings.AddBinding(_sensitivityTrackBar, x => x.Value, vm, x => x.Sensitivity2);
            ControlBindings.AddBinding(_isLowResolutionCheckbox.CheckEdit, x => x.EditValue, vm, x => x.IsUseLowResolutionStream);
            // Converter for typed sensitivity: null becomes 0, non-numeric text makes int.Parse
            // throw, and a value outside the track bar's bounds (Maximum 1000, set in the
            // designer) throws. For example, 1500 is rejected.
            ControlBindings.AddBinding(_sensitivity, x => x.EditValue, vm, x => x.Sensitivity, null, (o) => 
            {
                if (o == null)
                {
                    return 0;
                }

                int intValue = int.Parse(o.ToString());
                if (!Csc.Infrastructure.Validation.ValidationHelpers.IsInRange(intValue, _sensitivityTrackBar.Properties.Minimum, _sensitivityTrackBar.Properties.Maximum))
                {
                    // The message's range comes from the literals 0 and 1000, and {FieldName} is
                    // replaced with the wrapper's caption.
                    throw new Exception(string.Format(Resources.GenericValidation_FieldMustBeInRange_ErrorFormat, 0, 1000).Replace("{FieldName}", _sensitivityWrapper.Caption));
                }

                return intValue;
            });

            // Runs on each Mode change. NoRedraw holds off repainting while the description and
            // the four dependent controls are updated together.
            ControlBindings.AddActionBinding(this, vm, x => x.Mode, (c, m) =>
            {
                using (this.NoRedraw())
                {
                    _modelBox.Description = GetModeDescription(m.Mode);
                    _timeIntervalDetailedTextbox.Visible = m.IsSensitivityApplicable;
                    _sensitivityWrapper.Visible = m.IsSensitivityApplicable;
                    _isLowResolutionCheckbox.Visible = m.IsSensitivityApplicable;
                    _exclusionGrid.Visible = m.IsSensitivityApplicable;
                }
            });

            ControlBindings.AddCommandBinding(_exclusionGrid, vm.ShowMotionExclusionGridCommand);

            ControlBindings.Register(new DxPropertyErrorManager(this)
            {
                DataSource = ViewModel
            });

            // Stores the wrapper's caption under the key "Sensitivity" in the view model's
            // FieldNames.
            vm.FieldNames["Sensitivity"] = _sensitivityWrapper.Caption;
        }
    }
}
