using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Editors.CustomIconTextEdit;
using Garvanex.Controls.Helpers;
using Garvanex.Controls.Layouts;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Extensions;
using Csc.Infrastructure.Utililities;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;

using DevExpress.XtraEditors.Repository;

namespace Garvanex.Shell.Views.DetailViews.Event
{
	public class BolidOrionEventDetailView : CscXtraView
	{
		public BolidOrionEventDetailView()
		{
			InitializeComponent();
			_eventType.CscIconTextEditButton.IconTextEdit.Properties.NullValuePrompt = Resources.EventDetailView_BindViewModel_NullValuePrompt;

			LookupHelpers.DefaultUi(_code.LookUpEdit.Properties);
			LookupHelpers.FormatForLookupEntry(_code.LookUpEdit.Properties);
			_code.LookUpEdit.HandleEmptyText = true;
			_code.LookUpEdit.HandleNotInList = true;

			ViewModelBinding += BolidOrionEventDetailView_ViewModelBinding;
			ViewModelUnbinding += BolidOrionEventDetailView_ViewModelUnbinding;
		}

		private void BolidOrionEventDetailView_ViewModelBinding(object sender, EventArgs e)
		{
			var viewModel = (BolidOrionEventDetailViewModel)ViewModel;

			ControlBindings.AddBinding(
				_eventType.CscIconTextEditButton.IconTextEdit,
				x => x.EditValue,
				(EventViewModel)viewModel.ParentViewModel, x => x.EventType,
				x => x.FormatWith(Globals.Formatters.EnumDisplayNameFormatter),
				updateMode: DataSourceUpdateMode.OnPropertyChanged);

			ControlBindings.AddCommandBinding(
				_eventType.CscIconTextEditButton.SimpleButton,
				((EventViewModel)viewModel.ParentViewModel).SelectEventTypeCommand);

			ControlBindings.AddBinding(_title.TextEdit,
				x => x.EditValue, viewModel, x => x.Title,
				updateMode: DataSourceUpdateMode.OnPropertyChanged);

			ControlBindings.AddOneWayBinding(
				_source.CscIconTextEditButton.IconTextEdit,
				x => x.EditValue, viewModel, x => x.SourceId,
				x => x == 0 ? Resources.None : x.FormatWith(Globals.Formatters.ResourceDisplayNameFormatter));

			ControlBindings.AddOneWayNotifyPropertyChangedBinding(
				_source.CscIconTextEditButton.IconTextEdit,
				x => x.Image, viewModel, x => x.SourceId,
				x => x == 0 ? null : ImageHelper.GetImage16(x.GetResourceImageType(Globals.CurrentSession.DataReader.Cache)));
			ControlBindings.AddCommandBinding(
				_source.CscIconTextEditButton.SimpleButton,
				viewModel.ChangeSourceCommand);

			_code.LookUpEdit.Properties.DataSource = viewModel.Codes.ToLookupEntryList(Globals.Formatters.EnumDisplayNameFormatter);
			ControlBindings.AddBinding(_code.LookUpEdit,
				x => x.EditValue, viewModel, x => x.Code,
				updateMode: DataSourceUpdateMode.OnPropertyChanged);

			viewModel.FieldNames["Code"] = _code.Caption;
			ControlBindings.Register(new DxPropertyErrorManager(this) { DataSource = ViewModel });
		}

		private void BolidOrionEventDetailView_ViewModelUnbinding(object sender, EventArgs e)
		{
			ControlBindings.Clear();
		}

		#region Component Designer generated code

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Initializes the component for use through the designer.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources =
				new System.ComponentModel.ComponentResourceManager(typeof(BolidOrionEventDetailView));
			this.Scrollable = new Garvanex.Controls.Controls.CscScrollableControl();
			this.Panel = new Garvanex.Controls.Controls.CscPanel();
			this.Table = new Garvanex.Controls.Layouts.CscTableLayoutPanel();
			this._code = new Garvanex.Controls.UserControls.CscLookupEditBox();
			this._source = new Garvanex.Controls.UserControls.CscIconEditBox();
			this._title = new Garvanex.Controls.UserControls.CscTextBox();
			this._eventType = new Garvanex.Controls.UserControls.CscIconEditBox();
			this.Scrollable.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.Panel)).BeginInit();
			this.Panel.SuspendLayout();
			this.Table.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._source.IconTextEditProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._title.TextEditProperties)).BeginInit();
			this.SuspendLayout();
			// 
			// Scrollable
			// 
			this.Scrollable.Panel.Controls.Add(this.Panel);
			resources.ApplyResources(this.Scrollable, "Scrollable");
			this.Scrollable.Name = "Scrollable";
			this.Scrollable.TabStop = false;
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
			this.Table.Controls.Add(this._code, 0, 3);
			this.Table.Controls.Add(this._source, 0, 2);
			this.Table.Controls.Add(this._title, 0, 1);
			this.Table.Controls.Add(this._eventType, 0, 0);
			this.Table.Name = "Table";
			// 
			// _code
			// 
			resources.ApplyResources(this._code, "_code");
			this._code.EditMaximumSize = new System.Drawing.Size(380, 0);
			this._code.Name = "_code";
			// 
			// _source
			// 
			resources.ApplyResources(this._source, "_source");
			this._source.EditMaximumSize = new System.Drawing.Size(380, 0);
			this._source.IconTextEditButtonMaximumSize = new System.Drawing.Size(0, 0);
			// 
			// _source.IconTextEditProperties
			// 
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
			this._eventType.Name = "_eventType";
			// 
			// BolidOrionEventDetailView
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.Scrollable);
			this.Name = "BolidOrionEventDetailView";
			this.Scrollable.ResumeLayout(false);
			this.Scrollable.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.Panel)).EndInit();
			this.Panel.ResumeLayout(false);
			this.Panel.PerformLayout();
			this.Table.ResumeLayout(false);
			this.Table.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this._source.IconTextEditProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._title.TextEditProperties)).EndInit();
			this.ResumeLayout(false);
		}

		#endregion

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private CscScrollableControl Scrollable;
		private CscPanel Panel;
		private CscTableLayoutPanel Table;
		private Garvanex.Controls.UserControls.CscIconEditBox _source;
		private Garvanex.Controls.UserControls.CscTextBox _title;
		protected Garvanex.Controls.UserControls.CscIconEditBox _eventType;
		private Garvanex.Controls.UserControls.CscLookupEditBox _code;
	}
}
