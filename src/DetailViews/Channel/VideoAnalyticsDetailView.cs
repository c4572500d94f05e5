/*
 * Binds a video analytics settings form to its view model. The constructor sets up the detector
 * lookup and a column-width rule, then subscribes to ViewModelBinding; every binding is made in
 * that handler once a view model is assigned. The handler binds checkboxes, sliders and text
 * fields two-way, converting text to integers. It enables the option fields from HasOptions, wires
 * three command buttons, and shows a warning strip when the view model has warning text. Finally
 * it registers an error manager and fills the view model's FieldNames with on-screen captions.
 */
namespace Garvanex.Shell.Views.DetailViews.Channel
{
    using System;
    using System.Windows.Forms;

    using Csc.Infrastructure.Bindings;
    using Csc.Infrastructure.Bindings.Commands;
    using Garvanex.Controls.Layouts;
    using Garvanex.Controls.Controls;
    using Garvanex.Controls.Helpers;
    using Csc.Views;
    using Csc.Infrastructure.Bindings;

    public partial class VideoAnalyticsDetailView: DetailView
    {
        public VideoAnalyticsDetailView()
        {
            InitializeComponent();

            // Sizing rule for column 0 of the detector table, with bounds 100 and 380; 380 is also
            // the EditMaximumSize given to the text and token fields.
            _detectorTable.Resize += CscTableLayoutPanel.CreateColumnMinMaxWidthHandler(0, 100, 380);

            _detector.Properties.DefaultUi();
            _detector.Properties.FormatForLookupEntry();
            // The lookup handles empty text and values that are not in its list itself.
            _detector.Properties.HandleEmptyText = true;
            _detector.Properties.HandleNotInList = true;

            ViewModelBinding += OnViewModelBinding;
        }

        private void OnViewModelBinding(object sender, EventArgs e)
        {
            // A direct cast, so a view model of any other type throws InvalidCastException; a null
            // ViewModel fails on the next line.
            VideoAnalyticsDetailViewModel viewModel = (VideoAnalyticsDetailViewModel) ViewModel;
            // Assigned directly rather than bound, so the lookup keeps the Detectors instance that
            // exists when this handler runs.
            _detector.Properties.DataSource = viewModel.Detectors;

            ControlBindings.AddBinding(_detector, x => x.EditValue, viewModel, x => x.Detector);
            ControlBindings.AddCommandBinding(_detectorOptions, viewModel, x => x.EditDetectorOptionsCommand,
                BindingOptions.Disable, BindingOptions.Disable);
            ControlBindings.AddBinding(_isVideoAnalyticsEngineEnabled.CheckEdit, x => x.EditValue,
                viewModel, x => x.IsVideoAnalyticsEngineEnabled);
            ControlBindings.AddBinding(_isCameraMetadataEnabled.CheckEdit, x => x.EditValue,
                viewModel, x => x.IsCameraMetadataEnabled);
            ControlBindings.AddBinding(_isExtenalMetadataEnabled.CheckEdit, x => x.EditValue,
                viewModel, x => x.IsExtenalMetadataEnabled);
            ControlBindings.AddBinding(_isExternalServiceMetadataEnabled.CheckEdit, x => x.EditValue,
                viewModel, x => x.IsExternalServiceMetadataEnabled);
            ControlBindings.AddBinding(_useSubstream.CheckEdit, x => x.EditValue, viewModel, x => x.UseSubstream);

            // The token list's source is one-way from AvailableClasses, while the selection on the
            // next line writes back to Classes.
            ControlBindings.AddOneWayBinding(_classes, x => x.DataSource, viewModel, x => x.AvailableClasses);
            ControlBindings.AddBinding(_classes, x => x.SelectedItems, viewModel, x => x.Classes);

            // To the view the value passes unchanged; from the view it is parsed with -1 as the
            // fallback argument.
            ControlBindings.AddBinding(_detectionInterval.TextEdit, x => x.EditValue, viewModel, x => x.DetectionInterval, x => x, x => Helpers.ParseInt(x, -1));

            ControlBindings.AddBinding(_confidenceThreshold, x => x.EditValue, viewModel, x => x.ConfidenceThreshold,
                x => x, x => Helpers.ParseInt(x, -1));

            // The view model holds this timeout at 1000 times the displayed number: 5000 shows as
            // 5, and typing 7 stores 7000. If ParseInt returns its -1 fallback, -1000 is stored,
            // and a null value shows as null.
            ControlBindings.AddBinding(_objectLossTimeout.TextEdit, x => x.EditValue, viewModel, x => x.ObjectLossTimeout,
                (int? x) => x / 1000, (object x) => Helpers.ParseInt(x, -1) * 1000);

            ControlBindings.AddBinding(_sceneDynamics, x => x.EditValue, viewModel, x => x.SceneDynamics,
                x => x, x => Helpers.ParseInt(x, -1));

            ControlBindings.AddBinding(_objectSimilarity, x => x.EditValue, viewModel, x => x.ObjectSimilarityThreshold,
                x => x, x => Helpers.ParseInt(x, -1));

            // Width and height use the ParseInt overload without the -1 fallback, unlike the
            // fields above.
            ControlBindings.AddBinding(_maximumObjectWidth, x => x.EditValue, viewModel, x => x.MaximumObjectWidth,
                x => x, x => Helpers.ParseInt(x));

            ControlBindings.AddBinding(_maximumObjectHeight, x => x.EditValue, viewModel, x => x.MaximumObjectHeight,
                x => x, x => Helpers.ParseInt(x));

            // While HasOptions is false, each option field below is disabled; the class picker is
            // disabled through both its token editor and its button.
            ControlBindings.AddOneWayBinding(_useSubstream.CheckEdit, x => x.Enabled, viewModel, x => x.HasOptions);
            ControlBindings.AddOneWayBinding(_classes.TokenEdit, x => x.Enabled, viewModel, x => x.HasOptions);
            ControlBindings.AddOneWayBinding(_classes, x => x.IsButtonEnabled, viewModel, x => x.HasOptions);
            ControlBindings.AddOneWayBinding(_detectionInterval.TextEdit, x => x.Enabled, viewModel, x => x.HasOptions);
            ControlBindings.AddOneWayBinding(_confidenceThreshold, x => x.Enabled, viewModel, x => x.HasOptions);
            ControlBindings.AddOneWayBinding(_objectLossTimeout.TextEdit, x => x.Enabled, viewModel, x => x.HasOptions);
            ControlBindings.AddOneWayBinding(_sceneDynamics, x => x.Enabled, viewModel, x => x.HasOptions);
            ControlBindings.AddOneWayBinding(_objectSimilarity, x => x.Enabled, viewModel, x => x.HasOptions);
            ControlBindings.AddOneWayBinding(_maximumObjectWidth, x => x.Enabled, viewModel, x => x.HasOptions);
            ControlBindings.AddOneWayBinding(_maximumObjectHeight, x => x.Enabled, viewModel, x => x.HasOptions);

            ControlBindings.AddCommandBinding(_configure, viewModel, x => x.ConfigureCommand,
                BindingOptions.Disable, BindingOptions.Hide);
            ControlBindings.AddCommandBinding(_selectMaximumSize, viewModel, x => x.SelectMaximumSizeCommand,
                BindingOptions.Disable, BindingOptions.Hide);

            ControlBindings.AddOneWayBinding(_warningLabel, x => x.Text, viewModel, x => x.Warning);
            // The warning strip is shown only while Warning holds non-whitespace text.
            ControlBindings.AddOneWayBinding(_warning, x => x.Visible, viewModel, x => x.Warning,
                x => !string.IsNullOrWhiteSpace(x));

            // The error manager reads errors from the same view model the bindings use.
            ControlBindings.Register(new DxPropertyErrorManager(this) { DataSource = ViewModel });

            // Keys repeat the bound property names. Width and height take their label's Text
            // because both share one wrapper and have no caption of their own.
            viewModel.FieldNames["Detector"] = _detectorWrapper.Caption;
            viewModel.FieldNames["Classes"] = _classes.Caption;
            viewModel.FieldNames["DetectionInterval"] = _detectionInterval.Caption;
            viewModel.FieldNames["ConfidenceThreshold"] = _confidenceThresholdWrapper.Caption;
            viewModel.FieldNames["ObjectLossTimeout"] = _objectLossTimeout.Caption;
            viewModel.FieldNames["SceneDynamics"] = _sceneDynamicsWrapper.Caption;
            viewModel.FieldNames["ObjectSimilarityThreshold"] = _objectSimilarityWrapper.Caption;
            viewModel.FieldNames["MaximumObjectWidth"] = _objectMaximumWidthCaption.Text;
            viewModel.FieldNames["MaximumObjectHeight"] = _objectMaximumHeightCaption.Text;
        }
    }
}
