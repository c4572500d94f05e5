/*
 * Shows a step-by-step wizard dialog whose content comes from a WizardViewModel, the type named in
 * the constructor. BindViewModel links the labels and buttons one way to that model's text and
 * commands, then rebuilds the step list with one item per step. UnbindViewModel drops every
 * binding made there. InitializeView sizes the view so the step list can show without scrolling,
 * within the maximum size it is given.
 */
using Garvanex.Controls;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Layouts;
using Garvanex.Controls.UserControls;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Csc.Infrastructure.Utililities.Controls;
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Garvanex.Shell.Views.Wizards.InitialSetup
{
	public class WizardView : CscXtraView, IDialogView, IInitializeView
	{
		public WizardView()
		{
			InitializeComponent();

			// Runs after InitializeComponent, so it overrides the Transparent back color set for
			// this table in the designer code.
			_bottomTableLayout.BackColor = UiGlobals.FooterBackColor;

			ViewModelType = typeof(WizardViewModel);
		}

		#region View models

		public WizardViewModel WizardViewModel => (WizardViewModel)ViewModel;

		IDialogViewModel IDialogView.DialogViewModel => (IDialogViewModel)ViewModel;

		/// <summary>
		/// Both buttons return null, so the view names no accept or cancel button.
		/// </summary>
		public IButtonControl AcceptButton => null;

		public IButtonControl CancelButton => null;

		#endregion

		void IInitializeView.InitializeView(Size proposedSize, Size maximumSize)
		{
			// Swaps the scroll area's current height for the full height of the step table. For
			// example, proposed 500, scroll area 200 and table 350 give 650, which a maximum of
			// 600 cuts to 600. The result depends on the rows _itemsTable holds when this runs.
			var maxHeight = Math.Min(maximumSize.Height, proposedSize.Height - _stepsScrollable.Height + _itemsTable.Height);

			_initialSize = new Size(_table.GetPreferredSize(Size.Empty).Width, maxHeight);
			Size = _initialSize;
		}

		Size IInitializeView.InitialSize
		{
			get { return _initialSize; }
		}

		private Size _initialSize;

		protected override void BindViewModel()
		{
			#region Labels
			ControlBindings.AddOneWayBinding(_header, x => x.Text, WizardViewModel, x => x.Header);
			ControlBindings.AddOneWayBinding(_caption, x => x.Text, WizardViewModel, x => x.Caption);
			ControlBindings.AddOneWayBinding(_description, x => x.Text, WizardViewModel, x => x.Description);
			ControlBindings.AddOneWayBinding(_stepsDescription, x => x.Text, WizardViewModel, x => x.StepsDescription);
			ControlBindings.AddOneWayBinding(_currentStepCaption, x => x.Text, WizardViewModel, x => x.CurrentStepActionDescription);
			#endregion

			ControlBindings.AddOneWayBinding(_nextStep, x => x.Text, WizardViewModel, x => x.CurrentStepCommandText);
			ControlBindings.AddOneWayBinding(_exitButton, x => x.Text, WizardViewModel, x => x.ExitCommandText);

			ControlBindings.AddCommandBinding(_nextStep, WizardViewModel.ExecuteNextStepCommand, BindingOptions.Enabled, null);
			// Only the skip button follows the command's visibility as well as its enabled state,
			// so it can disappear.
			ControlBindings.AddCommandBinding(_skipStep, WizardViewModel.SkipNextStepCommand, BindingOptions.Enabled | BindingOptions.Visible, null);
			ControlBindings.AddCommandBinding(_exitButton, WizardViewModel.ExitCommand, BindingOptions.Enabled, null);
			ControlBindings.AddCommandBinding(_launchClientButton, WizardViewModel.LaunchClientCommand, BindingOptions.Enabled, null);

			using (_itemsTable.NoLayout(true))
			{
				// Removes the three designer placeholder items and any rows from an earlier bind,
				// so binding again does not duplicate steps.
				_itemsTable.Controls.Clear();
				_itemsTable.RowStyles.Clear();
				_itemsTable.AutoSize = true;

				foreach (var step in WizardViewModel.Steps)
				{
					_itemsTable.RowStyles.Add(new RowStyle(SizeType.AutoSize));
					var item = new CscWizardItem
					{
						Image = step.Image,
						Step = step.Caption,
						Dock = DockStyle.Top,
						AutoSizeMode = AutoSizeMode.GrowAndShrink,
						AutoSize = true,
						Margin = new Padding(4),
						DoneBackColor = System.Drawing.Color.FromArgb(137, 207, 154),
						UndoneBackColor = System.Drawing.Color.WhiteSmoke
					};
					// Image and caption are copied once, but description and done state stay bound
					// to the step and follow its changes.
					ControlBindings.AddOneWayBinding(item, x => x.Description, step, x => x.Description);
					ControlBindings.AddOneWayBinding(item, x => x.IsDone, step, x => x.IsCompleted);

					// Puts the item in the row just added. For the third step, RowStyles.Count is
					// 3, so the item goes in row 2.
					_itemsTable.Controls.Add(item, 0, _itemsTable.RowStyles.Count - 1);
				}

				// Trims the outer top and bottom margins. With a single step, the same item gets
				// both settings and ends as (4, 4, 4, 0). With no steps, both lookups are null and
				// nothing changes.
				var first = _itemsTable.Controls.OfType<Control>().FirstOrDefault();
				if (first != null)
					first.Margin = new Padding(4, 0, 4, 4);
				var last = _itemsTable.Controls.OfType<Control>().LastOrDefault();
				if (last != null)
					last.Margin = new Padding(4, 4, 4, 0);
			}
		}

		protected override void UnbindViewModel()
		{
			// Also removes the per-step item bindings, because they were added to the same
			// ControlBindings.
			ControlBindings.Clear();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WizardView));
			garvanexViewFooterControl1 = new CscViewFooterControl();
			_bottomTableLayout = new CscTableLayoutPanel();
			RightCommandPanel = new CscFlowLayoutPanel();
			_launchClientButton = new CscSimpleButton();
			_exitButton = new CscSimpleButton();
			_header = new CscViewHeaderControl();
			_table = new CscTableLayoutPanel();
			_stepsDescription = new CscLabel();
			_caption = new CscLabel();
			_description = new CscLabel();
			_currentStepCaption = new CscLabel();
			_stepsScrollable = new CscScrollableControl();
			_itemsTable = new CscTableLayoutPanel();
			garvanexWizardItem3 = new CscWizardItem();
			garvanexWizardItem2 = new CscWizardItem();
			garvanexWizardItem1 = new CscWizardItem();
			_stepTable = new CscTableLayoutPanel();
			_nextStep = new CscSimpleButton();
			_skipStep = new CscSimpleButton();
			_panel = new CscPanel();
			garvanexViewFooterControl1.Panel.SuspendLayout();
			garvanexViewFooterControl1.SuspendLayout();
			_bottomTableLayout.SuspendLayout();
			RightCommandPanel.SuspendLayout();
			_table.SuspendLayout();
			_stepsScrollable.SuspendLayout();
			_itemsTable.SuspendLayout();
			_stepTable.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)_panel).BeginInit();
			_panel.SuspendLayout();
			SuspendLayout();
			// 
			// garvanexViewFooterControl1
			// 
			resources.ApplyResources(garvanexViewFooterControl1, "garvanexViewFooterControl1");
			garvanexViewFooterControl1.Name = "garvanexViewFooterControl1";
			// 
			// garvanexViewFooterControl1.Panel
			// 
			resources.ApplyResources(garvanexViewFooterControl1.Panel, "garvanexViewFooterControl1.Panel");
			garvanexViewFooterControl1.Panel.BackColor = System.Drawing.Color.WhiteSmoke;
			garvanexViewFooterControl1.Panel.Controls.Add(_bottomTableLayout);
			garvanexViewFooterControl1.Panel.Name = "Panel";
			// 
			// _bottomTableLayout
			// 
			resources.ApplyResources(_bottomTableLayout, "_bottomTableLayout");
			_bottomTableLayout.BackColor = System.Drawing.Color.Transparent;
			_bottomTableLayout.Controls.Add(RightCommandPanel, 1, 0);
			_bottomTableLayout.Name = "_bottomTableLayout";
			// 
			// RightCommandPanel
			// 
			resources.ApplyResources(RightCommandPanel, "RightCommandPanel");
			RightCommandPanel.Controls.Add(_launchClientButton);
			RightCommandPanel.Controls.Add(_exitButton);
			RightCommandPanel.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Panel;
			RightCommandPanel.Name = "RightCommandPanel";
			// 
			// _launchClientButton
			// 
			resources.ApplyResources(_launchClientButton, "_launchClientButton");
			_launchClientButton.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Button;
			_launchClientButton.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Button;
			_launchClientButton.Name = "_launchClientButton";
			_launchClientButton.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
			// 
			// _exitButton
			// 
			resources.ApplyResources(_exitButton, "_exitButton");
			_exitButton.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Button;
			_exitButton.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Button;
			_exitButton.Name = "_exitButton";
			_exitButton.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
			// 
			// _header
			// 
			resources.ApplyResources(_header, "_header");
			// 
			// _header.Panel
			// 
			resources.ApplyResources(_header.ControlPanel, "_header.Panel");
			_header.ControlPanel.Name = "Panel";
			_header.HeaderMode = Garvanex.Controls.UserControls.CscViewHeaderControl.ViewHeaderControlMode.ForForm;
			_header.IsFormHeader = true;
			_header.Name = "_header";
			_header.TabStop = false;
			// 
			// _table
			// 
			resources.ApplyResources(_table, "_table");
			_table.BackColor = System.Drawing.Color.Transparent;
			_table.Controls.Add(_stepsDescription, 2, 3);
			_table.Controls.Add(_caption, 2, 1);
			_table.Controls.Add(_description, 2, 2);
			_table.Controls.Add(_currentStepCaption, 2, 6);
			_table.Controls.Add(_stepsScrollable, 2, 4);
			_table.Controls.Add(_stepTable, 2, 7);
			_table.Name = "_table";
			// 
			// _stepsDescription
			// 
			_stepsDescription.AutoEllipsis = true;
			resources.ApplyResources(_stepsDescription, "_stepsDescription");
			_stepsDescription.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Label01;
			_stepsDescription.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Label;
			_stepsDescription.Name = "_stepsDescription";
			// 
			// _caption
			// 
			_caption.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Label04;
			_caption.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.LabelValue;
			_caption.Cursor = System.Windows.Forms.Cursors.Default;
			resources.ApplyResources(_caption, "_caption");
			_caption.Name = "_caption";
			// 
			// _description
			// 
			_description.AutoEllipsis = true;
			resources.ApplyResources(_description, "_description");
			_description.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Label01;
			_description.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Label;
			_description.Name = "_description";
			// 
			// _currentStepCaption
			// 
			_currentStepCaption.AutoEllipsis = true;
			_currentStepCaption.AllowHtmlString = true;
			resources.ApplyResources(_currentStepCaption, "_currentStepCaption");
			_currentStepCaption.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Label01;
			_currentStepCaption.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Label;
			_currentStepCaption.Name = "_currentStepCaption";
			// 
			// _stepsScrollable
			// 
			_stepsScrollable.Panel.Controls.Add(_itemsTable);
			resources.ApplyResources(_stepsScrollable, "_stepsScrollable");
			_stepsScrollable.Name = "_stepsScrollable";
			_stepsScrollable.TabStop = false;
			// 
			// _itemsTable
			// 
			resources.ApplyResources(_itemsTable, "_itemsTable");
			_itemsTable.Controls.Add(garvanexWizardItem3, 0, 2);
			_itemsTable.Controls.Add(garvanexWizardItem2, 0, 1);
			_itemsTable.Controls.Add(garvanexWizardItem1, 0, 0);
			_itemsTable.Name = "_itemsTable";
			// 
			// garvanexWizardItem3
			// 
			garvanexWizardItem3.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("garvanexWizardItem3.Appearance.BackColor")));
			garvanexWizardItem3.Appearance.Options.UseBackColor = true;
			resources.ApplyResources(garvanexWizardItem3, "garvanexWizardItem3");
			garvanexWizardItem3.DoneBackColor = System.Drawing.Color.Empty;
			garvanexWizardItem3.Image = null;
			garvanexWizardItem3.IsDone = false;
			garvanexWizardItem3.Name = "garvanexWizardItem3";
			garvanexWizardItem3.UndoneBackColor = System.Drawing.Color.Empty;
			// 
			// garvanexWizardItem2
			// 
			garvanexWizardItem2.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("garvanexWizardItem2.Appearance.BackColor")));
			garvanexWizardItem2.Appearance.Options.UseBackColor = true;
			resources.ApplyResources(garvanexWizardItem2, "garvanexWizardItem2");
			garvanexWizardItem2.DoneBackColor = System.Drawing.Color.Empty;
			garvanexWizardItem2.Image = null;
			garvanexWizardItem2.IsDone = false;
			garvanexWizardItem2.Name = "garvanexWizardItem2";
			garvanexWizardItem2.UndoneBackColor = System.Drawing.Color.Empty;
			// 
			// garvanexWizardItem1
			// 
			garvanexWizardItem1.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("garvanexWizardItem1.Appearance.BackColor")));
			garvanexWizardItem1.Appearance.Options.UseBackColor = true;
			resources.ApplyResources(garvanexWizardItem1, "garvanexWizardItem1");
			garvanexWizardItem1.DoneBackColor = System.Drawing.Color.Empty;
			garvanexWizardItem1.Image = null;
			garvanexWizardItem1.IsDone = false;
			garvanexWizardItem1.Name = "garvanexWizardItem1";
			garvanexWizardItem1.UndoneBackColor = System.Drawing.Color.Empty;
			// 
			// _stepTable
			// 
			resources.ApplyResources(_stepTable, "_stepTable");
			_stepTable.Controls.Add(_nextStep, 0, 0);
			_stepTable.Controls.Add(_skipStep, 1, 0);
			_stepTable.Name = "_stepTable";
			// 
			// _nextStep
			// 
			resources.ApplyResources(_nextStep, "_nextStep");
			_nextStep.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Button01;
			_nextStep.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Button;
			_nextStep.Name = "_nextStep";
			// 
			// _skipStep
			// 
			resources.ApplyResources(_skipStep, "_skipStep");
			_skipStep.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Button01;
			_skipStep.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Button;
			_skipStep.Name = "_skipStep";
			// 
			// _panel
			// 
			resources.ApplyResources(_panel, "_panel");
			_panel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			_panel.ContentImage = ((System.Drawing.Image)(resources.GetObject("_panel.ContentImage")));
			_panel.ContentImageAlignment = System.Drawing.ContentAlignment.TopLeft;
			_panel.ContentImageOffset = new System.Drawing.Point(20, 20);
			_panel.Controls.Add(_table);
			_panel.Name = "_panel";
			// 
			// WizardView
			// 
			resources.ApplyResources(this, "$this");
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			Controls.Add(_panel);
			Controls.Add(_header);
			Controls.Add(garvanexViewFooterControl1);
			Name = "WizardView";
			garvanexViewFooterControl1.Panel.ResumeLayout(false);
			garvanexViewFooterControl1.Panel.PerformLayout();
			garvanexViewFooterControl1.ResumeLayout(false);
			garvanexViewFooterControl1.PerformLayout();
			_bottomTableLayout.ResumeLayout(false);
			_bottomTableLayout.PerformLayout();
			RightCommandPanel.ResumeLayout(false);
			RightCommandPanel.PerformLayout();
			_table.ResumeLayout(false);
			_table.PerformLayout();
			_stepsScrollable.ResumeLayout(false);
			_stepsScrollable.PerformLayout();
			_itemsTable.ResumeLayout(false);
			_itemsTable.PerformLayout();
			_stepTable.ResumeLayout(false);
			_stepTable.PerformLayout();
			((System.ComponentModel.ISupportInitialize)_panel).EndInit();
			_panel.ResumeLayout(false);
			_panel.PerformLayout();
			ResumeLayout(false);
			PerformLayout();
		}

		#endregion

		private System.ComponentModel.IContainer components;
		private CscViewHeaderControl _header;
		private CscTableLayoutPanel _table;
		private CscLabel _stepsDescription;
		private CscLabel _caption;
		private CscLabel _description;
		private CscLabel _currentStepCaption;
		private CscScrollableControl _stepsScrollable;
		private CscTableLayoutPanel _itemsTable;
		/// <summary>
		/// These placeholders only exist at design time, since BindViewModel clears them from
		/// _itemsTable.
		/// </summary>
		private CscWizardItem garvanexWizardItem3;
		private CscWizardItem garvanexWizardItem2;
		private CscWizardItem garvanexWizardItem1;
		private CscTableLayoutPanel _stepTable;
		private CscSimpleButton _skipStep;
		private CscSimpleButton _nextStep;
		private CscPanel _panel;
		private CscViewFooterControl garvanexViewFooterControl1;
		protected internal CscTableLayoutPanel _bottomTableLayout;
		protected CscFlowLayoutPanel RightCommandPanel;
		protected CscSimpleButton _launchClientButton;
		protected CscSimpleButton _exitButton;
	}
}
