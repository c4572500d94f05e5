/*
 * A dialog view shown while reconnecting to a server, with a header, a marquee progress bar
 * between two labels, and a footer holding a single cancel button. The constructor builds the
 * controls and names ReconnectingViewModel as the view model type. Binding links the cancel button
 * to the model's CancelCommand, and unbinding clears all bindings again.
 */
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Forms;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Layouts;
using Garvanex.Controls.UserControls;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.Common
{
  /// <summary>
  /// View to show on reconnecting with a server. Contains a button to abort the connection.
  /// </summary>
  [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
  public class ReconnectingView : CscXtraView, IDialogView
  {
    private IContainer components;
    private CscSimpleButton _cancel;
    private CscViewHeaderControl _header;
    private CscViewFooterControl _footer;
    private CscFlowLayoutPanel cscFlowLayoutPanel1;
    private CscTableLayoutPanel _table;
    private CscMarqueeProgressbar _marqueProgress;
    private CscLabel _info;
    private CscLabel _help;

    /// <summary>
    /// Constructor
    /// </summary>
    public ReconnectingView()
    {
      InitializeComponent();
      ViewModelType = typeof (ReconnectingViewModel);
    }

    private ReconnectingViewModel ReconnectingViewModel
    {
      // The cast throws if ViewModel is not a ReconnectingViewModel; BindViewModel relies on it to
      // reach CancelCommand.
      get { return (ReconnectingViewModel) ViewModel; }
    }

    #region IDialogView Members

    /// <summary>
    /// The dialog's View Model
    /// </summary>
    public IDialogViewModel DialogViewModel
    {
      // ReconnectingViewModel derives from DialogViewModel, so this cast holds for the view model
      // type set in the constructor.
      get { return (DialogViewModel) ViewModel; }
    }

    /// <summary>
    /// No AcceptButton is appointed.
    /// </summary>
    public IButtonControl AcceptButton
    {
      get { return null; }
    }

    /// <summary>
    /// The CancelButton of the dialog.
    /// </summary>
    public IButtonControl CancelButton
    {
      get { return _cancel; }
    }

    #endregion

    #region protected members

    /// <summary>
    /// Binds the View and the ViewModel (using the Bindings library).
    /// </summary>
    protected override void BindViewModel()
    {
      base.ControlBindings.
        AddCommandBinding(_cancel, ReconnectingViewModel.CancelCommand);
    }

    /// <summary>
    /// Unbinds the ViewModel from the View (using the Bindings library).
    /// </summary>
    protected override void UnbindViewModel()
    {
      // Clear removes every binding, including the cancel command binding added in BindViewModel.
      base.ControlBindings.Clear();
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">True if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
      // components is only disposed when called from Dispose rather than a finalizer, and only if
      // it was created.
      if (disposing && (components != null))
        {
          components.Dispose();
        }
      base.Dispose(disposing);
    }

    #endregion

    #region Windows Form Designer generated code

    /// <summary>
    /// Controls go into column 1 of the table: info text in row 1, the progress bar in row 2, help
    /// text in row 3; layout stays suspended while they are built and resumes at the end.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReconnectingView));
      this._footer = new Garvanex.Controls.UserControls.CscViewFooterControl();
      this.cscFlowLayoutPanel1 = new Garvanex.Controls.Layouts.CscFlowLayoutPanel();
      this._cancel = new Garvanex.Controls.Controls.CscSimpleButton();
      this._header = new Garvanex.Controls.UserControls.CscViewHeaderControl();
      this._table = new Garvanex.Controls.Layouts.CscTableLayoutPanel();
      this._marqueProgress = new Garvanex.Controls.Controls.CscMarqueeProgressbar();
      this._info = new Garvanex.Controls.Controls.CscLabel();
      this._help = new Garvanex.Controls.Controls.CscLabel();
      this._footer.Panel.SuspendLayout();
      this._footer.SuspendLayout();
      this.cscFlowLayoutPanel1.SuspendLayout();
      this._table.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this._marqueProgress.Properties)).BeginInit();
      this.SuspendLayout();
      // 
      // _footer
      // 
      resources.ApplyResources(this._footer, "_footer");
      this._footer.Name = "_footer";
      // 
      // _footer.Panel
      // 
      resources.ApplyResources(this._footer.Panel, "_footer.Panel");
      this._footer.Panel.BackColor = System.Drawing.Color.WhiteSmoke;
      this._footer.Panel.Controls.Add(this.cscFlowLayoutPanel1);
      this._footer.Panel.Name = "Panel";
      // 
      // cscFlowLayoutPanel1
      // 
      resources.ApplyResources(this.cscFlowLayoutPanel1, "cscFlowLayoutPanel1");
      this.cscFlowLayoutPanel1.Controls.Add(this._cancel);
      this.cscFlowLayoutPanel1.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.FlowLayoutPanel_FootPanelButtons;
      this.cscFlowLayoutPanel1.Name = "cscFlowLayoutPanel1";
      // 
      // _cancel
      // 
      resources.ApplyResources(this._cancel, "_cancel");
      this._cancel.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Button_Footer;
      this._cancel.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.XtraButton_FooterPanel;
      this._cancel.Name = "_cancel";
      // 
      // _header
      // 
      resources.ApplyResources(this._header, "_header");
      // 
      // _header.ControlPanel
      // 
      resources.ApplyResources(this._header.ControlPanel, "_header.Panel");
      this._header.ControlPanel.Name = "Panel";
      this._header.HeaderMode = Garvanex.Controls.UserControls.CscViewHeaderControl.ViewHeaderControlMode.Font_Bold;
      this._header.IsFormHeader = true;
      this._header.Name = "_header";
      // 
      // _table
      // 
      resources.ApplyResources(this._table, "_table");
      this._table.Controls.Add(this._marqueProgress, 1, 2);
      this._table.Controls.Add(this._info, 1, 1);
      this._table.Controls.Add(this._help, 1, 3);
      this._table.Name = "_table";
      // 
      // _marqueProgress
      // 
      this._marqueProgress.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.MarqueeProgressbar_Default;
      this._marqueProgress.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.MarqueeProgressbar_Default;
      resources.ApplyResources(this._marqueProgress, "_marqueProgress");
      this._marqueProgress.Name = "_marqueProgress";
      this._marqueProgress.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("_marqueProgress.Properties.Appearance.Font")));
      this._marqueProgress.Properties.ShowTitle = true;
      // 
      // _info
      // 
      resources.ApplyResources(this._info, "_info");
      this._info.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Label_Medium;
      this._info.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.MarqueeProgressbar_Default;
      this._info.Name = "_info";
      // 
      // _help
      // 
      resources.ApplyResources(this._help, "_help");
      this._help.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Label_Medium;
      this._help.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.XtraLabel_Default;
      this._help.Name = "_help";
      // 
      // ReconnectingView
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this._table);
      this.Controls.Add(this._footer);
      this.Controls.Add(this._header);
      this.Name = "ReconnectingView";
      this._footer.Panel.ResumeLayout(false);
      this._footer.Panel.PerformLayout();
      this._footer.ResumeLayout(false);
      this._footer.PerformLayout();
      this.cscFlowLayoutPanel1.ResumeLayout(false);
      this.cscFlowLayoutPanel1.PerformLayout();
      this._table.ResumeLayout(false);
      this._table.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this._marqueProgress.Properties)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();
    }
    #endregion
  }
}
