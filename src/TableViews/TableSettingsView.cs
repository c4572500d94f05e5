/*
 * WinForms dialog for table settings built on the multi-page dialog view. It hides the navigation
 * bar, creates its own TableSettingsDialogViewModel and places a reset button in the left command
 * panel. The button is bound to the model's ResetCommand when the model binds. All control
 * bindings are cleared when it unbinds.
 */
using Garvanex.Controls.Controls;
using Garvanex.Controls.Helpers;
using Garvanex.Controls.Helpers.StyleControllers;
using Garvanex.Controls.Layouts;
using Csc.Infrastructure.Bindings.Commands;
using Garvanex.Shell.Properties;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Garvanex.Shell.Views.TableViews {

  public class TableSettingsView : MultiPageDialogView {

    private IContainer components;
    private CscFlowLayoutPanel garvanexFlowLayoutPanel1;
    private CscSimpleButton _defaultButton;

    public TableSettingsView() {
      InitializeComponent();
      _okButton.Text = Resources.SettingsView_OkButtonText;
      _cancelButton.Text = Resources.SettingsView_CancelButtonText;
      _multiPageView.NavigatableViews.IsNavBarVisible = false;
      ViewModel = new TableSettingsDialogViewModel();
      ViewModelBinding += TableSettingsView_ViewModelBinding;
      ViewModelUnbinding += TableSettingsView_ViewModelUnbinding;
    }

    public TableSettingsDialogViewModel ViewModel {
      get => (TableSettingsDialogViewModel)base.ViewModel;
      set => base.ViewModel = value;
    }

    private void TableSettingsView_ViewModelBinding(object sender, EventArgs e) {
      ControlBindings.AddCommandBinding(_defaultButton, ViewModel.ResetCommand, BindingOptions.Default, null);
    }

    private void TableSettingsView_ViewModelUnbinding(object sender, EventArgs e) {
      ControlBindings.Clear();
    }

    /// <summary>
    /// Disposes the designer components before the base form disposes itself.
    /// </summary>
    protected override void Dispose(bool disposing) {
      if (disposing && components != null)
        components.Dispose();
      base.Dispose(disposing);
    }

    /// <summary>
    /// The reset button sits in a flow panel inside the left command panel. Its text and layout
    /// come from the form's resources.
    /// </summary>
    private void InitializeComponent() {
      var resources = new ComponentResourceManager(typeof(TableSettingsView));
      _defaultButton = new CscSimpleButton();
      garvanexFlowLayoutPanel1 = new CscFlowLayoutPanel();
      LeftCommandPanel.SuspendLayout();
      garvanexFlowLayoutPanel1.SuspendLayout();
      SuspendLayout();
      // 
      // LeftCommandPanel
      // 
      LeftCommandPanel.Controls.Add(garvanexFlowLayoutPanel1);
      resources.ApplyResources(LeftCommandPanel, "LeftCommandPanel");
      // 
      // _defaultButton
      // 
      resources.ApplyResources(_defaultButton, "_defaultButton");
      _defaultButton.CscControlProperties.ControlStyle = ControlStyleKind.SimpleButton;
      _defaultButton.CscControlProperties.UiStyleConrtollerStyle = Style.Button;
      _defaultButton.Name = "_defaultButton";
      // 
      // garvanexFlowLayoutPanel1
      // 
      resources.ApplyResources(garvanexFlowLayoutPanel1, "garvanexFlowLayoutPanel1");
      garvanexFlowLayoutPanel1.Controls.Add(_defaultButton);
      garvanexFlowLayoutPanel1.CscControlProperties.ControlStyle = ControlStyleKind.FlowLayoutPanel;
      garvanexFlowLayoutPanel1.Name = "garvanexFlowLayoutPanel1";
      // 
      // TableSettingsView
      // 
      resources.ApplyResources(this, "$this");
      AutoScaleMode = AutoScaleMode.Font;
      Name = "TableSettingsView";
      LeftCommandPanel.ResumeLayout(false);
      LeftCommandPanel.PerformLayout();
      garvanexFlowLayoutPanel1.ResumeLayout(false);
      garvanexFlowLayoutPanel1.PerformLayout();
      ResumeLayout(false);
      PerformLayout();
    }
  }

}
