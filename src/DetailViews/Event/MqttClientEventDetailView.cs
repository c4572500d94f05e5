/*
 * Edits the settings of an MQTT client event in a WinForms detail view. The constructor builds the
 * layout, sets a prompt on the event type editor, and fills the QoS lookup from the
 * MqttClientWillQoS enum, then subscribes to the binding and unbinding events. On binding, the
 * controls are tied to MqttClientEventDetailViewModel and to its parent EventViewModel, captions
 * are recorded in FieldNames, and an error manager is registered. On unbinding, ControlBindings is
 * cleared. The casts require ViewModel to be an MqttClientEventDetailViewModel whose
 * ParentViewModel is an EventViewModel; otherwise binding throws InvalidCastException.
 */
#region Using Directives

using System;
using System.Linq;
using Garvanex.Controls.Editors.CustomIconTextEdit;
using Garvanex.Controls.Helpers;
using Csc.Infrastructure.Extensions;
using Csc.Infrastructure.Utililities;

#endregion

namespace Garvanex.Shell.Views.DetailViews.Event
{
	public class MqttClientEventDetailView 
		: Garvanex.Controls.Controls.CscXtraView
	{
		#region Fields 

		private System.ComponentModel.IContainer components = null;
		private Garvanex.Controls.Controls.CscScrollableControl Scrollable;
		private Garvanex.Controls.Layouts.CscTableLayoutPanel Table;
		private Garvanex.Controls.UserControls.CscIconEditBox _source;
		private Garvanex.Controls.UserControls.CscTextBox _title;
		/// <summary>
		/// Protected, unlike the other editors, so derived views can reach the event type editor.
		/// </summary>
		protected Garvanex.Controls.UserControls.CscIconEditBox _eventType;
		private Garvanex.Controls.Controls.CscPanel Panel;
		private Garvanex.Controls.UserControls.CscLookupEditBox _qoS;
		private Garvanex.Controls.UserControls.CscTextBox _topic;
		private Garvanex.Controls.UserControls.CscTextBox _text;
		private Garvanex.Controls.UserControls.CscCheckBox _isRegExp;

		#endregion

		#region Constructors 

		/// <summary>
		/// InitializeComponent must run first, because every editor field is null until it has
		/// created the controls.
		/// </summary>
		[System.Diagnostics.CodeAnalysis.SuppressMessage(
			"Microsoft.Usage", 
			"CA2214:DoNotCallOverridableMethodsInConstructors")]
		public MqttClientEventDetailView()
		{
			// Call core to initialize UI components...
			this.InitializeComponent();

			// Initialize UI defaults...
			_eventType.CscIconTextEditButton.IconTextEdit.Properties.NullValuePrompt = Properties.Resources.EventDetailView_BindViewModel_NullValuePrompt;

			// Display formatter for QoS...
			LookupHelpers.DefaultUi(_qoS.LookUpEdit.Properties);
			LookupHelpers.FormatForLookupEntry(_qoS.LookUpEdit.Properties);
			// Builds one lookup entry per enum value, labelled by the enum display name formatter;
			// the EditValue binding on QoS below selects among these entries.
			_qoS.LookUpEdit.Properties.DataSource = EnumHelpers.GetEnumValues<CentralServer.MqttClientWillQoS>().ToList().ToLookupEntryList(Globals.Formatters.EnumDisplayNameFormatter);

			// Setup bindings...
			ViewModelBinding += View_ViewModelBinding;
			// Handlers are attached once here, while binding and unbinding can happen each time a
			// view model is set.
			ViewModelUnbinding += View_ViewModelUnbinding;
		}

		#endregion

		#region Misc 

		// Override for standard view class bindings
		private void View_ViewModelBinding(object sender, EventArgs e)
		{
			// Get model (strongly-type)...
			var viewModel = (MqttClientEventDetailViewModel)ViewModel;

			// Bind controls...
			ControlBindings.AddBinding(_eventType.CscIconTextEditButton.IconTextEdit, x => x.EditValue, ((EventViewModel)viewModel.ParentViewModel), x => x.EventType, x => Conversion.FormatWith(x, Globals.Formatters.EnumDisplayNameFormatter), null, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false);
			// The event type editor is read-only, so the value changes only through the parent's
			// SelectEventTypeCommand run by this button.
			ControlBindings.AddCommandBinding(_eventType.CscIconTextEditButton.SimpleButton, ((EventViewModel)viewModel.ParentViewModel).SelectEventTypeCommand);
			ControlBindings.AddBinding(_title.TextEdit, x => x.EditValue, viewModel, x => x.Title);
			// One-way, because the source editor is read-only: a SourceId of 0 shows
			// Resources.None, and any other id shows its resource display name.
			ControlBindings.AddOneWayBinding(_source.CscIconTextEditButton.IconTextEdit, x => x.EditValue, viewModel, x => x.SourceId, x => (x == 0 ? Properties.Resources.None : Conversion.FormatWith(x, Globals.Formatters.ResourceDisplayNameFormatter)));
			// For a nonzero SourceId, shows a 16-pixel image for the resource type looked up in
			// the current session cache; for 0 the image is cleared to null.
			ControlBindings.AddOneWayNotifyPropertyChangedBinding(_source.CscIconTextEditButton.IconTextEdit, x => x.Image, viewModel, x => x.SourceId, x => (x != 0 ? Helpers.ImageHelper.GetImage16(Helpers.CsObjectHelpers.GetResourceImageType(x, Globals.CurrentSession.DataReader.Cache)) : null));
			// The source changes only through ChangeSourceCommand, run by this button.
			ControlBindings.AddCommandBinding(_source.CscIconTextEditButton.SimpleButton, viewModel.ChangeSourceCommand);
			ControlBindings.AddBinding(_topic.TextEdit, x => x.EditValue, viewModel, x => x.Topic);
			ControlBindings.AddBinding(_text.TextEdit, x => x.EditValue, viewModel, x => x.Text);
			ControlBindings.AddBinding(_isRegExp.CheckEdit, x => x.EditValue, viewModel, x => x.IsRegExp);
			ControlBindings.AddBinding(_qoS.LookUpEdit, x => x.EditValue, viewModel, x => x.QoS);
			// FieldNames maps each property name to the caption shown on screen; EventType and
			// SourceId get no entry.
			viewModel.FieldNames[(nameof(viewModel.Title))] = _title.Caption;
			viewModel.FieldNames[(nameof(viewModel.Topic))] = _topic.Caption;
			viewModel.FieldNames[(nameof(viewModel.Text))] = _text.Caption;
			viewModel.FieldNames[(nameof(viewModel.IsRegExp))] = _isRegExp.Caption;
			viewModel.FieldNames[(nameof(viewModel.QoS))] = _qoS.Caption;
			// Registered in the same ControlBindings collection that View_ViewModelUnbinding
			// clears.
			ControlBindings.Register(new Controls.Helpers.DxPropertyErrorManager(this) { DataSource = ViewModel });
		}

		// Override for view unbinding controls
		private void View_ViewModelUnbinding(object sender, EventArgs e)
		{
			// Clear bindings...
			ControlBindings.Clear();
		}

		#endregion

		#region Overrides 

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose( bool disposing )
		{
			// Components are disposed only on explicit disposal, never from a finalizer call with
			// disposing false.
			if ( disposing && ( components != null ) )
				components.Dispose();

			// Runs whether or not components were disposed, so the base control is always cleaned
			// up.
			base.Dispose(disposing);
		}

		#endregion

		#region Component Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MqttClientEventDetailView));
			this.Scrollable = new Garvanex.Controls.Controls.CscScrollableControl();
			this.Panel = new Garvanex.Controls.Controls.CscPanel();
			this.Table = new Garvanex.Controls.Layouts.CscTableLayoutPanel();
			this._isRegExp = new Garvanex.Controls.UserControls.CscCheckBox();
			this._text = new Garvanex.Controls.UserControls.CscTextBox();
			this._topic = new Garvanex.Controls.UserControls.CscTextBox();
			this._qoS = new Garvanex.Controls.UserControls.CscLookupEditBox();
			this._source = new Garvanex.Controls.UserControls.CscIconEditBox();
			this._title = new Garvanex.Controls.UserControls.CscTextBox();
			this._eventType = new Garvanex.Controls.UserControls.CscIconEditBox();
			this.Scrollable.Panel.SuspendLayout();
			this.Scrollable.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.Panel)).BeginInit();
			this.Panel.SuspendLayout();
			this.Table.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._isRegExp.CheckEditProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._text.TextEditProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._topic.TextEditProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._source.IconTextEditProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._title.TextEditProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._eventType.IconTextEditProperties)).BeginInit();
			this.SuspendLayout();
			// 
			// Scrollable
			// 
			this.Scrollable.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.Scrollable, "Scrollable");
			this.Scrollable.Name = "Scrollable";
			// 
			// Scrollable.Panel
			// 
			this.Scrollable.Panel.Controls.Add(this.Panel);
			// 
			// Panel
			// 
			resources.ApplyResources(this.Panel, "Panel");
			this.Panel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.Panel.ContentImageOffset = new System.Drawing.Point(0, 0);
			this.Panel.Controls.Add(this.Table);
			this.Panel.Name = "Panel";
			// 
			// Table
			// 
			resources.ApplyResources(this.Table, "Table");
			this.Table.Controls.Add(this._isRegExp, 0, 5);
			this.Table.Controls.Add(this._text, 0, 4);
			this.Table.Controls.Add(this._topic, 0, 3);
			this.Table.Controls.Add(this._qoS, 0, 6);
			this.Table.Controls.Add(this._source, 0, 2);
			this.Table.Controls.Add(this._title, 0, 1);
			this.Table.Controls.Add(this._eventType, 0, 0);
			this.Table.Name = "Table";
			// 
			// _isRegExp
			// 
			resources.ApplyResources(this._isRegExp, "_isRegExp");
			this._isRegExp.Checked = false;
			this._isRegExp.CheckEditProperties.Caption = resources.GetString("_isRegExp.CheckEditProperties.Caption");
			this._isRegExp.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.CheckBox;
			this._isRegExp.IsDescriptionVisible = true;
			this._isRegExp.Name = "_isRegExp";
			// 
			// _text
			// 
			resources.ApplyResources(this._text, "_text");
			this._text.EditMaximumSize = new System.Drawing.Size(380, 0);
			this._text.Name = "_text";
			// 
			// _topic
			// 
			resources.ApplyResources(this._topic, "_topic");
			this._topic.EditMaximumSize = new System.Drawing.Size(380, 0);
			this._topic.Name = "_topic";
			// 
			// _qoS
			// 
			resources.ApplyResources(this._qoS, "_qoS");
			this._qoS.EditMaximumSize = new System.Drawing.Size(380, 0);
			this._qoS.Name = "_qoS";
			// 
			// _source
			// 
			resources.ApplyResources(this._source, "_source");
			this._source.EditMaximumSize = new System.Drawing.Size(380, 0);
			this._source.IconTextEditButtonMaximumSize = new System.Drawing.Size(0, 0);
			this._source.IconTextEditProperties.Image = null;
			this._source.IconTextEditProperties.ImageHorizontalAlignment = Garvanex.Controls.Editors.CustomIconTextEdit.ImageHorizontalAlignment.Left;
			this._source.IconTextEditProperties.ReadOnly = true;
			this._source.IsButtonVisible = true;
			this._source.Name = "_source";
			// 
			// _title
			// 
			resources.ApplyResources(this._title, "_title");
			this._title.EditMaximumSize = new System.Drawing.Size(380, 0);
			this._title.Name = "_title";
			// 
			// _eventType
			// 
			resources.ApplyResources(this._eventType, "_eventType");
			this._eventType.EditMaximumSize = new System.Drawing.Size(380, 0);
			this._eventType.IconTextEditButtonMaximumSize = new System.Drawing.Size(0, 0);
			this._eventType.IconTextEditProperties.Image = null;
			this._eventType.IconTextEditProperties.ImageHorizontalAlignment = Garvanex.Controls.Editors.CustomIconTextEdit.ImageHorizontalAlignment.Left;
			this._eventType.IconTextEditProperties.ReadOnly = true;
			this._eventType.IsButtonVisible = true;
			this._eventType.Name = "_eventType";
			// 
			// MqttClientEventDetailView
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.Scrollable);
			this.Name = "MqttClientEventDetailView";
			this.Scrollable.Panel.ResumeLayout(false);
			this.Scrollable.Panel.PerformLayout();
			this.Scrollable.ResumeLayout(false);
			this.Scrollable.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.Panel)).EndInit();
			this.Panel.ResumeLayout(false);
			this.Panel.PerformLayout();
			this.Table.ResumeLayout(false);
			this.Table.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this._isRegExp.CheckEditProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._text.TextEditProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._topic.TextEditProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._source.IconTextEditProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._title.TextEditProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._eventType.IconTextEditProperties)).EndInit();
			this.ResumeLayout(false);
		}

		#endregion
	}
}
