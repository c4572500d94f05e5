namespace Garvanex.Shell.Views.DetailViews.Channel
{
    using System.ComponentModel;

    partial class VideoAnalyticsDetailView
    {
        private IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VideoAnalyticsDetailView));
            DevExpress.XtraEditors.Repository.TrackBarLabel _confidenceTrackBarLabel1 = new DevExpress.XtraEditors.Repository.TrackBarLabel();
            DevExpress.XtraEditors.Repository.TrackBarLabel _confidenceTrackBarLabel2 = new DevExpress.XtraEditors.Repository.TrackBarLabel();
            DevExpress.XtraEditors.Repository.TrackBarLabel _confidenceTrackBarLabel3 = new DevExpress.XtraEditors.Repository.TrackBarLabel();
            DevExpress.XtraEditors.Repository.TrackBarLabel _confidenceTrackBarLabel4 = new DevExpress.XtraEditors.Repository.TrackBarLabel();
            DevExpress.XtraEditors.Repository.TrackBarLabel _confidenceTrackBarLabel5 = new DevExpress.XtraEditors.Repository.TrackBarLabel();
            DevExpress.XtraEditors.Repository.TrackBarLabel _confidenceTrackBarLabel6 = new DevExpress.XtraEditors.Repository.TrackBarLabel();
            DevExpress.XtraEditors.Repository.TrackBarLabel _confidenceTrackBarLabel7 = new DevExpress.XtraEditors.Repository.TrackBarLabel();
            DevExpress.XtraEditors.Repository.TrackBarLabel _confidenceTrackBarLabel8 = new DevExpress.XtraEditors.Repository.TrackBarLabel();
            DevExpress.XtraEditors.Repository.TrackBarLabel _confidenceTrackBarLabel9 = new DevExpress.XtraEditors.Repository.TrackBarLabel();
            DevExpress.XtraEditors.Repository.TrackBarLabel _confidenceTrackBarLabel10 = new DevExpress.XtraEditors.Repository.TrackBarLabel();
            DevExpress.XtraEditors.Repository.TrackBarLabel _confidenceTrackBarLabel11 = new DevExpress.XtraEditors.Repository.TrackBarLabel();
            DevExpress.XtraEditors.Repository.TrackBarLabel _objectTrackBarLabel1 = new DevExpress.XtraEditors.Repository.TrackBarLabel();
            DevExpress.XtraEditors.Repository.TrackBarLabel _objectTrackBarLabel2 = new DevExpress.XtraEditors.Repository.TrackBarLabel();
            DevExpress.XtraEditors.Repository.TrackBarLabel _objectTrackBarLabel3 = new DevExpress.XtraEditors.Repository.TrackBarLabel();
            DevExpress.XtraEditors.Repository.TrackBarLabel _objecTrackBarLabel4 = new DevExpress.XtraEditors.Repository.TrackBarLabel();
            DevExpress.XtraEditors.Repository.TrackBarLabel _objecTrackBarLabel5 = new DevExpress.XtraEditors.Repository.TrackBarLabel();
            DevExpress.XtraEditors.Repository.TrackBarLabel _objectTrackBarLabel6 = new DevExpress.XtraEditors.Repository.TrackBarLabel();
            DevExpress.XtraEditors.Repository.TrackBarLabel _objectTrackBarLabel7 = new DevExpress.XtraEditors.Repository.TrackBarLabel();
            DevExpress.XtraEditors.Repository.TrackBarLabel _objectTrackBarLabel8 = new DevExpress.XtraEditors.Repository.TrackBarLabel();
            DevExpress.XtraEditors.Repository.TrackBarLabel _objectTrackBarLabel9 = new DevExpress.XtraEditors.Repository.TrackBarLabel();
            DevExpress.XtraEditors.Repository.TrackBarLabel _objectTrackBarLabel10 = new DevExpress.XtraEditors.Repository.TrackBarLabel();
            DevExpress.XtraEditors.Repository.TrackBarLabel _objectTrackBarLabel11 = new DevExpress.XtraEditors.Repository.TrackBarLabel();
            DevExpress.XtraEditors.Repository.TrackBarLabel _sceneTrackBarLabel1 = new DevExpress.XtraEditors.Repository.TrackBarLabel();
            DevExpress.XtraEditors.Repository.TrackBarLabel _sceneTrackBarLabel2 = new DevExpress.XtraEditors.Repository.TrackBarLabel();
            DevExpress.XtraEditors.Repository.TrackBarLabel _sceneTrackBarLabel3 = new DevExpress.XtraEditors.Repository.TrackBarLabel();
            DevExpress.XtraEditors.Repository.TrackBarLabel _sceneTrackBarLabel4 = new DevExpress.XtraEditors.Repository.TrackBarLabel();
            DevExpress.XtraEditors.Repository.TrackBarLabel _sceneTrackBarLabel5 = new DevExpress.XtraEditors.Repository.TrackBarLabel();
            DevExpress.XtraEditors.Repository.TrackBarLabel _sceneTrackBarLabel6 = new DevExpress.XtraEditors.Repository.TrackBarLabel();
            DevExpress.XtraEditors.Repository.TrackBarLabel _sceneTrackBarLabel7 = new DevExpress.XtraEditors.Repository.TrackBarLabel();
            this._warning = new Garvanex.Controls.UserControls.CscBorder();
            this._warningLabel = new Garvanex.Controls.Controls.CscLabel();
            this._swvaBorder = new Garvanex.Controls.UserControls.CscBorder();
            this._swvaCaption = new Garvanex.Controls.Controls.CscLabel();
            this._confidenceThresholdWrapper = new Garvanex.Controls.UserControls.CscWrapper();
            this._confidenceThreshold = new Garvanex.Controls.Controls.CscTrackBarControl();
            this._objectSimilarityWrapper = new Garvanex.Controls.UserControls.CscWrapper();
            this._objectSimilarity = new Garvanex.Controls.Controls.CscTrackBarControl();
            this._sceneDynamicsWrapper = new Garvanex.Controls.UserControls.CscWrapper();
            this._sceneDynamics = new Garvanex.Controls.Controls.CscTrackBarControl();
            this._maximumObjectSizeWrapper = new Garvanex.Controls.UserControls.CscWrapper();
            this.garvanexTableLayoutPanel3 = new Garvanex.Controls.Layouts.CscTableLayoutPanel();
            this.garvanexTableLayoutPanel2 = new Garvanex.Controls.Layouts.CscTableLayoutPanel();
            this.garvanexTableLayoutPanel1 = new Garvanex.Controls.Layouts.CscTableLayoutPanel();
            this._objectMaximumWidthCaption = new Garvanex.Controls.Controls.CscLabel();
            this._objectMaximumHeightCaption = new Garvanex.Controls.Controls.CscLabel();
            this._maximumObjectWidth = new Garvanex.Controls.Controls.CscTextEdit();
            this._maximumObjectHeight = new Garvanex.Controls.Controls.CscTextEdit();
            this._selectMaximumSize = new Garvanex.Controls.Controls.CscSimpleButton();
            this._externalMetadataSourceBorder = new Garvanex.Controls.UserControls.CscBorder();
            this._externalMetadataSourceCaption = new Garvanex.Controls.Controls.CscLabel();
            this._detectorWrapper = new Garvanex.Controls.UserControls.CscWrapper();
            this._detectorTable = new Garvanex.Controls.Layouts.CscTableLayoutPanel();
            this._detectorOptions = new Garvanex.Controls.Controls.CscSimpleButton();
            this._detector = new Garvanex.Controls.Controls.CscLookupEdit();
            this._container = new Garvanex.Controls.Controls.CscXtraScrollableControl();
            this._table = new Garvanex.Controls.Layouts.CscTableLayoutPanel();
            this._isExtenalMetadataEnabled = new Garvanex.Controls.UserControls.CscCheckBox();
            this._isCameraMetadataEnabled = new Garvanex.Controls.UserControls.CscCheckBox();
            this._isVideoAnalyticsEngineEnabled = new Garvanex.Controls.UserControls.CscCheckBox();
            this._isExternalServiceMetadataEnabled = new Garvanex.Controls.UserControls.CscCheckBox();
            this._configure = new Garvanex.Controls.Controls.CscSimpleButton();
            this._objectLossTimeout = new Garvanex.Controls.UserControls.CscTextBox();
            this._detectionInterval = new Garvanex.Controls.UserControls.CscTextBox();
            this._classes = new Garvanex.Shell.Views.Common.TokenEdit.TokenEditButtonBox();
            this._useSubstream = new Garvanex.Controls.UserControls.CscCheckBox();
            this._warning.Panel.SuspendLayout();
            this._warning.SuspendLayout();
            this._swvaBorder.Panel.SuspendLayout();
            this._swvaBorder.SuspendLayout();
            this._confidenceThresholdWrapper.Panel.SuspendLayout();
            this._confidenceThresholdWrapper.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._confidenceThreshold)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._confidenceThreshold.Properties)).BeginInit();
            this._objectSimilarityWrapper.Panel.SuspendLayout();
            this._objectSimilarityWrapper.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._objectSimilarity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._objectSimilarity.Properties)).BeginInit();
            this._sceneDynamicsWrapper.Panel.SuspendLayout();
            this._sceneDynamicsWrapper.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._sceneDynamics)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._sceneDynamics.Properties)).BeginInit();
            this._maximumObjectSizeWrapper.Panel.SuspendLayout();
            this._maximumObjectSizeWrapper.SuspendLayout();
            this.garvanexTableLayoutPanel3.SuspendLayout();
            this.garvanexTableLayoutPanel2.SuspendLayout();
            this.garvanexTableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._maximumObjectWidth.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._maximumObjectHeight.Properties)).BeginInit();
            this._externalMetadataSourceBorder.Panel.SuspendLayout();
            this._externalMetadataSourceBorder.SuspendLayout();
            this._detectorWrapper.Panel.SuspendLayout();
            this._detectorWrapper.SuspendLayout();
            this._detectorTable.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._detector.Properties)).BeginInit();
            this._container.SuspendLayout();
            this._table.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._isExtenalMetadataEnabled.CheckEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._isCameraMetadataEnabled.CheckEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._isVideoAnalyticsEngineEnabled.CheckEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._isExternalServiceMetadataEnabled.CheckEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._objectLossTimeout.TextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._detectionInterval.TextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._classes.TokenEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._useSubstream.CheckEditProperties)).BeginInit();
            this.SuspendLayout();
            // 
            // _warning
            // 
            this._warning.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("_warning.Appearance.BackColor")));
            this._warning.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this._warning, "_warning");
            this._warning.Borders = Garvanex.Controls.UserControls.Borders.Right;
            this._warning.Name = "_warning";
            // 
            // _warning.Panel
            // 
            resources.ApplyResources(this._warning.Panel, "_warning.Panel");
            this._warning.Panel.BackColor = System.Drawing.Color.Transparent;
            this._warning.Panel.Controls.Add(this._warningLabel);
            this._warning.Panel.Name = "Panel";
            // 
            // _warningLabel
            // 
            this._warningLabel.Appearance.Image = global::Garvanex.Shell.Images.icon_16_yellow_alert;
            this._warningLabel.Appearance.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            resources.ApplyResources(this._warningLabel, "_warningLabel");
            this._warningLabel.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Warning;
            this._warningLabel.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.LabelControl;
            this._warningLabel.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this._warningLabel.Name = "_warningLabel";
            // 
            // _swvaBorder
            // 
            this._swvaBorder.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("_swvaBorder.Appearance.BackColor")));
            this._swvaBorder.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this._swvaBorder, "_swvaBorder");
            this._swvaBorder.Borders = Garvanex.Controls.UserControls.Borders.Bottom;
            this._swvaBorder.Name = "_swvaBorder";
            // 
            // _swvaBorder.Panel
            // 
            resources.ApplyResources(this._swvaBorder.Panel, "_swvaBorder.Panel");
            this._swvaBorder.Panel.BackColor = System.Drawing.Color.Transparent;
            this._swvaBorder.Panel.Controls.Add(this._swvaCaption);
            this._swvaBorder.Panel.Name = "Panel";
            // 
            // _swvaCaption
            // 
            this._swvaCaption.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Warning;
            this._swvaCaption.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.CaptionLabel;
            resources.ApplyResources(this._swvaCaption, "_swvaCaption");
            this._swvaCaption.Name = "_swvaCaption";
            // 
            // _confidenceThresholdWrapper
            // 
            resources.ApplyResources(this._confidenceThresholdWrapper, "_confidenceThresholdWrapper");
            this._confidenceThresholdWrapper.Name = "_confidenceThresholdWrapper";
            // 
            // _confidenceThresholdWrapper.Panel
            // 
            resources.ApplyResources(this._confidenceThresholdWrapper.Panel, "_confidenceThresholdWrapper.Panel");
            this._confidenceThresholdWrapper.Panel.Controls.Add(this._confidenceThreshold);
            this._confidenceThresholdWrapper.Panel.Name = "Panel";
            this._confidenceThresholdWrapper.PanelDockStyle = null;
            // 
            // _confidenceThreshold
            // 
            resources.ApplyResources(this._confidenceThreshold, "_confidenceThreshold");
            this._confidenceThreshold.Name = "_confidenceThreshold";
            this._confidenceThreshold.Properties.LabelAppearance.Options.UseTextOptions = true;
            this._confidenceThreshold.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(_confidenceTrackBarLabel1, "trackBarLabel1");
            resources.ApplyResources(_confidenceTrackBarLabel2, "trackBarLabel2");
            _confidenceTrackBarLabel2.Value = 10;
            resources.ApplyResources(_confidenceTrackBarLabel3, "trackBarLabel3");
            _confidenceTrackBarLabel3.Value = 20;
            resources.ApplyResources(_confidenceTrackBarLabel4, "trackBarLabel4");
            _confidenceTrackBarLabel4.Value = 30;
            resources.ApplyResources(_confidenceTrackBarLabel5, "trackBarLabel5");
            _confidenceTrackBarLabel5.Value = 40;
            resources.ApplyResources(_confidenceTrackBarLabel6, "trackBarLabel6");
            _confidenceTrackBarLabel6.Value = 50;
            resources.ApplyResources(_confidenceTrackBarLabel7, "trackBarLabel7");
            _confidenceTrackBarLabel7.Value = 60;
            resources.ApplyResources(_confidenceTrackBarLabel8, "trackBarLabel8");
            _confidenceTrackBarLabel8.Value = 70;
            resources.ApplyResources(_confidenceTrackBarLabel9, "trackBarLabel9");
            _confidenceTrackBarLabel9.Value = 80;
            resources.ApplyResources(_confidenceTrackBarLabel10, "trackBarLabel10");
            _confidenceTrackBarLabel10.Value = 90;
            resources.ApplyResources(_confidenceTrackBarLabel11, "trackBarLabel11");
            _confidenceTrackBarLabel11.Value = 100;
            this._confidenceThreshold.Properties.Labels.AddRange(new DevExpress.XtraEditors.Repository.TrackBarLabel[] {
            _confidenceTrackBarLabel1,
            _confidenceTrackBarLabel2,
            _confidenceTrackBarLabel3,
            _confidenceTrackBarLabel4,
            _confidenceTrackBarLabel5,
            _confidenceTrackBarLabel6,
            _confidenceTrackBarLabel7,
            _confidenceTrackBarLabel8,
            _confidenceTrackBarLabel9,
            _confidenceTrackBarLabel10,
            _confidenceTrackBarLabel11});
            this._confidenceThreshold.Properties.LookAndFeel.SkinName = "GARVANEX Default";
            this._confidenceThreshold.Properties.Maximum = 100;
            this._confidenceThreshold.Properties.ShowLabels = true;
            this._confidenceThreshold.Properties.ShowValueToolTip = true;
            this._confidenceThreshold.Properties.TickFrequency = 5;
            // 
            // _objectSimilarityWrapper
            // 
            resources.ApplyResources(this._objectSimilarityWrapper, "_objectSimilarityWrapper");
            this._objectSimilarityWrapper.Name = "_objectSimilarityWrapper";
            // 
            // _objectSimilarityWrapper.Panel
            // 
            resources.ApplyResources(this._objectSimilarityWrapper.Panel, "_objectSimilarityWrapper.Panel");
            this._objectSimilarityWrapper.Panel.Controls.Add(this._objectSimilarity);
            this._objectSimilarityWrapper.Panel.Name = "Panel";
            this._objectSimilarityWrapper.PanelDockStyle = null;
            // 
            // _objectSimilarity
            // 
            resources.ApplyResources(this._objectSimilarity, "_objectSimilarity");
            this._objectSimilarity.Name = "_objectSimilarity";
            this._objectSimilarity.Properties.LabelAppearance.Options.UseTextOptions = true;
            this._objectSimilarity.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(_objectTrackBarLabel1, "trackBarLabel12");
            resources.ApplyResources(_objectTrackBarLabel2, "trackBarLabel13");
            _objectTrackBarLabel2.Value = 10;
            resources.ApplyResources(_objectTrackBarLabel3, "trackBarLabel14");
            _objectTrackBarLabel3.Value = 20;
            resources.ApplyResources(_objecTrackBarLabel4, "trackBarLabel15");
            _objecTrackBarLabel4.Value = 30;
            resources.ApplyResources(_objecTrackBarLabel5, "trackBarLabel16");
            _objecTrackBarLabel5.Value = 40;
            resources.ApplyResources(_objectTrackBarLabel6, "trackBarLabel17");
            _objectTrackBarLabel6.Value = 50;
            resources.ApplyResources(_objectTrackBarLabel7, "trackBarLabel18");
            _objectTrackBarLabel7.Value = 60;
            resources.ApplyResources(_objectTrackBarLabel8, "trackBarLabel19");
            _objectTrackBarLabel8.Value = 70;
            resources.ApplyResources(_objectTrackBarLabel9, "trackBarLabel20");
            _objectTrackBarLabel9.Value = 80;
            resources.ApplyResources(_objectTrackBarLabel10, "trackBarLabel21");
            _objectTrackBarLabel10.Value = 90;
            resources.ApplyResources(_objectTrackBarLabel11, "trackBarLabel22");
            _objectTrackBarLabel11.Value = 100;
            this._objectSimilarity.Properties.Labels.AddRange(new DevExpress.XtraEditors.Repository.TrackBarLabel[] {
            _objectTrackBarLabel1,
            _objectTrackBarLabel2,
            _objectTrackBarLabel3,
            _objecTrackBarLabel4,
            _objecTrackBarLabel5,
            _objectTrackBarLabel6,
            _objectTrackBarLabel7,
            _objectTrackBarLabel8,
            _objectTrackBarLabel9,
            _objectTrackBarLabel10,
            _objectTrackBarLabel11});
            this._objectSimilarity.Properties.LookAndFeel.SkinName = "GARVANEX Default";
            this._objectSimilarity.Properties.Maximum = 100;
            this._objectSimilarity.Properties.ShowLabels = true;
            this._objectSimilarity.Properties.ShowValueToolTip = true;
            this._objectSimilarity.Properties.TickFrequency = 5;
            // 
            // _sceneDynamicsWrapper
            // 
            resources.ApplyResources(this._sceneDynamicsWrapper, "_sceneDynamicsWrapper");
            this._sceneDynamicsWrapper.Name = "_sceneDynamicsWrapper";
            // 
            // _sceneDynamicsWrapper.Panel
            // 
            resources.ApplyResources(this._sceneDynamicsWrapper.Panel, "_sceneDynamicsWrapper.Panel");
            this._sceneDynamicsWrapper.Panel.Controls.Add(this._sceneDynamics);
            this._sceneDynamicsWrapper.Panel.Name = "Panel";
            this._sceneDynamicsWrapper.PanelDockStyle = null;
            // 
            // _sceneDynamics
            // 
            resources.ApplyResources(this._sceneDynamics, "_sceneDynamics");
            this._sceneDynamics.Name = "_sceneDynamics";
            this._sceneDynamics.Properties.LabelAppearance.Options.UseTextOptions = true;
            this._sceneDynamics.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(_sceneTrackBarLabel1, "trackBarLabel23");
            _sceneTrackBarLabel1.Value = 1;
            resources.ApplyResources(_sceneTrackBarLabel2, "trackBarLabel24");
            _sceneTrackBarLabel2.Value = 2;
            resources.ApplyResources(_sceneTrackBarLabel3, "trackBarLabel25");
            _sceneTrackBarLabel3.Value = 3;
            resources.ApplyResources(_sceneTrackBarLabel4, "trackBarLabel26");
            _sceneTrackBarLabel4.Value = 4;
            resources.ApplyResources(_sceneTrackBarLabel5, "trackBarLabel27");
            _sceneTrackBarLabel5.Value = 5;
            resources.ApplyResources(_sceneTrackBarLabel6, "trackBarLabel28");
            _sceneTrackBarLabel6.Value = 6;
            resources.ApplyResources(_sceneTrackBarLabel7, "trackBarLabel29");
            _sceneTrackBarLabel7.Value = 7;
            this._sceneDynamics.Properties.Labels.AddRange(new DevExpress.XtraEditors.Repository.TrackBarLabel[] {
            _sceneTrackBarLabel1,
            _sceneTrackBarLabel2,
            _sceneTrackBarLabel3,
            _sceneTrackBarLabel4,
            _sceneTrackBarLabel5,
            _sceneTrackBarLabel6,
            _sceneTrackBarLabel7});
            this._sceneDynamics.Properties.LargeChange = 1;
            this._sceneDynamics.Properties.LookAndFeel.SkinName = "GARVANEX Default";
            this._sceneDynamics.Properties.Maximum = 7;
            this._sceneDynamics.Properties.Minimum = 1;
            this._sceneDynamics.Properties.ShowLabels = true;
            this._sceneDynamics.Properties.ShowValueToolTip = true;
            this._sceneDynamics.Value = 1;
            // 
            // _maximumObjectSizeWrapper
            // 
            resources.ApplyResources(this._maximumObjectSizeWrapper, "_maximumObjectSizeWrapper");
            this._maximumObjectSizeWrapper.Name = "_maximumObjectSizeWrapper";
            // 
            // _maximumObjectSizeWrapper.Panel
            // 
            resources.ApplyResources(this._maximumObjectSizeWrapper.Panel, "_maximumObjectSizeWrapper.Panel");
            this._maximumObjectSizeWrapper.Panel.Controls.Add(this.garvanexTableLayoutPanel3);
            this._maximumObjectSizeWrapper.Panel.Name = "Panel";
            this._maximumObjectSizeWrapper.PanelDockStyle = null;
            // 
            // garvanexTableLayoutPanel3
            // 
            resources.ApplyResources(this.garvanexTableLayoutPanel3, "garvanexTableLayoutPanel3");
            this.garvanexTableLayoutPanel3.Controls.Add(this.garvanexTableLayoutPanel2, 0, 0);
            this.garvanexTableLayoutPanel3.LineColor = System.Drawing.Color.Empty;
            this.garvanexTableLayoutPanel3.LineWidth = 0F;
            this.garvanexTableLayoutPanel3.Name = "garvanexTableLayoutPanel3";
            // 
            // garvanexTableLayoutPanel2
            // 
            resources.ApplyResources(this.garvanexTableLayoutPanel2, "garvanexTableLayoutPanel2");
            this.garvanexTableLayoutPanel2.Controls.Add(this.garvanexTableLayoutPanel1, 0, 0);
            this.garvanexTableLayoutPanel2.Controls.Add(this._selectMaximumSize, 1, 0);
            this.garvanexTableLayoutPanel2.LineColor = System.Drawing.Color.Empty;
            this.garvanexTableLayoutPanel2.LineWidth = 0F;
            this.garvanexTableLayoutPanel2.Name = "garvanexTableLayoutPanel2";
            // 
            // garvanexTableLayoutPanel1
            // 
            resources.ApplyResources(this.garvanexTableLayoutPanel1, "garvanexTableLayoutPanel1");
            this.garvanexTableLayoutPanel1.Controls.Add(this._objectMaximumWidthCaption, 0, 0);
            this.garvanexTableLayoutPanel1.Controls.Add(this._objectMaximumHeightCaption, 2, 0);
            this.garvanexTableLayoutPanel1.Controls.Add(this._maximumObjectWidth, 1, 0);
            this.garvanexTableLayoutPanel1.Controls.Add(this._maximumObjectHeight, 3, 0);
            this.garvanexTableLayoutPanel1.LineColor = System.Drawing.Color.Empty;
            this.garvanexTableLayoutPanel1.LineWidth = 0F;
            this.garvanexTableLayoutPanel1.Name = "garvanexTableLayoutPanel1";
            // 
            // _objectMaximumWidthCaption
            // 
            this._objectMaximumWidthCaption.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Caption;
            this._objectMaximumWidthCaption.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Label;
            resources.ApplyResources(this._objectMaximumWidthCaption, "_objectMaximumWidthCaption");
            this._objectMaximumWidthCaption.Name = "_objectMaximumWidthCaption";
            // 
            // _objectMaximumHeightCaption
            // 
            this._objectMaximumHeightCaption.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Caption;
            this._objectMaximumHeightCaption.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Label;
            resources.ApplyResources(this._objectMaximumHeightCaption, "_objectMaximumHeightCaption");
            this._objectMaximumHeightCaption.Name = "_objectMaximumHeightCaption";
            // 
            // _maximumObjectWidth
            // 
            this._maximumObjectWidth.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Editable;
            this._maximumObjectWidth.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.TextEdit;
            resources.ApplyResources(this._maximumObjectWidth, "_maximumObjectWidth");
            this._maximumObjectWidth.Name = "_maximumObjectWidth";
            // 
            // _maximumObjectHeight
            // 
            this._maximumObjectHeight.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Editable;
            this._maximumObjectHeight.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.TextEdit;
            resources.ApplyResources(this._maximumObjectHeight, "_maximumObjectHeight");
            this._maximumObjectHeight.Name = "_maximumObjectHeight";
            // 
            // _selectMaximumSize
            // 
            resources.ApplyResources(this._selectMaximumSize, "_selectMaximumSize");
            this._selectMaximumSize.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Button;
            this._selectMaximumSize.Name = "_selectMaximumSize";
            this._selectMaximumSize.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            // 
            // _externalMetadataSourceBorder
            // 
            this._externalMetadataSourceBorder.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("_externalMetadataSourceBorder.Appearance.BackColor")));
            this._externalMetadataSourceBorder.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this._externalMetadataSourceBorder, "_externalMetadataSourceBorder");
            this._externalMetadataSourceBorder.Borders = Garvanex.Controls.UserControls.Borders.Bottom;
            this._externalMetadataSourceBorder.Name = "_externalMetadataSourceBorder";
            // 
            // _externalMetadataSourceBorder.Panel
            // 
            resources.ApplyResources(this._externalMetadataSourceBorder.Panel, "_externalMetadataSourceBorder.Panel");
            this._externalMetadataSourceBorder.Panel.BackColor = System.Drawing.Color.Transparent;
            this._externalMetadataSourceBorder.Panel.Controls.Add(this._externalMetadataSourceCaption);
            this._externalMetadataSourceBorder.Panel.Name = "Panel";
            // 
            // _externalMetadataSourceCaption
            // 
            this._externalMetadataSourceCaption.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Warning;
            this._externalMetadataSourceCaption.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.CaptionLabel;
            resources.ApplyResources(this._externalMetadataSourceCaption, "_externalMetadataSourceCaption");
            this._externalMetadataSourceCaption.Name = "_externalMetadataSourceCaption";
            // 
            // _detectorWrapper
            // 
            resources.ApplyResources(this._detectorWrapper, "_detectorWrapper");
            this._detectorWrapper.Name = "_detectorWrapper";
            // 
            // _detectorWrapper.Panel
            // 
            resources.ApplyResources(this._detectorWrapper.Panel, "_detectorWrapper.Panel");
            this._detectorWrapper.Panel.Controls.Add(this._detectorTable);
            this._detectorWrapper.Panel.Name = "Panel";
            this._detectorWrapper.PanelDockStyle = null;
            // 
            // _detectorTable
            // 
            resources.ApplyResources(this._detectorTable, "_detectorTable");
            this._detectorTable.Controls.Add(this._detectorOptions, 1, 0);
            this._detectorTable.Controls.Add(this._detector, 0, 0);
            this._detectorTable.LineColor = System.Drawing.Color.Empty;
            this._detectorTable.LineWidth = 0F;
            this._detectorTable.Name = "_detectorTable";
            // 
            // _detectorOptions
            // 
            resources.ApplyResources(this._detectorOptions, "_detectorOptions");
            this._detectorOptions.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Button;
            this._detectorOptions.Name = "_detectorOptions";
            this._detectorOptions.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            // 
            // _detector
            // 
            this._detector.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Caption;
            this._detector.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.TextEdit;
            resources.ApplyResources(this._detector, "_detector");
            this._detector.Name = "_detector";
            this._detector.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("_detector.Properties.Buttons"))))});
            // 
            // _container
            // 
            resources.ApplyResources(this._container, "_container");
            this._container.Controls.Add(this._table);
            this._container.Name = "_container";
            // 
            // _table
            // 
            resources.ApplyResources(this._table, "_table");
            this._table.Controls.Add(this._swvaBorder, 0, 4);
            this._table.Controls.Add(this._isExtenalMetadataEnabled, 0, 2);
            this._table.Controls.Add(this._isCameraMetadataEnabled, 0, 1);
            this._table.Controls.Add(this._isVideoAnalyticsEngineEnabled, 0, 5);
            this._table.Controls.Add(this._isExternalServiceMetadataEnabled, 0, 3);
            this._table.Controls.Add(this._configure, 0, 8);
            this._table.Controls.Add(this._confidenceThresholdWrapper, 0, 13);
            this._table.Controls.Add(this._objectSimilarityWrapper, 0, 14);
            this._table.Controls.Add(this._sceneDynamicsWrapper, 0, 12);
            this._table.Controls.Add(this._objectLossTimeout, 0, 11);
            this._table.Controls.Add(this._detectionInterval, 0, 10);
            this._table.Controls.Add(this._classes, 0, 9);
            this._table.Controls.Add(this._useSubstream, 0, 7);
            this._table.Controls.Add(this._maximumObjectSizeWrapper, 0, 15);
            this._table.Controls.Add(this._externalMetadataSourceBorder, 0, 0);
            this._table.Controls.Add(this._detectorWrapper, 0, 6);
            this._table.LineColor = System.Drawing.Color.Empty;
            this._table.LineWidth = 0F;
            this._table.Name = "_table";
            // 
            // _isExtenalMetadataEnabled
            // 
            resources.ApplyResources(this._isExtenalMetadataEnabled, "_isExtenalMetadataEnabled");
            this._isExtenalMetadataEnabled.Checked = false;
            this._isExtenalMetadataEnabled.CheckEditProperties.Caption = resources.GetString("_isExtenalMetadataEnabled.CheckEditProperties.Caption");
            this._isExtenalMetadataEnabled.CheckStyle = unchecked((DevExpress.XtraEditors.Controls.CheckStyles)(0xFFFFFFFE));
            this._isExtenalMetadataEnabled.IsDescriptionVisible = true;
            this._isExtenalMetadataEnabled.Name = "_isExtenalMetadataEnabled";
            // 
            // _isCameraMetadataEnabled
            // 
            resources.ApplyResources(this._isCameraMetadataEnabled, "_isCameraMetadataEnabled");
            this._isCameraMetadataEnabled.Checked = false;
            this._isCameraMetadataEnabled.CheckEditProperties.Caption = resources.GetString("_isCameraMetadataEnabled.CheckEditProperties.Caption");
            this._isCameraMetadataEnabled.CheckStyle = unchecked((DevExpress.XtraEditors.Controls.CheckStyles)(0xFFFFFFFE));
            this._isCameraMetadataEnabled.IsDescriptionVisible = true;
            this._isCameraMetadataEnabled.Name = "_isCameraMetadataEnabled";
            // 
            // _isVideoAnalyticsEngineEnabled
            // 
            resources.ApplyResources(this._isVideoAnalyticsEngineEnabled, "_isVideoAnalyticsEngineEnabled");
            this._isVideoAnalyticsEngineEnabled.Checked = false;
            this._isVideoAnalyticsEngineEnabled.CheckEditProperties.Caption = resources.GetString("_isVideoAnalyticsEngineEnabled.CheckEditProperties.Caption");
            this._isVideoAnalyticsEngineEnabled.CheckStyle = unchecked((DevExpress.XtraEditors.Controls.CheckStyles)(0xFFFFFFFE));
            this._isVideoAnalyticsEngineEnabled.IsDescriptionVisible = true;
            this._isVideoAnalyticsEngineEnabled.Name = "_isVideoAnalyticsEngineEnabled";
            // 
            // _isExternalServiceMetadataEnabled
            // 
            resources.ApplyResources(this._isExternalServiceMetadataEnabled, "_isExternalServiceMetadataEnabled");
            this._isExternalServiceMetadataEnabled.Checked = false;
            this._isExternalServiceMetadataEnabled.CheckEditProperties.Caption = resources.GetString("_isExternalServiceMetadataEnabled.CheckEditProperties.Caption");
            this._isExternalServiceMetadataEnabled.CheckStyle = unchecked((DevExpress.XtraEditors.Controls.CheckStyles)(0xFFFFFFFE));
            this._isExternalServiceMetadataEnabled.IsDescriptionVisible = true;
            this._isExternalServiceMetadataEnabled.Name = "_isExternalServiceMetadataEnabled";
            // 
            // _configure
            // 
            resources.ApplyResources(this._configure, "_configure");
            this._configure.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Hyperlink;
            this._configure.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Button;
            this._configure.Name = "_configure";
            this._configure.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            // 
            // _objectLossTimeout
            // 
            resources.ApplyResources(this._objectLossTimeout, "_objectLossTimeout");
            this._objectLossTimeout.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._objectLossTimeout.Name = "_objectLossTimeout";
            // 
            // _detectionInterval
            // 
            resources.ApplyResources(this._detectionInterval, "_detectionInterval");
            this._detectionInterval.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._detectionInterval.Name = "_detectionInterval";
            // 
            // _classes
            // 
            resources.ApplyResources(this._classes, "_classes");
            this._classes.DataSource = null;
            this._classes.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._classes.Items = new Garvanex.Controls.UserControls.TokenItem[0];
            this._classes.Name = "_classes";
            this._classes.SelectedItems = null;
            this._classes.TokenEditProperties.ReadOnly = true;
            this._classes.TokenEditProperties.SeparatorArray = new string[] {
        ","};
            // 
            // _useSubstream
            // 
            resources.ApplyResources(this._useSubstream, "_useSubstream");
            this._useSubstream.Checked = false;
            this._useSubstream.CheckEditProperties.Caption = resources.GetString("_useSubstream.CheckEditProperties.Caption");
            this._useSubstream.CheckStyle = unchecked((DevExpress.XtraEditors.Controls.CheckStyles)(0xFFFFFFFE));
            this._useSubstream.IsDescriptionVisible = true;
            this._useSubstream.Name = "_useSubstream";
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._container);
            this.Controls.Add(this._warning);
            this.Name = "VideoAnalyticsDetailView";
            this._warning.Panel.ResumeLayout(false);
            this._warning.Panel.PerformLayout();
            this._warning.ResumeLayout(false);
            this._warning.PerformLayout();
            this._swvaBorder.Panel.ResumeLayout(false);
            this._swvaBorder.Panel.PerformLayout();
            this._swvaBorder.ResumeLayout(false);
            this._swvaBorder.PerformLayout();
            this._confidenceThresholdWrapper.Panel.ResumeLayout(false);
            this._confidenceThresholdWrapper.Panel.PerformLayout();
            this._confidenceThresholdWrapper.ResumeLayout(false);
            this._confidenceThresholdWrapper.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._confidenceThreshold.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._confidenceThreshold)).EndInit();
            this._objectSimilarityWrapper.Panel.ResumeLayout(false);
            this._objectSimilarityWrapper.Panel.PerformLayout();
            this._objectSimilarityWrapper.ResumeLayout(false);
            this._objectSimilarityWrapper.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._objectSimilarity.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._objectSimilarity)).EndInit();
            this._sceneDynamicsWrapper.Panel.ResumeLayout(false);
            this._sceneDynamicsWrapper.Panel.PerformLayout();
            this._sceneDynamicsWrapper.ResumeLayout(false);
            this._sceneDynamicsWrapper.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._sceneDynamics.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._sceneDynamics)).EndInit();
            this._maximumObjectSizeWrapper.Panel.ResumeLayout(false);
            this._maximumObjectSizeWrapper.Panel.PerformLayout();
            this._maximumObjectSizeWrapper.ResumeLayout(false);
            this._maximumObjectSizeWrapper.PerformLayout();
            this.garvanexTableLayoutPanel3.ResumeLayout(false);
            this.garvanexTableLayoutPanel3.PerformLayout();
            this.garvanexTableLayoutPanel2.ResumeLayout(false);
            this.garvanexTableLayoutPanel2.PerformLayout();
            this.garvanexTableLayoutPanel1.ResumeLayout(false);
            this.garvanexTableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._maximumObjectWidth.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._maximumObjectHeight.Properties)).EndInit();
            this._externalMetadataSourceBorder.Panel.ResumeLayout(false);
            this._externalMetadataSourceBorder.Panel.PerformLayout();
            this._externalMetadataSourceBorder.ResumeLayout(false);
            this._externalMetadataSourceBorder.PerformLayout();
            this._detectorWrapper.Panel.ResumeLayout(false);
            this._detectorWrapper.Panel.PerformLayout();
            this._detectorWrapper.ResumeLayout(false);
            this._detectorWrapper.PerformLayout();
            this._detectorTable.ResumeLayout(false);
            this._detectorTable.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._detector.Properties)).EndInit();
            this._container.ResumeLayout(false);
            this._container.PerformLayout();
            this._table.ResumeLayout(false);
            this._table.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._isExtenalMetadataEnabled.CheckEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._isCameraMetadataEnabled.CheckEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._isVideoAnalyticsEngineEnabled.CheckEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._isExternalServiceMetadataEnabled.CheckEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._objectLossTimeout.TextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._detectionInterval.TextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._classes.TokenEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._useSubstream.CheckEditProperties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private Controls.UserControls.CscBorder _warning;
        private Controls.Controls.CscLabel _warningLabel;
        private Controls.Controls.CscXtraScrollableControl _container;
        private Controls.Layouts.CscTableLayoutPanel _table;
        private Controls.UserControls.CscBorder _swvaBorder;
        private Controls.Controls.CscLabel _swvaCaption;
        private Controls.UserControls.CscCheckBox _isExtenalMetadataEnabled;
        private Controls.UserControls.CscCheckBox _isCameraMetadataEnabled;
        private Controls.UserControls.CscCheckBox _isVideoAnalyticsEngineEnabled;
        private Controls.UserControls.CscCheckBox _isExternalServiceMetadataEnabled;
        private Controls.Controls.CscSimpleButton _configure;
        private Garvanex.Controls.UserControls.CscWrapper _confidenceThresholdWrapper;
        private Garvanex.Controls.Controls.CscTrackBarControl _confidenceThreshold;
        private Garvanex.Controls.UserControls.CscWrapper _objectSimilarityWrapper;
        private Garvanex.Controls.Controls.CscTrackBarControl _objectSimilarity;
        private Garvanex.Controls.UserControls.CscWrapper _sceneDynamicsWrapper;
        private Garvanex.Controls.Controls.CscTrackBarControl _sceneDynamics;
        private Garvanex.Controls.UserControls.CscTextBox _objectLossTimeout;
        private Garvanex.Controls.UserControls.CscTextBox _detectionInterval;
        private Common.TokenEdit.TokenEditButtonBox _classes;
        private Garvanex.Controls.UserControls.CscCheckBox _useSubstream;
        private Garvanex.Controls.UserControls.CscWrapper _maximumObjectSizeWrapper;
        private Garvanex.Controls.Layouts.CscTableLayoutPanel garvanexTableLayoutPanel3;
        private Garvanex.Controls.Layouts.CscTableLayoutPanel garvanexTableLayoutPanel2;
        private Garvanex.Controls.Layouts.CscTableLayoutPanel garvanexTableLayoutPanel1;
        private Garvanex.Controls.Controls.CscLabel _objectMaximumWidthCaption;
        private Garvanex.Controls.Controls.CscLabel _objectMaximumHeightCaption;
        private Garvanex.Controls.Controls.CscTextEdit _maximumObjectWidth;
        private Garvanex.Controls.Controls.CscTextEdit _maximumObjectHeight;
        private Garvanex.Controls.Controls.CscSimpleButton _selectMaximumSize;
        private Garvanex.Controls.UserControls.CscBorder _externalMetadataSourceBorder;
        private Garvanex.Controls.Controls.CscLabel _externalMetadataSourceCaption;
        private Garvanex.Controls.UserControls.CscWrapper _detectorWrapper;
        private Garvanex.Controls.Layouts.CscTableLayoutPanel _detectorTable;
        private Garvanex.Controls.Controls.CscSimpleButton _detectorOptions;
        private Garvanex.Controls.Controls.CscLookupEdit _detector;
    }
}
