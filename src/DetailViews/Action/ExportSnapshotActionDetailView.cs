/*
 * Edits an export-snapshot action in a WinForms detail view. InitializeComponent builds the
 * control tree, the constructor adds field menus and lookups, and OnViewModelBinding binds every
 * control once the base raises ViewModelBinding. The local and FTP check boxes form a
 * single-choice group whose value shows either the local path or the FTP panel. The subtitles
 * check box shows or hides the subtitles table. The subtitle font goes from a FontDialog into an
 * observable property, which is bound two-way to the view model and one-way to the font button's
 * caption.
 */
using Garvanex.Controls.Helpers;
using Garvanex.Controls.Helpers.StyleControllers;
using Garvanex.Controls.UserControls;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Csc.Infrastructure.Extensions;
using Csc.Infrastructure.Tools;
using Csc.Infrastructure.Utililities;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Csc.Infrastructure.Utililities.Controls;

namespace Garvanex.Shell.Views.DetailViews.Action
{
	
	public class ExportSnapshotActionDetailView : Csc.Views.DetailView
	{
		// Fields
		private readonly CheckEditGroup<CentralServer.ExportSnapshotType?> _radioEditGroup;
		/// <summary>
		/// Carries the subtitle font between the font dialog, the view model's SubtitlesFont and
		/// the font button caption, as no editor control holds a Font here.
		/// </summary>
		private readonly ObservableProperty<System.Drawing.Font> _fontProperty;
		private System.ComponentModel.IContainer components;
		private Garvanex.Controls.Layouts.CscTableLayoutPanel Table;
		private Garvanex.Controls.UserControls.CscCheckBox _vcaObjectsOverlay;
		private Garvanex.Controls.UserControls.CscCheckBox _externalDataOverlay;
		private Garvanex.Controls.Layouts.CscTableLayoutPanel _subtitlesTable;
		private Garvanex.Controls.UserControls.CscTextBox _subtitlesText;
		private Garvanex.Controls.UserControls.CscLookupEditBox _subtitlesPosition;
		private Garvanex.Controls.UserControls.CscWrapper _subtitlesFontWrapper;
		private Garvanex.Controls.Controls.CscSimpleButton _fontButton;
		private Garvanex.Controls.UserControls.CscWrapper _backColorWrapper;
		private Garvanex.Controls.Controls.CscColorEdit _backColor;
		private Garvanex.Controls.UserControls.CscWrapper _foreColorWrapper;
		private Garvanex.Controls.Controls.CscColorEdit _foreColor;
		private Garvanex.Controls.UserControls.CscWrapper _shadowColorWrapper;
		private Garvanex.Controls.Controls.CscColorEdit _shadowColor;
		private Garvanex.Controls.UserControls.CscCheckBox _enableSubtitles;
		private Garvanex.Controls.UserControls.CscCheckBox _exportFtp;
		private Garvanex.Controls.UserControls.CscCheckBox _exportLocal;
		private Garvanex.Controls.UserControls.CscLookupEditBox _streamType;
		private Garvanex.Controls.UserControls.CscIconEditBox _target;
		private Garvanex.Controls.UserControls.CscTextBox _localPath;
		private Garvanex.Controls.UserControls.CscTextBox _title;
		protected Garvanex.Controls.UserControls.CscIconEditBox _actionType;
		private Garvanex.Controls.Layouts.CscTableLayoutPanel _ftpPanel;
		private Garvanex.Controls.UserControls.CscTextBox _ftpPath;
		private Garvanex.Controls.UserControls.CscTextBox _username;
		private Garvanex.Controls.UserControls.CscCheckedPasswordBox2 _password;
		private Garvanex.Controls.UserControls.CscTextBox _port;
		private Garvanex.Controls.UserControls.CscTextBox _host;

		// Constructors
		public ExportSnapshotActionDetailView()
		{
			this._fontProperty = new ObservableProperty<Font>();
			// Must run before the lines below, because each of them uses controls this call
			// creates.
			this.InitializeComponent();
			// Prompt shown while no action type is selected.
			this._actionType.CscIconTextEditButton.IconTextEdit.Properties.NullValuePrompt = Resources.ActionDetailView_BindViewModel_NullValuePrompt;
			// Each check edit is added with the enum value it represents, and the group becomes
			// the field only once both are added.
			CheckEditGroup<Nullable<CentralServer.ExportSnapshotType>> group1 = new CheckEditGroup<Nullable<CentralServer.ExportSnapshotType>>();
			group1.Add(this._exportLocal.CheckEdit, CentralServer.ExportSnapshotType.Local);
			group1.Add(this._exportFtp.CheckEdit, CentralServer.ExportSnapshotType.FTP);
			this._radioEditGroup = group1;
			// Subscribed before bindings exist, so the value the view model pushes in later
			// already drives panel visibility.
			this._radioEditGroup.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(this._radioEditGroup_PropertyChanged);
			// The same three text fields get both a field menu and registration with the popup
			// manager, all using the default field map.
			FieldMenu.CreateAndAttach(this._localPath.Edit, FieldMenu.GetFieldMap(FieldMenuPopupType.Default));
			FieldMenu.CreateAndAttach(this._ftpPath.Edit, FieldMenu.GetFieldMap(FieldMenuPopupType.Default));
			FieldMenu.CreateAndAttach(this._subtitlesText.Edit, FieldMenu.GetFieldMap(FieldMenuPopupType.Default));
			PopupManager manager1 = FieldPopupManager.Create(this, FieldMenu.GetFieldMap(FieldMenuPopupType.Default));
			manager1.Register(this._localPath.TextEdit);
			manager1.Register(this._ftpPath.TextEdit);
			manager1.Register(this._subtitlesText.TextEdit);
			LookupHelpers.DefaultUi(this._subtitlesPosition.LookUpEdit.Properties);
			LookupHelpers.FormatForLookupEntry(this._subtitlesPosition.LookUpEdit.Properties);
			this._subtitlesPosition.LookUpEdit.HandleEmptyText = true;
			this._subtitlesPosition.LookUpEdit.HandleNotInList = true;
			// Lists every ExportSnapshotOverlayPositionType value, shown through the enum
			// display-name formatter.
			this._subtitlesPosition.LookUpEdit.Properties.DataSource = Enum.GetValues(typeof(CentralServer.ExportSnapshotOverlayPositionType)).Cast<CentralServer.ExportSnapshotOverlayPositionType>().ToList<CentralServer.ExportSnapshotOverlayPositionType>().ToLookupEntryList<CentralServer.ExportSnapshotOverlayPositionType>(Globals.Formatters.EnumDisplayNameFormatter, null, null);
			// The stream type lookup is styled here, but its data source is set in
			// OnViewModelBinding because the list comes from the view model.
			LookupHelpers.DefaultUi(this._streamType.LookUpEdit.Properties);
			this._streamType.LookUpEdit.HandleEmptyText = true;
			this._streamType.LookUpEdit.HandleNotInList = true;
			LookupHelpers.FormatForLookupEntry(this._streamType.LookUpEdit.Properties);
			// Bindings wait for this event because the view model is not available at
			// construction.
			this.ViewModelBinding += new EventHandler(this.OnViewModelBinding);
			this._enableSubtitles.CheckEdit.CheckedChanged += new EventHandler(this.CheckEdit_CheckedChanged);
			// InitializeComponent leaves the box unchecked, so the subtitles table starts hidden;
			// CheckEdit_CheckedChanged keeps it in step afterwards.
			this._subtitlesTable.Visible = this._enableSubtitles.CheckEdit.Checked;
			this._fontButton.Click += new EventHandler(this._fontButton_Click);
		}

		/// <summary>
		/// Seeds the dialog with the current font and writes back only on OK, so the change reaches
		/// the view model and the button caption through the font bindings. Cancel leaves the font
		/// unchanged.
		/// </summary>
		private void _fontButton_Click(object sender, EventArgs e)
		{
			FontDialog dialog1 = new FontDialog();
			dialog1.ShowEffects = false;
			dialog1.ShowApply = false;
			dialog1.ShowColor = false;
			dialog1.FontMustExist = false;
			dialog1.Font = this._fontProperty.Value;
			FontDialog dialog = dialog1;
			if (dialog.ShowDialog(this) == DialogResult.OK)
			{
				this._fontProperty.Value = dialog.Font;
			}
		}

		/// <summary>
		/// Other property names are ignored. For example, a Value of FTP hides the local path and
		/// shows the FTP panel, and a null Value hides both. Both visibility changes happen inside
		/// the table's NoLayout scope.
		/// </summary>
		private void _radioEditGroup_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
		{
			if (e.PropertyName == "Value")
			{
				using (this.Table.NoLayout(true))
				{
					this._localPath.Visible = object.Equals(this._radioEditGroup.Value, CentralServer.ExportSnapshotType.Local);
					this._ftpPanel.Visible = object.Equals(this._radioEditGroup.Value, CentralServer.ExportSnapshotType.FTP);
				}
			}
		}

		/// <summary>
		/// Mirrors the check state into the subtitles table's visibility.
		/// </summary>
		private void CheckEdit_CheckedChanged(object sender, EventArgs e)
		{
			this._subtitlesTable.Visible = this._enableSubtitles.CheckEdit.Checked;
		}

		/// <summary>
		/// Disposes the designer container only on explicit disposal, then the base.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (this.components != null))
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Places the main table's rows in this order: action type, title, target, stream type,
		/// subtitles toggle, subtitles table, the two overlay boxes, local export with its path,
		/// then FTP export with its panel, so each destination sits under its own check box. Layout
		/// is suspended and property initialisation begun before configuration, and both are
		/// resumed or ended at the end.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager manager1 = new System.ComponentModel.ComponentResourceManager(typeof(Garvanex.Shell.Views.DetailViews.Action.ExportSnapshotActionDetailView));
			this.Table = new Garvanex.Controls.Layouts.CscTableLayoutPanel();
			this._vcaObjectsOverlay = new Garvanex.Controls.UserControls.CscCheckBox();
			this._externalDataOverlay = new Garvanex.Controls.UserControls.CscCheckBox();
			this._subtitlesTable = new Garvanex.Controls.Layouts.CscTableLayoutPanel();
			this._subtitlesText = new Garvanex.Controls.UserControls.CscTextBox();
			this._subtitlesPosition = new Garvanex.Controls.UserControls.CscLookupEditBox();
			this._subtitlesFontWrapper = new Garvanex.Controls.UserControls.CscWrapper();
			this._fontButton = new Garvanex.Controls.Controls.CscSimpleButton();
			this._backColorWrapper = new Garvanex.Controls.UserControls.CscWrapper();
			this._backColor = new Garvanex.Controls.Controls.CscColorEdit();
			this._foreColorWrapper = new Garvanex.Controls.UserControls.CscWrapper();
			this._foreColor = new Garvanex.Controls.Controls.CscColorEdit();
			this._shadowColorWrapper = new Garvanex.Controls.UserControls.CscWrapper();
			this._shadowColor = new Garvanex.Controls.Controls.CscColorEdit();
			this._enableSubtitles = new Garvanex.Controls.UserControls.CscCheckBox();
			this._exportFtp = new Garvanex.Controls.UserControls.CscCheckBox();
			this._exportLocal = new Garvanex.Controls.UserControls.CscCheckBox();
			this._streamType = new Garvanex.Controls.UserControls.CscLookupEditBox();
			this._target = new Garvanex.Controls.UserControls.CscIconEditBox();
			this._localPath = new Garvanex.Controls.UserControls.CscTextBox();
			this._title = new Garvanex.Controls.UserControls.CscTextBox();
			this._actionType = new Garvanex.Controls.UserControls.CscIconEditBox();
			this._ftpPanel = new Garvanex.Controls.Layouts.CscTableLayoutPanel();
			this._ftpPath = new Garvanex.Controls.UserControls.CscTextBox();
			this._username = new Garvanex.Controls.UserControls.CscTextBox();
			this._password = new Garvanex.Controls.UserControls.CscCheckedPasswordBox2();
			this._port = new Garvanex.Controls.UserControls.CscTextBox();
			this._host = new Garvanex.Controls.UserControls.CscTextBox();
			this.Table.SuspendLayout();
			this._vcaObjectsOverlay.CheckEditProperties.BeginInit();
			this._externalDataOverlay.CheckEditProperties.BeginInit();
			this._subtitlesTable.SuspendLayout();
			this._subtitlesText.TextEditProperties.BeginInit();
			this._subtitlesFontWrapper.Panel.SuspendLayout();
			this._subtitlesFontWrapper.SuspendLayout();
			this._backColorWrapper.Panel.SuspendLayout();
			this._backColorWrapper.SuspendLayout();
			this._backColor.Properties.BeginInit();
			this._foreColorWrapper.Panel.SuspendLayout();
			this._foreColorWrapper.SuspendLayout();
			this._foreColor.Properties.BeginInit();
			this._shadowColorWrapper.Panel.SuspendLayout();
			this._shadowColorWrapper.SuspendLayout();
			this._shadowColor.Properties.BeginInit();
			this._enableSubtitles.CheckEditProperties.BeginInit();
			this._exportFtp.CheckEditProperties.BeginInit();
			this._exportLocal.CheckEditProperties.BeginInit();
			this._target.IconTextEditProperties.BeginInit();
			this._localPath.TextEditProperties.BeginInit();
			this._title.TextEditProperties.BeginInit();
			this._actionType.IconTextEditProperties.BeginInit();
			this._ftpPanel.SuspendLayout();
			this._ftpPath.TextEditProperties.BeginInit();
			this._username.TextEditProperties.BeginInit();
			this._password.CheckEditProperties.BeginInit();
			this._password.TextEdit1Properties.BeginInit();
			this._password.TextEdit2Properties.BeginInit();
			this._port.TextEditProperties.BeginInit();
			this._host.TextEditProperties.BeginInit();
			base.SuspendLayout();
			manager1.ApplyResources(this.Table, "Table");
			this.Table.Controls.Add(this._vcaObjectsOverlay, 0, 7);
			this.Table.Controls.Add(this._externalDataOverlay, 0, 6);
			this.Table.Controls.Add(this._subtitlesTable, 0, 5);
			this.Table.Controls.Add(this._enableSubtitles, 0, 4);
			this.Table.Controls.Add(this._exportFtp, 0, 10);
			this.Table.Controls.Add(this._exportLocal, 0, 8);
			this.Table.Controls.Add(this._streamType, 0, 3);
			this.Table.Controls.Add(this._target, 0, 2);
			this.Table.Controls.Add(this._localPath, 0, 9);
			this.Table.Controls.Add(this._title, 0, 1);
			this.Table.Controls.Add(this._actionType, 0, 0);
			this.Table.Controls.Add(this._ftpPanel, 0, 11);
			this.Table.LineColor = System.Drawing.Color.Empty;
			this.Table.LineWidth = 0f;
			this.Table.Name = "Table";
			this._vcaObjectsOverlay.Appearance.BackColor = ((System.Drawing.Color)(manager1.GetObject("_vcaObjectsOverlay.Appearance.BackColor")));
			this._vcaObjectsOverlay.Appearance.Options.UseBackColor = true;
			manager1.ApplyResources(this._vcaObjectsOverlay, "_vcaObjectsOverlay");
			this._vcaObjectsOverlay.Checked = false;
			this._vcaObjectsOverlay.CheckEditProperties.AutoHeight = ((bool)(manager1.GetObject("_vcaObjectsOverlay.CheckEditProperties.AutoHeight")));
			this._vcaObjectsOverlay.CheckEditProperties.AutoWidth = true;
			this._vcaObjectsOverlay.CheckEditProperties.Caption = manager1.GetString("_vcaObjectsOverlay.CheckEditProperties.Caption");
			this._vcaObjectsOverlay.CheckEditProperties.FullFocusRect = true;
			this._vcaObjectsOverlay.CheckStyle = ((DevExpress.XtraEditors.Controls.CheckStyles)(-2));
			this._vcaObjectsOverlay.IsDescriptionVisible = true;
			this._vcaObjectsOverlay.Name = "_vcaObjectsOverlay";
			this._externalDataOverlay.Appearance.BackColor = ((System.Drawing.Color)(manager1.GetObject("_externalDataOverlay.Appearance.BackColor")));
			this._externalDataOverlay.Appearance.Options.UseBackColor = true;
			manager1.ApplyResources(this._externalDataOverlay, "_externalDataOverlay");
			this._externalDataOverlay.Checked = false;
			this._externalDataOverlay.CheckEditProperties.AutoHeight = ((bool)(manager1.GetObject("_externalDataOverlay.CheckEditProperties.AutoHeight")));
			this._externalDataOverlay.CheckEditProperties.AutoWidth = true;
			this._externalDataOverlay.CheckEditProperties.Caption = manager1.GetString("_externalDataOverlay.CheckEditProperties.Caption");
			this._externalDataOverlay.CheckEditProperties.FullFocusRect = true;
			this._externalDataOverlay.CheckStyle = ((DevExpress.XtraEditors.Controls.CheckStyles)(-2));
			this._externalDataOverlay.IsDescriptionVisible = true;
			this._externalDataOverlay.Name = "_externalDataOverlay";
			manager1.ApplyResources(this._subtitlesTable, "_subtitlesTable");
			this._subtitlesTable.Controls.Add(this._subtitlesText, 0, 0);
			this._subtitlesTable.Controls.Add(this._subtitlesPosition, 0, 1);
			this._subtitlesTable.Controls.Add(this._subtitlesFontWrapper, 0, 2);
			this._subtitlesTable.Controls.Add(this._backColorWrapper, 0, 3);
			this._subtitlesTable.Controls.Add(this._foreColorWrapper, 0, 4);
			this._subtitlesTable.Controls.Add(this._shadowColorWrapper, 0, 5);
			this._subtitlesTable.LineColor = System.Drawing.Color.Empty;
			this._subtitlesTable.LineWidth = 0f;
			this._subtitlesTable.Name = "_subtitlesTable";
			manager1.ApplyResources(this._subtitlesText, "_subtitlesText");
			this._subtitlesText.EditMaximumSize = new System.Drawing.Size(380, 0);
			this._subtitlesText.Name = "_subtitlesText";
			manager1.ApplyResources(this._subtitlesPosition, "_subtitlesPosition");
			this._subtitlesPosition.EditMaximumSize = new System.Drawing.Size(380, 0);
			this._subtitlesPosition.Name = "_subtitlesPosition";
			manager1.ApplyResources(this._subtitlesFontWrapper, "_subtitlesFontWrapper");
			this._subtitlesFontWrapper.Name = "_subtitlesFontWrapper";
			manager1.ApplyResources(this._subtitlesFontWrapper.Panel, "_subtitlesFontWrapper.Panel");
			this._subtitlesFontWrapper.Panel.Controls.Add(this._fontButton);
			this._subtitlesFontWrapper.Panel.Name = "Panel";
			this._subtitlesFontWrapper.PanelDockStyle = null;
			this._fontButton.CscControlProperties.ControlStyle = ControlStyleKind.Simple;
			this._fontButton.CscControlProperties.UiStyleConrtollerStyle = Style.WindowsFormsStyle_3;
			manager1.ApplyResources(this._fontButton, "_fontButton");
			this._fontButton.Name = "_fontButton";
			this._fontButton.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
			manager1.ApplyResources(this._backColorWrapper, "_backColorWrapper");
			this._backColorWrapper.Name = "_backColorWrapper";
			manager1.ApplyResources(this._backColorWrapper.Panel, "_backColorWrapper.Panel");
			this._backColorWrapper.Panel.Controls.Add(this._backColor);
			this._backColorWrapper.Panel.Name = "Panel";
			this._backColorWrapper.PanelDockStyle = null;
			this._backColor.CscControlProperties.ControlStyle = ControlStyleKind.Simple;
			this._backColor.CscControlProperties.UiStyleConrtollerStyle = Style.WindowsFormsStyle_6;
			manager1.ApplyResources(this._backColor, "_backColor");
			this._backColor.Name = "_backColor";
			this._backColor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(manager1.GetObject("_backColor.Properties.Buttons")))) });
			this._backColor.Properties.IsInstantUpdate = false;
			manager1.ApplyResources(this._foreColorWrapper, "_foreColorWrapper");
			this._foreColorWrapper.Name = "_foreColorWrapper";
			manager1.ApplyResources(this._foreColorWrapper.Panel, "_foreColorWrapper.Panel");
			this._foreColorWrapper.Panel.Controls.Add(this._foreColor);
			this._foreColorWrapper.Panel.Name = "Panel";
			this._foreColorWrapper.PanelDockStyle = null;
			this._foreColor.CscControlProperties.ControlStyle = ControlStyleKind.Simple;
			this._foreColor.CscControlProperties.UiStyleConrtollerStyle = Style.WindowsFormsStyle_6;
			manager1.ApplyResources(this._foreColor, "_foreColor");
			this._foreColor.Name = "_foreColor";
			this._foreColor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(manager1.GetObject("_foreColor.Properties.Buttons")))) });
			this._foreColor.Properties.IsInstantUpdate = false;
			manager1.ApplyResources(this._shadowColorWrapper, "_shadowColorWrapper");
			this._shadowColorWrapper.Name = "_shadowColorWrapper";
			manager1.ApplyResources(this._shadowColorWrapper.Panel, "_shadowColorWrapper.Panel");
			this._shadowColorWrapper.Panel.Controls.Add(this._shadowColor);
			this._shadowColorWrapper.Panel.Name = "Panel";
			this._shadowColorWrapper.PanelDockStyle = null;
			this._shadowColor.CscControlProperties.ControlStyle = ControlStyleKind.Simple;
			this._shadowColor.CscControlProperties.UiStyleConrtollerStyle = Style.WindowsFormsStyle_6;
			manager1.ApplyResources(this._shadowColor, "_shadowColor");
			this._shadowColor.Name = "_shadowColor";
			this._shadowColor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(manager1.GetObject("_shadowColor.Properties.Buttons")))) });
			this._shadowColor.Properties.IsInstantUpdate = false;
			this._enableSubtitles.Appearance.BackColor = ((System.Drawing.Color)(manager1.GetObject("_enableSubtitles.Appearance.BackColor")));
			this._enableSubtitles.Appearance.Options.UseBackColor = true;
			manager1.ApplyResources(this._enableSubtitles, "_enableSubtitles");
			this._enableSubtitles.Checked = false;
			this._enableSubtitles.CheckEditProperties.AutoHeight = ((bool)(manager1.GetObject("_enableSubtitles.CheckEditProperties.AutoHeight")));
			this._enableSubtitles.CheckEditProperties.AutoWidth = true;
			this._enableSubtitles.CheckEditProperties.Caption = manager1.GetString("_enableSubtitles.CheckEditProperties.Caption");
			this._enableSubtitles.CheckEditProperties.FullFocusRect = true;
			this._enableSubtitles.CheckStyle = ((DevExpress.XtraEditors.Controls.CheckStyles)(-2));
			this._enableSubtitles.IsDescriptionVisible = true;
			this._enableSubtitles.Name = "_enableSubtitles";
			manager1.ApplyResources(this._exportFtp, "_exportFtp");
			this._exportFtp.Checked = false;
			this._exportFtp.CheckEditProperties.Caption = manager1.GetString("_exportFtp.CheckEditProperties.Caption");
			this._exportFtp.CheckEditProperties.CheckStyle = ((DevExpress.XtraEditors.Controls.CheckStyles)(-1));
			this._exportFtp.CheckStyle = ((DevExpress.XtraEditors.Controls.CheckStyles)(-1));
			this._exportFtp.IsDescriptionVisible = true;
			this._exportFtp.Name = "_exportFtp";
			manager1.ApplyResources(this._exportLocal, "_exportLocal");
			this._exportLocal.Checked = false;
			this._exportLocal.CheckEditProperties.Caption = manager1.GetString("_exportLocal.CheckEditProperties.Caption");
			this._exportLocal.CheckEditProperties.CheckStyle = ((DevExpress.XtraEditors.Controls.CheckStyles)(-1));
			this._exportLocal.CheckStyle = ((DevExpress.XtraEditors.Controls.CheckStyles)(-1));
			this._exportLocal.IsDescriptionVisible = true;
			this._exportLocal.Name = "_exportLocal";
			manager1.ApplyResources(this._streamType, "_streamType");
			this._streamType.EditMaximumSize = new System.Drawing.Size(380, 0);
			this._streamType.Name = "_streamType";
			manager1.ApplyResources(this._target, "_target");
			this._target.EditMaximumSize = new System.Drawing.Size(380, 0);
			this._target.IconTextEditButtonMaximumSize = new System.Drawing.Size(0, 0);
			this._target.IconTextEditProperties.Image = null;
			this._target.IconTextEditProperties.ImageHorizontalAlignment = Garvanex.Controls.Editors.CustomIconTextEdit.ImageHorizontalAlignment.Left;
			this._target.IconTextEditProperties.ReadOnly = true;
			this._target.IsButtonVisible = true;
			this._target.Name = "_target";
			manager1.ApplyResources(this._localPath, "_localPath");
			this._localPath.EditMaximumSize = new System.Drawing.Size(380, 0);
			this._localPath.Name = "_localPath";
			manager1.ApplyResources(this._title, "_title");
			this._title.EditMaximumSize = new System.Drawing.Size(380, 0);
			this._title.Name = "_title";
			manager1.ApplyResources(this._actionType, "_actionType");
			this._actionType.EditMaximumSize = new System.Drawing.Size(380, 0);
			this._actionType.IconTextEditButtonMaximumSize = new System.Drawing.Size(0, 0);
			this._actionType.IconTextEditProperties.Image = null;
			this._actionType.IconTextEditProperties.ImageHorizontalAlignment = Garvanex.Controls.Editors.CustomIconTextEdit.ImageHorizontalAlignment.Left;
			this._actionType.IconTextEditProperties.ReadOnly = true;
			this._actionType.IsButtonVisible = true;
			this._actionType.Name = "_actionType";
			manager1.ApplyResources(this._ftpPanel, "_ftpPanel");
			this._ftpPanel.Controls.Add(this._ftpPath, 0, 0);
			this._ftpPanel.Controls.Add(this._username, 0, 3);
			this._ftpPanel.Controls.Add(this._password, 0, 4);
			this._ftpPanel.Controls.Add(this._port, 0, 2);
			this._ftpPanel.Controls.Add(this._host, 0, 1);
			this._ftpPanel.LineColor = System.Drawing.Color.Empty;
			this._ftpPanel.LineWidth = 0f;
			this._ftpPanel.Name = "_ftpPanel";
			manager1.ApplyResources(this._ftpPath, "_ftpPath");
			this._ftpPath.EditMaximumSize = new System.Drawing.Size(380, 0);
			this._ftpPath.Name = "_ftpPath";
			manager1.ApplyResources(this._username, "_username");
			this._username.EditMaximumSize = new System.Drawing.Size(380, 0);
			this._username.Name = "_username";
			manager1.ApplyResources(this._password, "_password");
			this._password.CheckEditProperties.Caption = manager1.GetString("_password.CheckEditProperties.Caption");
			this._password.EditMaximumSize = new System.Drawing.Size(380, 0);
			this._password.IsDescriptionVisible = true;
			this._password.IsPanelAutoDisabled = false;
			this._password.IsReenterPasswordEnabled = false;
			this._password.Name = "_password";
			manager1.ApplyResources(this._port, "_port");
			this._port.EditMaximumSize = new System.Drawing.Size(380, 0);
			this._port.Name = "_port";
			manager1.ApplyResources(this._host, "_host");
			this._host.EditMaximumSize = new System.Drawing.Size(380, 0);
			this._host.Name = "_host";
			manager1.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.Table);
			this.Name = "ExportSnapshotActionDetailView";
			this.Table.ResumeLayout(false);
			this.Table.PerformLayout();
			this._vcaObjectsOverlay.CheckEditProperties.EndInit();
			this._externalDataOverlay.CheckEditProperties.EndInit();
			this._subtitlesTable.ResumeLayout(false);
			this._subtitlesTable.PerformLayout();
			this._subtitlesText.TextEditProperties.EndInit();
			this._subtitlesFontWrapper.Panel.ResumeLayout(false);
			this._subtitlesFontWrapper.ResumeLayout(false);
			this._subtitlesFontWrapper.PerformLayout();
			this._backColorWrapper.Panel.ResumeLayout(false);
			this._backColorWrapper.ResumeLayout(false);
			this._backColorWrapper.PerformLayout();
			this._backColor.Properties.EndInit();
			this._foreColorWrapper.Panel.ResumeLayout(false);
			this._foreColorWrapper.ResumeLayout(false);
			this._foreColorWrapper.PerformLayout();
			this._foreColor.Properties.EndInit();
			this._shadowColorWrapper.Panel.ResumeLayout(false);
			this._shadowColorWrapper.ResumeLayout(false);
			this._shadowColorWrapper.PerformLayout();
			this._shadowColor.Properties.EndInit();
			this._enableSubtitles.CheckEditProperties.EndInit();
			this._exportFtp.CheckEditProperties.EndInit();
			this._exportLocal.CheckEditProperties.EndInit();
			this._target.IconTextEditProperties.EndInit();
			this._localPath.TextEditProperties.EndInit();
			this._title.TextEditProperties.EndInit();
			this._actionType.IconTextEditProperties.EndInit();
			this._ftpPanel.ResumeLayout(false);
			this._ftpPanel.PerformLayout();
			this._ftpPath.TextEditProperties.EndInit();
			this._username.TextEditProperties.EndInit();
			this._password.CheckEditProperties.EndInit();
			this._password.TextEdit1Properties.EndInit();
			this._password.TextEdit2Properties.EndInit();
			this._port.TextEditProperties.EndInit();
			this._host.TextEditProperties.EndInit();
			base.ResumeLayout(false);
			base.PerformLayout();
		}

		private void OnViewModelBinding(object sender, EventArgs e)
		{
			// The cast throws if the view model is of another type. The action-type binding and
			// command also require ParentViewModel to be an ActionViewModel.
			ExportSnapshotActionDetailViewModel vm = (ExportSnapshotActionDetailViewModel)this.ViewModel;
			base.ControlBindings.AddBinding(this._actionType.CscIconTextEditButton.IconTextEdit, x => x.EditValue, (ActionViewModel)vm.ParentViewModel, x => x.ActionType, x => Conversion.FormatWith(x, Globals.Formatters.EnumDisplayNameFormatter, null), null);
			base.ControlBindings.AddCommandBinding(this._actionType.CscIconTextEditButton.SimpleButton, ((ActionViewModel)vm.ParentViewModel).SelectActionTypeCommand, BindingOptions.DisableOnEmptyViewModel, null);
			base.ControlBindings.AddBinding(this._title.TextEdit, x => x.Text, vm, x => x.Title, null, null);
			base.ControlBindings.BindResourceId(this._target.CscIconTextEditButton.IconTextEdit, vm, x => x.TargetId);
			base.ControlBindings.AddCommandBinding(this._target.CscIconTextEditButton.SimpleButton, vm.ChangeTargetCommand, BindingOptions.DisableOnEmptyViewModel, null);
			// Two-way in both directions on property change; a value pushed from the view model
			// raises the group's PropertyChanged and so sets panel visibility.
			base.ControlBindings.AddNotifyPropertyChangedBinding(this._radioEditGroup, groupControl => groupControl.Value, vm, x => x.ExportSnapshotType, null, null, ControlUpdateMode.OnPropertyChanged, ControlUpdateMode.OnPropertyChanged);
			// The list is set before the EditValue binding below, so the bound value can match an
			// entry.
			this._streamType.LookUpEdit.Properties.DataSource = vm.StreamTypes;
			base.ControlBindings.AddBinding(this._localPath.TextEdit, x => x.EditValue, vm, x => x.LocalPath, null, null);
			base.ControlBindings.AddBinding(this._ftpPath.TextEdit, x => x.EditValue, vm, x => x.FtpPath, null, null);
			base.ControlBindings.AddBinding(this._host.TextEdit, x => x.EditValue, vm, x => x.Host, null, null);
			base.ControlBindings.AddBinding(this._port.TextEdit, x => x.EditValue, vm, x => x.Port, null, null);
			base.ControlBindings.AddBinding(this._username.TextEdit, x => x.EditValue, vm, x => x.Username, null, null);
			base.ControlBindings.AddBinding(this._streamType.LookUpEdit, x => x.EditValue, vm, x => x.StreamType, null, null);
			base.ControlBindings.AddBinding(this._password.CheckEdit, x => x.EditValue, vm, x => x.IsSetPassword, null, null);
			base.ControlBindings.AddBinding(this._password.TextEdit, x => x.EditValue, vm, x => x.Password, null, null);
			// The set-password check edit is read-only for a new action and is updated whenever
			// IsNew changes.
			base.ControlBindings.AddActionBinding(this._password.CheckEdit, vm, x => x.IsNew, (edit, viewModel) => edit.Properties.ReadOnly = viewModel.IsNew);
			base.ControlBindings.AddActionBinding(this._password, vm, x => x.IsSetPassword, delegate (CscCheckedPasswordBox2 box, ExportSnapshotActionDetailViewModel model)
			{
				// Picks one of three texts: the set-password text when IsSetPassword is true,
				// otherwise the not-set text for a new action or the not-changed text for an
				// existing one.
				box.DescriptionLabel.Text = model.IsSetPassword ? Resources.MailServerDetailView_DescriptionLabel_IsSetPassword : (vm.IsNew ? Resources.Passwordbox_Description_PasswordNotSet : Resources.Passwordbox_Description_PasswordNotChanged);
			});
			// Evaluated once at binding time, so a later change of IsNew does not update the
			// caption.
			this._password.Caption = vm.IsNew ? Resources.Passwordbox_Caption_Set : Resources.Passwordbox_Caption_New;
			base.ControlBindings.AddBinding(this._enableSubtitles.CheckEdit, x => x.EditValue, vm, x => x.IsSubtitlesEnabled, null, null);
			base.ControlBindings.AddBinding(this._subtitlesText.TextEdit, x => x.EditValue, vm, x => x.SubtitlesText, null, null);
			base.ControlBindings.AddBinding(this._subtitlesPosition.LookUpEdit, x => x.EditValue, vm, x => x.SubtitlesPosition, null, null);
			base.ControlBindings.AddBinding(this._foreColor, x => x.EditValue, vm, x => x.SubtitlesForegroundColor, null, null);
			base.ControlBindings.AddBinding(this._backColor, x => x.EditValue, vm, x => x.SubtitlesBackgroundColor, null, null);
			base.ControlBindings.AddBinding(this._shadowColor, x => x.EditValue, vm, x => x.SubtitlesShadowColor, null, null);
			base.ControlBindings.AddNotifyPropertyChangedBinding(this._fontProperty, x => x.Value, vm, x => x.SubtitlesFont, null, null, ControlUpdateMode.OnPropertyChanged, ControlUpdateMode.OnPropertyChanged);
			// Shows "Default" when no font is chosen, otherwise name and point size, e.g. a
			// 10-point Arial gives "Arial, 10".
			base.ControlBindings.AddOneWayNotifyPropertyChangedBinding(this._fontButton, x => x.Text, this._fontProperty, x => x.Value, f => (f == null) ? "Default" : $"{f.Name}, {f.SizeInPoints}");
			base.ControlBindings.AddBinding(this._externalDataOverlay.CheckEdit, x => x.EditValue, vm, x => x.IsExternalDataOverlayEnabled, null, null);
			base.ControlBindings.AddBinding(this._vcaObjectsOverlay.CheckEdit, x => x.EditValue, vm, x => x.IsVcaObjectsOverlayEnabled, null, null);
			// Fills FieldNames with the on-screen captions of four fields, keyed by view model
			// property name, before the error manager is registered with the view model as its
			// data source.
			vm.FieldNames["Host"] = this._host.Caption;
			vm.FieldNames["Port"] = this._port.Caption;
			vm.FieldNames["LocalPath"] = this._localPath.Caption;
			vm.FieldNames["SubtitlesText"] = this._subtitlesText.Caption;
			base.ControlBindings.Register(new DxPropertyErrorManager(this) { DataSource = vm });
		}
	}
}
