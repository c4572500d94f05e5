/*
 * A WinForms view for editing a generic control panel item. It shows the item type as a read-only
 * HTML label and the item id in a read-only text box, with editable title and icon fields and
 * apply and cancel buttons. When a GenericEditorViewModel is attached, the binding event links
 * each control to a view model property or command. The unbinding event clears all of those links,
 * so the next binding starts from an empty set.
 */
using System;
using System.Linq.Expressions;
using System.Windows.Forms;
using Garvanex.Controls;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Helpers;
using Garvanex.Controls.UserControls;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Csc.Infrastructure.Utililities;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.DetailViews.ControlPanel.Items;
using Garvanex.Shell.Views.DetailViews.Map.Editors;
using ItemType = ControlPanels.Managed.ItemType;

namespace Garvanex.Shell.Views.DetailViews.ControlPanel.Items.Editors
{
	public partial class GenericEditorView : CscXtraView
	{
		#region Constructors

		public GenericEditorView()
		{
			InitializeComponent();
            // The type label allows HTML strings, so image tags in its formatted text resolve
            // against this shared image collection.
            _type.HtmlImages = UiGlobals.ImageStore16.ImageCollection;

            // The designer left the table with zero line width and no color; here thin grid lines
            // in a lightened disabled-text color are switched on to separate the cells.
            _table.LineWidth = 0.2f;
            _table.LineColor = ColorTools.ChangeColorBrightness(UiGlobals.DisabledTextColor, 0.9f);
            _table.DrawLines = true;


            ViewModelBinding += OnViewModelBinding;
			ViewModelUnbinding += OnViewModelUnbinding;
		}

		#endregion

		#region Event Handling

		private void OnViewModelBinding(object sender, EventArgs e)
		{
			// The cast throws InvalidCastException if the attached view model is of any other
			// type.
			var viewModel = (GenericEditorViewModel) ViewModel;

            ControlBindings.Register(new DxPropertyErrorManager(this) { DataSource = viewModel });

			// One-way only: the ItemType enum is shown as its display name and the label never
			// writes back.
			ControlBindings.AddOneWayBinding<CscLabel, string, GenericEditorViewModel, ItemType>(
				_type,
				x => x.Text,
				viewModel,
				x => x.ItemType,
				x => x.FormatWith(Shell.Globals.Formatters.EnumDisplayNameFormatter));

			// The designer makes this editor read-only, so it only displays the item id.
			ControlBindings.AddBinding<CscTextEdit, object, GenericEditorViewModel, string>(
				_item,
				x => x.EditValue,
				viewModel,
				x => x.ItemId);

            ControlBindings.AddBinding<CscTextEdit, object, GenericEditorViewModel, string>(
                _title,
                x => x.EditValue,
                viewModel,
                x => x.Title);

            ControlBindings.AddBinding<DynamicIconEditor, object, GenericEditorViewModel, string>(
				_icon,
				x => x.EditValue,
				viewModel,
				x => x.IconId);

			// The apply button caption is picked from IsNew, with one resource text for a new item
			// and another for an existing one.
			ControlBindings.AddActionBinding<CscSimpleButton, GenericEditorViewModel, bool>(
				_apply,
				viewModel,
				x => x.IsNew,
				(c, f) =>
					{
						c.Text = f.IsNew ? Resources.DirectoryEditorView_AddButtonText_IsNew : Resources.DirectoryEditorView_AddButtonText_IsNotNew;
					});

			// Apply runs the view model's apply command, whose can-execute check returns
			// IsChanged.
			ControlBindings.AddCommandBinding(_apply, viewModel.ApplyCommand);

			ControlBindings.AddCommandBinding(_cancel, viewModel.CancelCommand);
			
			// On the line after this, Title validation messages are given the caption label's text
			// as their field name.
			ControlBindings.Register(new DxPropertyErrorManager(this) { DataSource = ViewModel });

			((ValidatableViewModel) viewModel).FieldNames["Title"] = _titleCaption.Text;
		}

		private void OnViewModelUnbinding(object sender, EventArgs e)
		{
			// Removes every binding and registration added in OnViewModelBinding.
			ControlBindings.Clear();
		}

		#endregion

		#region Overrides of XtraView

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion
	}
}
