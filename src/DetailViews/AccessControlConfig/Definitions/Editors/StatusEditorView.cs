/*
 * Shows one access-control status for editing: a read-only title, a type label with an icon, a
 * show-in-monitor check box, a severity lookup, and apply and cancel buttons. The constructor
 * styles the controls once after InitializeComponent. BindViewModel then ties them to a
 * StatusEditorViewModel through ControlBindings, and UnbindViewModel clears those bindings.
 */
namespace Garvanex.Shell.Views.DetailViews.AccessControlConfig.Definitions.Editors
{
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;
	using Clt.DomainResources.AccessControls.Localization;
	using CentralServer;
	using Garvanex.Controls;
	using Garvanex.Controls.Controls;
	using Garvanex.Controls.Helpers;
	using Garvanex.Controls.Layouts;
	using Garvanex.Controls.UserControls;
	using Csc.Infrastructure.Bindings;
	using Csc.Infrastructure.Extensions;
	using Csc.Infrastructure.Tools;
	using Csc.Infrastructure.Utililities;
	using Garvanex.Shell.Data;
	using Garvanex.Shell.Helpers;
	using Garvanex.Shell.Properties;
	using DevExpress.Utils;
	using DevExpress.Utils.Win;
	using DevExpress.XtraEditors.Controls;
	using DevExpress.XtraEditors.Popup;
	using DevExpress.XtraEditors.Repository;
	using DevExpress.XtraGrid.Views.Grid;
	using DevExpress.XtraGrid.Views.Grid.ViewInfo;
	using Csc.Data;
	using static Garvanex.Shell.Helpers.CsObjectHelpers;
	using Ui = Garvanex.Controls.Helpers.Ui;

	partial class StatusEditorView
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="StatusEditorView" /> class.
		/// </summary>
		public StatusEditorView()
		{
			InitializeComponent();

			// Lets the HTML text bound to _type resolve its image tags against the shared 16-pixel
			// image collection.
			_type.HtmlImages = UiGlobals.ImageStore16.ImageCollection;

			// Draws thin lines between the table cells, in the disabled text colour with its
			// brightness changed by 0.9.
			_table.LineWidth = 0.2F;
			_table.LineColor = ColorTools.ChangeColorBrightness(UiGlobals.DisabledTextColor, 0.9f);
			_table.DrawLines = true;

			Ui.DefaultUi(_severity.GridLookUpEdit.Properties, DevExpress.XtraEditors.PopupFilterMode.Default);
			// Prepares the severity lookup to draw HTML entries with images, to match the image
			// tags built for its data source in BindViewModel.
			GridLookupHelpers.FormatForLookupEntryHtmlDraw(_severity.GridLookUpEdit.Properties);
			Ui.AllowHtmlDraw(_severity.GridLookUpEdit.Properties, UiGlobals.ImageStore16.ImageCollection);
			// When a filter changes the visible rows, the open popup is resized to fit them.
			_severity.GridLookUpEdit.Properties.View.ColumnFilterChanged += View_ColumnFilterChanged;
		}

		protected override void BindViewModel()
		{
			// The cast throws if the view is given any other view model type.
			var vm = (StatusEditorViewModel)ViewModel;

			ControlBindings.Register(new DxPropertyErrorManager(this) { DataSource = vm });

			// The type label shows the image for the resource type, followed by its name with HTML
			// tags escaped so they show as plain text.
			ControlBindings.AddOneWayBinding(
				_type,
				c => c.Text,
				vm,
				x => x.ResourceType,
				x => x.GetCsObjectInfo().ImageType.CreateImageTag()
				   .CombineImageTitle(x.GetCsObjectInfo().Name.EscapeHtmlTags()));

			ControlBindings.AddBinding(_title, x => x.EditValue, vm, x => x.DisplayName);
			ControlBindings.AddBinding(_showInMonitor, x => x.EditValue, vm, x => x.IsVisibleInMonitor);
			// Each lookup entry keeps the severity value itself. It shows a bullet tinted with the
			// parent's colour for that severity, or transparent if the parent has none.
			_severity.GridLookUpEdit.Properties.DataSource = vm.Parent.Severities.ToLookupEntryList(
				x => x,
				x => ImageType.Bullet16.CreateImageTag().Color(vm.Parent.SeverityColors.TryGetValue(x, out var color) ? color : Color.Transparent).CombineImageTitle(x.FormatWith(Globals.Formatters.EnumDisplayNameFormatter)));

			ControlBindings.AddBinding(_severity.GridLookUpEdit, x => x.EditValue, vm, x => x.Severity);
			ControlBindings.AddActionBinding(
				_apply,
				vm,
				x => x.IsNew,
				(c, f) =>
				{
					// The apply button caption follows IsNew.
					c.Text = f.IsNew ? Resources.DirectoryEditorView_AddButtonText_IsNew : Resources.DirectoryEditorView_AddButtonText_IsNotNew;
				});

			ControlBindings.AddCommandBinding(_apply, vm.ApplyCommand, Csc.Infrastructure.Bindings.Commands.BindingOptions.NotifyUserIfErrorNotDefault);
			ControlBindings.AddCommandBinding(_cancel, vm.CancelCommand, Csc.Infrastructure.Bindings.Commands.BindingOptions.NotifyUserIfErrorNotDefault);
			ControlBindings.Register(new DxPropertyErrorManager(this) { DataSource = ViewModel });

			// Stores the caption text under the DisplayName key in the view model's FieldNames
			// map.
			vm.FieldNames[nameof(vm.DisplayName)] = _titleCaption.Text;
		}

		protected override void UnbindViewModel()
		{
			ControlBindings.Clear();
		}

		private void UpdatePopupFormSize(GridView view)
		{
			Control control = (PopupGridLookUpEditForm)((IPopupControl)_severity.GridLookUpEdit).PopupWindow;
			var viewInfo = (GridViewInfo)view.GetViewInfo();
			// Sets the popup to the height the grid needs within a 500 by 500 area, then repaints
			// it.
			control.Height = viewInfo.CalcRealViewHeight(new Rectangle(0, 0, 500, 500));
			control.Refresh();
		}

		private void View_ColumnFilterChanged(object sender, EventArgs e)
		{
			// No resize is needed while the popup is closed.
			if(_severity.GridLookUpEdit.IsPopupOpen)
			{
				UpdatePopupFormSize(sender as GridView);
			}
		}
	}
}
