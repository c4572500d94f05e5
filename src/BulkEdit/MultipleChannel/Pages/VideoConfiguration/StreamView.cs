/*
 * Shows and edits one video stream's settings through eight lookup editors bound to a
 * StreamViewModel. The constructor builds the editors, gives each a shared lookup setup and its
 * own display formatter, and registers the bind and unbind handlers. On binding, each editor gets
 * its choice list from the view model and a two-way binding to one property, with changed-state
 * marking. The GOV editor's caption also follows the view model's GovUnits. Unbinding drops the
 * lists and all bindings, so the view can be bound again later.
 */
using Garvanex.Controls.Controls;
using Garvanex.Controls.Helpers;
using Csc.Infrastructure.Tools.Formatters;
using Csc.Infrastructure.Utililities;
using Garvanex.Shell.Helpers;
using VMSManagedDevices.Serialization.Data;
using Csc.Infrastructure.Extensions;
using Garvanex.Shell.Properties;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;

namespace Garvanex.Shell.Views.BulkEdit.MultipleChannel.Pages.VideoConfiguration
{
    public class StreamView : CscXtraView
    {
        /// <summary>
        /// Designer caption and description of the GOV editor, saved in the constructor so the
        /// editor can return to them when GovUnits is not Frames.
        /// </summary>
        private readonly string _defaultGovCaption;
        private readonly string _defaultGovDescription;
        private System.ComponentModel.IContainer components;
        private Controls.Layouts.CscTableLayoutPanel garvanexTableLayoutPanel1;
        private Garvanex.Controls.UserControls.CscLookupEditBox2 _profile;
        private Garvanex.Controls.UserControls.CscLookupEditBox2 _framerate;
        private Garvanex.Controls.UserControls.CscLookupEditBox2 _bitrate;
        private Garvanex.Controls.UserControls.CscLookupEditBox2 _bitrateMode;
        private Garvanex.Controls.UserControls.CscLookupEditBox2 _quality;
        private Garvanex.Controls.UserControls.CscLookupEditBox2 _govLength;
        private Garvanex.Controls.UserControls.CscLookupEditBox2 _resolution;
        private Garvanex.Controls.UserControls.CscLookupEditBox2 _encoding;
        /// <summary>
        /// Each formatter takes an O wrapper and returns null display text when the wrapper itself
        /// is null; otherwise it formats the inner Value with the matching OnvifFormatters
        /// formatter.
        /// </summary>
        private readonly IFormatter _bitrateFormatter = new DelegateFormatter<O<float?>>(x => x != null ? x.Value.FormatWith(OnvifFormatters.BitrateFormatter) : null);
        private readonly IFormatter _bitrateModeFormatter = new DelegateFormatter<O<BitrateMode?>>( x => x != null ? x.Value.FormatWith(OnvifFormatters.BitrateModeFormatter) : null);
        private readonly IFormatter _encodingFormatter = new DelegateFormatter<O<VideoEncoding?>>(x => x != null ? x.Value.FormatWith(OnvifFormatters.EncodingFormatter) : null);
        private readonly IFormatter _framerateFormatter = new DelegateFormatter<O<float?>>(x => x != null ? x.Value.FormatWith(OnvifFormatters.FramerateFormatter) : null);
        private readonly IFormatter _govLengthFormatter = new DelegateFormatter<O<float?>>(x => x != null ? x.Value.FormatWith(OnvifFormatters.GovLengthFormatter) : null);
        /// <summary>
        /// Unlike the others, this one never yields null: a null wrapper or a null inner string
        /// both become OnvifFormatters.Default.
        /// </summary>
        private readonly IFormatter _profileFormatter = new Csc.Infrastructure.Tools.Formatters.DelegateFormatter<O<string>>(x => x?.Value ?? OnvifFormatters.Default);
        private readonly IFormatter _qualityFormatter = new DelegateFormatter<O<float?>>(x => x != null ? x.Value.FormatWith(OnvifFormatters.QualityFormatter) : null);
        private readonly IFormatter _resolutionFormatter = new DelegateFormatter<O<Resolution?>>(x => x != null ?  x.Value.FormatWith(OnvifFormatters.ResolutionFormatter) : null);

        /// <summary>
        /// InitializeComponent must run first because it creates the editors that ConfigureLookup
        /// and the caption reads below use.
        /// </summary>
        public StreamView()
        {
            InitializeComponent();
            ConfigureLookup(_encoding, _encodingFormatter);
            ConfigureLookup(_profile, _profileFormatter);
            ConfigureLookup(_resolution, _resolutionFormatter);
            ConfigureLookup(_quality, _qualityFormatter);
            ConfigureLookup(_govLength, _govLengthFormatter);
            ConfigureLookup(_bitrateMode, _bitrateModeFormatter);
            ConfigureLookup(_bitrate, _bitrateFormatter);
            ConfigureLookup(_framerate, _framerateFormatter);

            ViewModelBinding += VideoStreamConfigurationControl_ViewModelBinding;
            ViewModelUnbinding += VideoStreamConfigurationControl_ViewModelUnbinding;
            ViewModelType = typeof(StreamViewModel);
            // Read after InitializeComponent, so these hold the resource-applied designer text,
            // not the GOV-interval text set later.
            _defaultGovCaption = _govLength.Caption;
            _defaultGovDescription = _govLength.Description;
        }

        /// <summary>
        /// Common setup for every lookup: a null value is allowed and shown as the resource empty
        /// text, and values missing from the list are still displayed through the formatter.
        /// </summary>
        private void ConfigureLookup(Controls.UserControls.CscLookupEditBox2 lookupEditBox2, IFormatter formatter = null)
        {
            LookupHelpers.DefaultUi(lookupEditBox2.LookUpEdit.Properties);
            LookupHelpers.FormatForLookupEntry(lookupEditBox2.LookUpEdit.Properties);
            lookupEditBox2.LookUpEdit.Properties.HandleEmptyText = true;
            lookupEditBox2.LookUpEdit.Properties.HandleNotInList = true;
            lookupEditBox2.LookUpEdit.Properties.AllowNullInput = DefaultBoolean.True;
            lookupEditBox2.LookUpEdit.Properties.EmptyValue = null;
            lookupEditBox2.LookUpEdit.Properties.EmptyText = Resources.DeviceParametersView_PropertyUpdated_NullText;

            if (formatter != null)
            {
                // Without this handler, an EditValue that is absent from the current data source
                // would show no text. With it, the value gets the same text a list entry would
                // get.
                lookupEditBox2.LookUpEdit.Properties.NotInList += (o, args) =>
                {
                    args.DisplayText = args.Value.FormatWith(formatter);
                };
            }

            // Lets the editor use a different back colour once BindIsChanged reports a changed
            // value.
            lookupEditBox2.LookUpEditProperties.UseChangedBackColor = true;
        }

        /// <summary>
        /// Each field follows the same steps: fill the list, bind EditValue to the view-model
        /// property, then bind changed-state. The cast throws if ViewModel is not a
        /// StreamViewModel, which ViewModelType set in the constructor is meant to prevent.
        /// </summary>
        private void VideoStreamConfigurationControl_ViewModelBinding(object sender, EventArgs e)
        {
            var vm = (StreamViewModel)ViewModel;

            // List entries get their display text from the same formatter as the NotInList
            // handler, so a value looks the same whether or not it is in the list.
            _profile.LookUpEdit.Properties.DataSource = vm.Profiles.ToLookupEntryList(x=>x,x => x.FormatWith(_profileFormatter));
            // OnPropertyChanged writes each selection to the view model as soon as it changes,
            // instead of waiting for validation.
            ControlBindings.AddBinding(_profile.LookUpEdit, x => x.EditValue, vm, x => x.Profile,updateMode:DataSourceUpdateMode.OnPropertyChanged);
            ControlBindings.BindIsChanged(_profile.LookUpEdit, vm, x => x.Profile);
            // Profile is shown and bound but cannot be edited here.
            _profile.LookUpEdit.Enabled = false;

            _encoding.LookUpEdit.Properties.DataSource = vm.Encodings.ToLookupEntryList(x => x, x => x.FormatWith(_encodingFormatter));
            ControlBindings.AddBinding(_encoding.LookUpEdit, x => x.EditValue, vm, x => x.Encoding, updateMode: DataSourceUpdateMode.OnPropertyChanged);
            ControlBindings.BindIsChanged(_encoding.LookUpEdit, vm, x => x.Encoding);

            _resolution.LookUpEdit.Properties.DataSource = vm.Resolutions.ToLookupEntryList(x => x, x => x.FormatWith(_resolutionFormatter));
            ControlBindings.AddBinding(_resolution.LookUpEdit, x => x.EditValue, vm, x => x.Resolution, updateMode: DataSourceUpdateMode.OnPropertyChanged);
            ControlBindings.BindIsChanged(_resolution.LookUpEdit, vm, x => x.Resolution);

            _framerate.LookUpEdit.Properties.DataSource = vm.FrameRates.ToLookupEntryList(x => x, x => x.FormatWith(_framerateFormatter));
            ControlBindings.AddBinding(_framerate.LookUpEdit, x => x.EditValue, vm, x => x.FrameRate, updateMode: DataSourceUpdateMode.OnPropertyChanged);
            ControlBindings.BindIsChanged(_framerate.LookUpEdit, vm, x => x.FrameRate);

            _govLength.LookUpEdit.Properties.DataSource = vm.GovLengths.ToLookupEntryList(x => x, x => x.FormatWith(_govLengthFormatter));
            ControlBindings.AddBinding(_govLength.LookUpEdit, x => x.EditValue, vm, x => x.GovLength, updateMode: DataSourceUpdateMode.OnPropertyChanged);
            ControlBindings.BindIsChanged(_govLength.LookUpEdit, vm, x => x.GovLength);
            // Runs each time GovUnits changes. Frames switches the editor to the GOV-interval
            // caption and description; any other value, including null, restores the saved
            // designer text.
            ControlBindings.AddActionPropertyBinding(_govLength, vm, x => x.GovUnits, (editor, units) =>
            {
                if (units == GovUnits.Frames)
                {
                    editor.Caption = Resources.StreamConfigurationView_GOV_interval;
                    editor.Description = Resources.StreamConfigurationView_GOV_interval_description;
                }
                else
                {
                    editor.Caption = _defaultGovCaption;
                    editor.Description = _defaultGovDescription;
                }

                // The field name is rewritten here so it always matches the caption now shown; the
                // assignment at the end of binding sets it only once.
                vm.FieldNames["GovLength"] = _govLength.Caption;
                // With no units known, the GOV editor stays visible but disabled.
                _govLength.Enabled = units != null;
            });

            _quality.LookUpEdit.Properties.DataSource = vm.NormalizedQualities.ToLookupEntryList(x => x, x => x.FormatWith(_qualityFormatter));
            ControlBindings.AddBinding(_quality.LookUpEdit, x => x.EditValue, vm, x => x.NormalizedQuality, updateMode: DataSourceUpdateMode.OnPropertyChanged);
            ControlBindings.BindIsChanged(_quality.LookUpEdit, vm, x => x.NormalizedQuality);

            _bitrateMode.LookUpEdit.Properties.DataSource = vm.BitrateModes.ToLookupEntryList(x => x, x => x.FormatWith(_bitrateModeFormatter));
            ControlBindings.AddBinding(_bitrateMode.LookUpEdit, x => x.EditValue, vm, x => x.BitrateMode, updateMode: DataSourceUpdateMode.OnPropertyChanged);
            ControlBindings.BindIsChanged(_bitrateMode.LookUpEdit, vm, x => x.BitrateMode);

            _bitrate.LookUpEdit.Properties.DataSource = vm.BitrateLimits.ToLookupEntryList(x => x, x => x.FormatWith(_bitrateFormatter));
            ControlBindings.AddBinding(_bitrate.LookUpEdit, x => x.EditValue, vm, x => x.BitrateLimit, updateMode: DataSourceUpdateMode.OnPropertyChanged);
            ControlBindings.BindIsChanged(_bitrate.LookUpEdit, vm, x => x.BitrateLimit);

            // FieldNames maps view-model property names to their on-screen captions. The keys must
            // match the property names exactly, or lookups by property name will miss.
            vm.FieldNames["Profile"] = _profile.Caption;
            vm.FieldNames["Encoding"] = _encoding.Caption;
            vm.FieldNames["Resolution"] = _resolution.Caption;
            vm.FieldNames["FrameRate"] = _framerate.Caption;
            vm.FieldNames["GovLength"] = _govLength.Caption;
            vm.FieldNames["NormalizedQuality"] = _quality.Caption;
            vm.FieldNames["BitrateMode"] = _bitrateMode.Caption;
            vm.FieldNames["BitrateLimit"] = _bitrate.Caption;
        }

        /// <summary>
        /// Clears each list and every binding, so a later binding to another view model starts
        /// clean and does not keep the old lists.
        /// </summary>
        private void VideoStreamConfigurationControl_ViewModelUnbinding(object sender, EventArgs e)
        {
            _encoding.LookUpEdit.Properties.DataSource = null;
            _profile.LookUpEdit.Properties.DataSource = null;
            _resolution.LookUpEdit.Properties.DataSource = null;
            _framerate.LookUpEdit.Properties.DataSource = null;
            _govLength.LookUpEdit.Properties.DataSource = null;
            _quality.LookUpEdit.Properties.DataSource = null;
            _bitrateMode.LookUpEdit.Properties.DataSource = null;
            _bitrate.LookUpEdit.Properties.DataSource = null;
            
            ControlBindings.Clear();
        }

        /// <summary>
        /// Disposes the designer component container when it exists, then lets the base class
        /// release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-built layout: one table column holds profile, encoding, resolution, quality,
        /// GOV, frame rate, bitrate mode and bitrate in rows 0 to 7. Text, sizes and button kinds
        /// come from the form's resources, and BeginInit/EndInit wrap the editor property setup.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StreamView));
            this.garvanexTableLayoutPanel1 = new Garvanex.Controls.Layouts.CscTableLayoutPanel();
            this._profile = new Garvanex.Controls.UserControls.CscLookupEditBox2();
            this._framerate = new Garvanex.Controls.UserControls.CscLookupEditBox2();
            this._bitrate = new Garvanex.Controls.UserControls.CscLookupEditBox2();
            this._bitrateMode = new Garvanex.Controls.UserControls.CscLookupEditBox2();
            this._quality = new Garvanex.Controls.UserControls.CscLookupEditBox2();
            this._govLength = new Garvanex.Controls.UserControls.CscLookupEditBox2();
            this._resolution = new Garvanex.Controls.UserControls.CscLookupEditBox2();
            this._encoding = new Garvanex.Controls.UserControls.CscLookupEditBox2();
            this.garvanexTableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._profile.LookUpEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._framerate.LookUpEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._bitrate.LookUpEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._bitrateMode.LookUpEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._quality.LookUpEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._govLength.LookUpEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._resolution.LookUpEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._encoding.LookUpEditProperties)).BeginInit();
            this.SuspendLayout();
            // 
            // garvanexTableLayoutPanel1
            // 
            resources.ApplyResources(this.garvanexTableLayoutPanel1, "garvanexTableLayoutPanel1");
            this.garvanexTableLayoutPanel1.Controls.Add(this._profile, 0, 0);
            this.garvanexTableLayoutPanel1.Controls.Add(this._framerate, 0, 5);
            this.garvanexTableLayoutPanel1.Controls.Add(this._bitrate, 0, 7);
            this.garvanexTableLayoutPanel1.Controls.Add(this._bitrateMode, 0, 6);
            this.garvanexTableLayoutPanel1.Controls.Add(this._quality, 0, 3);
            this.garvanexTableLayoutPanel1.Controls.Add(this._govLength, 0, 4);
            this.garvanexTableLayoutPanel1.Controls.Add(this._resolution, 0, 2);
            this.garvanexTableLayoutPanel1.Controls.Add(this._encoding, 0, 1);
            this.garvanexTableLayoutPanel1.Name = "garvanexTableLayoutPanel1";
            // 
            // _profile
            // 
            resources.ApplyResources(this._profile, "_profile");
            this._profile.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._profile.LookUpEditProperties.AutoHeight = ((bool)(resources.GetObject("_profile.LookUpEditProperties.AutoHeight")));
            this._profile.LookUpEditProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("_profile.LookUpEditProperties.Buttons"))))});
            this._profile.LookUpEditProperties.NullText = resources.GetString("_profile.LookUpEditProperties.NullText");
            this._profile.LookUpEditProperties.UseChangedBackColor = true;
            this._profile.Name = "_profile";
            // 
            // _framerate
            // 
            resources.ApplyResources(this._framerate, "_framerate");
            this._framerate.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._framerate.LookUpEditProperties.AutoHeight = ((bool)(resources.GetObject("_framerate.LookUpEditProperties.AutoHeight")));
            this._framerate.LookUpEditProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("_framerate.LookUpEditProperties.Buttons"))))});
            this._framerate.LookUpEditProperties.NullText = resources.GetString("_framerate.LookUpEditProperties.NullText");
            this._framerate.LookUpEditProperties.UseChangedBackColor = true;
            this._framerate.Name = "_framerate";
            // 
            // _bitrate
            // 
            resources.ApplyResources(this._bitrate, "_bitrate");
            this._bitrate.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._bitrate.LookUpEditProperties.AutoHeight = ((bool)(resources.GetObject("_bitrate.LookUpEditProperties.AutoHeight")));
            this._bitrate.LookUpEditProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("_bitrate.LookUpEditProperties.Buttons"))))});
            this._bitrate.LookUpEditProperties.NullText = resources.GetString("_bitrate.LookUpEditProperties.NullText");
            this._bitrate.LookUpEditProperties.UseChangedBackColor = true;
            this._bitrate.Name = "_bitrate";
            // 
            // _bitrateMode
            // 
            resources.ApplyResources(this._bitrateMode, "_bitrateMode");
            this._bitrateMode.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._bitrateMode.LookUpEditProperties.AutoHeight = ((bool)(resources.GetObject("_bitrateMode.LookUpEditProperties.AutoHeight")));
            this._bitrateMode.LookUpEditProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("_bitrateMode.LookUpEditProperties.Buttons"))))});
            this._bitrateMode.LookUpEditProperties.NullText = resources.GetString("_bitrateMode.LookUpEditProperties.NullText");
            this._bitrateMode.LookUpEditProperties.UseChangedBackColor = true;
            this._bitrateMode.Name = "_bitrateMode";
            // 
            // _quality
            // 
            resources.ApplyResources(this._quality, "_quality");
            this._quality.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._quality.LookUpEditProperties.AutoHeight = ((bool)(resources.GetObject("_quality.LookUpEditProperties.AutoHeight")));
            this._quality.LookUpEditProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("_quality.LookUpEditProperties.Buttons"))))});
            this._quality.LookUpEditProperties.NullText = resources.GetString("_quality.LookUpEditProperties.NullText");
            this._quality.LookUpEditProperties.UseChangedBackColor = true;
            this._quality.Name = "_quality";
            // 
            // _govLength
            // 
            resources.ApplyResources(this._govLength, "_govLength");
            this._govLength.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._govLength.LookUpEditProperties.AutoHeight = ((bool)(resources.GetObject("_govLength.LookUpEditProperties.AutoHeight")));
            this._govLength.LookUpEditProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("_govLength.LookUpEditProperties.Buttons"))))});
            this._govLength.LookUpEditProperties.NullText = resources.GetString("_govLength.LookUpEditProperties.NullText");
            this._govLength.LookUpEditProperties.UseChangedBackColor = true;
            this._govLength.Name = "_govLength";
            // 
            // _resolution
            // 
            resources.ApplyResources(this._resolution, "_resolution");
            this._resolution.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._resolution.LookUpEditProperties.AutoHeight = ((bool)(resources.GetObject("_resolution.LookUpEditProperties.AutoHeight")));
            this._resolution.LookUpEditProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("_resolution.LookUpEditProperties.Buttons"))))});
            this._resolution.LookUpEditProperties.NullText = resources.GetString("_resolution.LookUpEditProperties.NullText");
            this._resolution.LookUpEditProperties.UseChangedBackColor = true;
            this._resolution.Name = "_resolution";
            // 
            // _encoding
            // 
            resources.ApplyResources(this._encoding, "_encoding");
            this._encoding.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._encoding.LookUpEditProperties.AutoHeight = ((bool)(resources.GetObject("_encoding.LookUpEditProperties.AutoHeight")));
            this._encoding.LookUpEditProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("_encoding.LookUpEditProperties.Buttons"))))});
            this._encoding.LookUpEditProperties.NullText = resources.GetString("_encoding.LookUpEditProperties.NullText");
            this._encoding.LookUpEditProperties.UseChangedBackColor = true;
            this._encoding.Name = "_encoding";
            // 
            // StreamView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.garvanexTableLayoutPanel1);
            this.Name = "StreamView";
            this.garvanexTableLayoutPanel1.ResumeLayout(false);
            this.garvanexTableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._profile.LookUpEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._framerate.LookUpEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._bitrate.LookUpEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._bitrateMode.LookUpEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._quality.LookUpEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._govLength.LookUpEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._resolution.LookUpEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._encoding.LookUpEditProperties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

    }
}
