/*
 * Shows the installation packages picked for an upgrade as read-only rows, with an Edit button
 * bound to the view model's EditCommand. There are eight FileLocationEntry rows: recording,
 * console, monitor and hotfix, each in a 32 and a 64 variant. The constructor builds the controls,
 * declares the expected view model type and subscribes to the binding events. All one-way
 * bindings, the command binding and the error manager are created when a view model is bound, and
 * they are removed together when it is unbound.
 */
using System;
using Garvanex.Controls.Layouts;
using Garvanex.Shell.Properties;
using System.Windows.Forms;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Helpers;
using Garvanex.Controls.UserControls;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Csc.Infrastructure;
using CentralServer;

namespace Garvanex.Shell.Views.MainView.SystemUpgrade
{
    public class FileLocationsReadonlyPageView: CscXtraView
    {
        #region Fields

        private System.ComponentModel.IContainer components;
        private CscViewHeaderControl _header;

        private CscScrollableControl _scrollable;
        private CscFlowLayoutPanel cscFlowLayoutPanel1;
        private CscSimpleButton _edit;
        private CscFlowLayoutPanel _commandFlow;
        private CscLine _line;
        private CscTableLayoutPanel _table;
        /// <summary>
        /// Each row is bound to the view model property of the matching name, so _console32 reads
        /// Console32InstallationPackageData; renaming a row or a property means changing the
        /// binding lines, the FieldNames key and the InitializeComponent block together.
        /// </summary>
        private FileLocationEntry _recording32;
        private FileLocationEntry _recording64;
        private FileLocationEntry _console32;
        private FileLocationEntry _console64;
        private FileLocationEntry _monitor32;
        private FileLocationEntry _monitor64;
        private FileLocationEntry _hotFix32;
        private FileLocationEntry _hotFix64;
        #endregion

        #region Constructors

        public FileLocationsReadonlyPageView()
        {
            InitializeComponent();

            // The binding handler casts ViewModel to this type without a check, so binding any
            // other view model type fails with an InvalidCastException.
            this.ViewModelType = typeof(BaseFileLocationsPageViewModel);

            // The handlers are attached once per view instance, while the bindings they create are
            // rebuilt on every bind and dropped on every unbind.
            this.ViewModelBinding += this.FileLocationsPageView_ViewModelBinding;
            this.ViewModelUnbinding += this.FileLocationsPageView_ViewModelUnbinding;
        }

        private void FileLocationsPageView_ViewModelBinding(object sender, EventArgs e)
        {
            var viewModel = (BaseFileLocationsPageViewModel)this.ViewModel;

            // The description falls back to the no-file text when the package data is null or its
            // Path is blank or whitespace; otherwise Version and Md5 fill the format resource. For
            // example, data with Path "  " still shows the no-file text, even if Version and Md5
            // are set.
            this.ControlBindings.AddOneWayBinding(this._console32, x => x.Description, viewModel, x => x.Console32InstallationPackageData, x => x == null || string.IsNullOrWhiteSpace(x.Path) ? Resources.FileLocationsPageView_BindViewModel_No_file_selected : string.Format(Resources.FileLocationsPageView_InstallationPackageInfoFormat, x.Version, x.Md5));
            this.ControlBindings.AddOneWayBinding(this._console64, x => x.Description, viewModel, x => x.Console64InstallationPackageData, x => x == null || string.IsNullOrWhiteSpace(x.Path) ? Resources.FileLocationsPageView_BindViewModel_No_file_selected : string.Format(Resources.FileLocationsPageView_InstallationPackageInfoFormat, x.Version, x.Md5));
            this.ControlBindings.AddOneWayBinding(this._monitor32, x => x.Description, viewModel, x => x.Monitor32InstallationPackageData, x => x == null || string.IsNullOrWhiteSpace(x.Path) ? Resources.FileLocationsPageView_BindViewModel_No_file_selected : string.Format(Resources.FileLocationsPageView_InstallationPackageInfoFormat, x.Version, x.Md5));
            this.ControlBindings.AddOneWayBinding(this._monitor64, x => x.Description, viewModel, x => x.Monitor64InstallationPackageData, x => x == null || string.IsNullOrWhiteSpace(x.Path) ? Resources.FileLocationsPageView_BindViewModel_No_file_selected : string.Format(Resources.FileLocationsPageView_InstallationPackageInfoFormat, x.Version, x.Md5));
            this.ControlBindings.AddOneWayBinding(this._recording32, x => x.Description, viewModel, x => x.Recording32InstallationPackageData, x => x == null || string.IsNullOrWhiteSpace(x.Path) ? Resources.FileLocationsPageView_BindViewModel_No_file_selected : string.Format(Resources.FileLocationsPageView_InstallationPackageInfoFormat, x.Version, x.Md5));
            this.ControlBindings.AddOneWayBinding(this._recording64, x => x.Description, viewModel, x => x.Recording64InstallationPackageData, x => x == null || string.IsNullOrWhiteSpace(x.Path) ? Resources.FileLocationsPageView_BindViewModel_No_file_selected : string.Format(Resources.FileLocationsPageView_InstallationPackageInfoFormat, x.Version, x.Md5));
            this.ControlBindings.AddOneWayBinding(this._hotFix32, x => x.Description, viewModel, x => x.HotFix32InstallationPackageData, x => x == null || string.IsNullOrWhiteSpace(x.Path) ? Resources.FileLocationsPageView_BindViewModel_No_file_selected : string.Format(Resources.FileLocationsPageView_InstallationPackageInfoFormat, x.Version, x.Md5));
            this.ControlBindings.AddOneWayBinding(this._hotFix64, x => x.Description, viewModel, x => x.HotFix64InstallationPackageData, x => x == null || string.IsNullOrWhiteSpace(x.Path) ? Resources.FileLocationsPageView_BindViewModel_No_file_selected : string.Format(Resources.FileLocationsPageView_InstallationPackageInfoFormat, x.Version, x.Md5));
         
            // The editor shows the raw Path and null when the data is null; unlike the
            // description, a blank Path passes through unchanged.
            this.ControlBindings.AddOneWayBinding(this._console32.Edit, x => x.EditValue, viewModel, x => x.Console32InstallationPackageData, x => x == null ? null : x.Path);
            this.ControlBindings.AddOneWayBinding(this._console64.Edit, x => x.EditValue, viewModel, x => x.Console64InstallationPackageData, x => x == null ? null : x.Path);
            this.ControlBindings.AddOneWayBinding(this._monitor32.Edit, x => x.EditValue, viewModel, x => x.Monitor32InstallationPackageData, x => x == null ? null : x.Path);
            this.ControlBindings.AddOneWayBinding(this._monitor64.Edit, x => x.EditValue, viewModel, x => x.Monitor64InstallationPackageData, x => x == null ? null : x.Path);
            this.ControlBindings.AddOneWayBinding(this._recording32.Edit, x => x.EditValue, viewModel, x => x.Recording32InstallationPackageData, x => x == null ? null : x.Path);
            this.ControlBindings.AddOneWayBinding(this._recording64.Edit, x => x.EditValue, viewModel, x => x.Recording64InstallationPackageData, x => x == null ? null : x.Path);
            this.ControlBindings.AddOneWayBinding(this._hotFix32.Edit, x => x.EditValue, viewModel, x => x.HotFix32InstallationPackageData, x => x == null ? null : x.Path);
            this.ControlBindings.AddOneWayBinding(this._hotFix64.Edit, x => x.EditValue, viewModel, x => x.HotFix64InstallationPackageData, x => x == null ? null : x.Path);

            // A row is hidden only when its data object is null; a non-null object with an empty
            // Path stays visible and shows the no-file description from the bindings above.
            this.ControlBindings.AddOneWayBinding(this._console32, x => x.Visible, viewModel, x => x.Console32InstallationPackageData, x => x != null);
            this.ControlBindings.AddOneWayBinding(this._console64, x => x.Visible, viewModel, x => x.Console64InstallationPackageData, x => x != null);
            this.ControlBindings.AddOneWayBinding(this._monitor32, x => x.Visible, viewModel, x => x.Monitor32InstallationPackageData, x => x != null);
            this.ControlBindings.AddOneWayBinding(this._monitor64, x => x.Visible, viewModel, x => x.Monitor64InstallationPackageData, x => x != null);
            this.ControlBindings.AddOneWayBinding(this._recording32, x => x.Visible, viewModel, x => x.Recording32InstallationPackageData, x => x != null);
            this.ControlBindings.AddOneWayBinding(this._recording64, x => x.Visible, viewModel, x => x.Recording64InstallationPackageData, x => x != null);
            this.ControlBindings.AddOneWayBinding(this._hotFix32, x => x.Visible, viewModel, x => x.HotFix32InstallationPackageData, x => x != null);
            this.ControlBindings.AddOneWayBinding(this._hotFix64, x => x.Visible, viewModel, x => x.HotFix64InstallationPackageData, x => x != null);

            // The Edit button is the only command on this page and is driven entirely by
            // EditCommand with the options given, not by anything else in this view.
            this.ControlBindings.AddCommandBinding(this._edit, viewModel, x => x.EditCommand, BindingOptions.OneWayToAndInitFromSource, BindingOptions.TargetVisibility);

            // Set field names
            viewModel.FieldNames["Console32InstallationPackageData"] = this._console32.Caption;
            // Keys are property names written as strings, so they do not follow a property rename;
            // the values are the captions assigned in InitializeComponent, which has already run
            // by the time a view model is bound.
            viewModel.FieldNames["Console64InstallationPackageData"] = this._console64.Caption;
            viewModel.FieldNames["Monitor32InstallationPackageData"] = this._monitor32.Caption;
            viewModel.FieldNames["Monitor64InstallationPackageData"] = this._monitor64.Caption;
            viewModel.FieldNames["Recording32InstallationPackageData"] = this._recording32.Caption;
            viewModel.FieldNames["Recording64InstallationPackageData"] = this._recording64.Caption;
            viewModel.FieldNames["HotFix32InstallationPackageData"] = this._hotFix32.Caption;
            viewModel.FieldNames["HotFix64InstallationPackageData"] = this._hotFix64.Caption;

            // Registered in the same ControlBindings collection that the unbinding handler clears,
            // with the bound view model as its data source.
            this.ControlBindings.Register(new DxPropertyErrorManager(this)
            {
                DataSource = this.ViewModel,
            });
        }

        private void FileLocationsPageView_ViewModelUnbinding(object sender, EventArgs e)
        {
            // Clearing on unbind prevents a later bind, possibly to another view model, from
            // stacking duplicate bindings on the same controls. The FieldNames entries written
            // into the previous view model are left in place.
            this.ControlBindings.Clear();
        }

        #endregion

        #region Methods
        /// <summary>
        /// Releases the resources used by the component.
        /// </summary>
        /// <param name="disposing">If disposing equals true, the method has been called directly or indirectly by a user's
        /// code. Managed and unmanaged resources can be disposed.If disposing equals false, the method has been called by
        /// the runtime from inside the finalizer and you should not reference other objects. Only unmanaged resources can
        /// be disposed.</param>
        protected override void Dispose(bool disposing)
        {
            // Child controls such as the rows, header and buttons are disposed by base.Dispose
            // through the Controls collection; components only covers what is placed in that
            // container.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Layout is suspended on every container before its properties change and resumed in the
        /// same nesting at the end, so the view is laid out once. ApplyResources loads localized
        /// layout values keyed by each control's name, and the literal Caption and Description
        /// values set after it take precedence. The "MD5: " descriptions are only placeholders
        /// until the bindings run. Table rows are fixed by the explicit column and row arguments:
        /// recording 0–1, console 2–3, monitor 4–5, hotfix 6–7, whatever order the Add calls appear
        /// in.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FileLocationsReadonlyPageView));
            this._header = new CscViewHeaderControl();
            this.cscFlowLayoutPanel1 = new CscFlowLayoutPanel();
            this._edit = new CscSimpleButton();
            this._scrollable = new CscScrollableControl();
            this._table = new CscTableLayoutPanel();
            this._recording32 = new FileLocationEntry();
            this._recording64 = new FileLocationEntry();
            this._console32 = new FileLocationEntry();
            this._console64 = new FileLocationEntry();
            this._monitor32 = new FileLocationEntry();
            this._monitor64 = new FileLocationEntry();
            this._commandFlow = new CscFlowLayoutPanel();
            this._line = new CscLine();
            this._hotFix64 = new FileLocationEntry();
            this._hotFix32 = new FileLocationEntry();
            this._header.ControlPanel.SuspendLayout();
            this._scrollable.Panel.SuspendLayout();
            this._scrollable.SuspendLayout();
            this._table.SuspendLayout();
            this._commandFlow.SuspendLayout();
            this.SuspendLayout();
            // 
            // _header
            // 
            resources.ApplyResources(this._header, "_header");
            // 
            // _header.Panel
            // 
            resources.ApplyResources(this._header.ControlPanel, "_header.Panel");
            this._header.ControlPanel.Controls.Add(this.cscFlowLayoutPanel1);
            this._header.ControlPanel.Name = "Panel";
            this._header.DrawLine = true;
            this._header.HeaderMode = CscViewHeaderControl.ViewHeaderControlMode.Detail;
            this._header.IsFormHeader = true;
            this._header.Name = "_header";
            // 
            // cscFlowLayoutPanel1
            // 
            resources.ApplyResources(this.cscFlowLayoutPanel1, "cscFlowLayoutPanel1");
            this.cscFlowLayoutPanel1.Name = "cscFlowLayoutPanel1";
            // 
            // _edit
            // 
            resources.ApplyResources(this._edit, "_edit");
            this._edit.CscControlProperties.ControlStyle = ControlStyleKind.CommandButton;
            this._edit.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.CommandButton;
            this._edit.Name = "_edit";
            // 
            // _scrollable
            // 
            this._scrollable.BackColor = System.Drawing.Color.Transparent;
            this._scrollable.ControlDockStyle = DockStyle.Top;
            resources.ApplyResources(this._scrollable, "_scrollable");
            this._scrollable.Name = "_scrollable";
            // 
            // _scrollable.Panel
            // 
            this._scrollable.Panel.Controls.Add(this._table);
            // 
            // _table
            // 
            resources.ApplyResources(this._table, "_table");
            this._table.Controls.Add(this._hotFix32, 0, 6);
            this._table.Controls.Add(this._hotFix64, 0, 7);
            this._table.Controls.Add(this._recording32, 0, 0);
            this._table.Controls.Add(this._recording64, 0, 1);
            this._table.Controls.Add(this._console32, 0, 2);
            this._table.Controls.Add(this._console64, 0, 3);
            this._table.Controls.Add(this._monitor32, 0, 4);
            this._table.Controls.Add(this._monitor64, 0, 5);
            this._table.LineColor = System.Drawing.Color.Empty;
            this._table.LineWidth = 0F;
            this._table.Name = "_table";
            // 
            // _recording32
            // 
            resources.ApplyResources(this._recording32, "_recording32");
            this._recording32.Caption = "Recording server 32";
            this._recording32.Description = "MD5: ";
            this._recording32.Name = "_recording32";
            this._recording32.ShowButtons = false;
            // 
            // _recording64
            // 
            resources.ApplyResources(this._recording64, "_recording64");
            this._recording64.Caption = "Recording server 64";
            this._recording64.Description = "MD5: ";
            this._recording64.Name = "_recording64";
            this._recording64.ShowButtons = false;
            // 
            // _console32
            // 
            resources.ApplyResources(this._console32, "_console32");
            this._console32.Caption = "[ProductNameConsole] 32";
            this._console32.Description = "MD5: ";
            this._console32.Name = "_console32";
            this._console32.ShowButtons = false;
            // 
            // _console64
            // 
            resources.ApplyResources(this._console64, "_console64");
            this._console64.Caption = "[ProductNameConsole] 64";
            this._console64.Description = "MD5: ";
            this._console64.Name = "_console64";
            this._console64.ShowButtons = false;
            // 
            // _monitor32
            // 
            resources.ApplyResources(this._monitor32, "_monitor32");
            this._monitor32.Caption = "[ProductNameMonitor] 32";
            this._monitor32.Description = "MD5: ";
            this._monitor32.Name = "_monitor32";
            this._monitor32.ShowButtons = false;
            // 
            // _monitor64
            // 
            resources.ApplyResources(this._monitor64, "_monitor64");
            this._monitor64.Caption = "[ProductNameMonitor] 64";
            this._monitor64.Description = "MD5: ";
            this._monitor64.Name = "_monitor64";
            this._monitor64.ShowButtons = false;
            // 
            // _commandFlow
            // 
            resources.ApplyResources(this._commandFlow, "_commandFlow");
            this._commandFlow.Controls.Add(this._edit);
            this._commandFlow.CscControlProperties.ControlStyle = ControlStyleKind.CommandPanel;
            this._commandFlow.Name = "_commandFlow";
            // 
            // _line
            // 
            resources.ApplyResources(this._line, "_line");
            this._line.LineWidth = 1;
            this._line.Name = "_line";
            this._line.Orientation = Garvanex.Controls.Editors.Orientation.Horizontal;
            // 
            // _hotFix64
            // 
            resources.ApplyResources(this._hotFix64, "_hotFix64");
            this._hotFix64.Caption = "HotFix 64";
            this._hotFix64.Description = "MD5: ";
            this._hotFix64.Name = "_hotFix64";
            this._hotFix64.ShowButtons = false;
            // 
            // _hotFix32
            // 
            resources.ApplyResources(this._hotFix32, "_hotFix32");
            this._hotFix32.Caption = "HotFix 32";
            this._hotFix32.Description = "MD5: ";
            this._hotFix32.Name = "_hotFix32";
            this._hotFix32.ShowButtons = false;
            // 
            // FileLocationsReadonlyPageView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this._scrollable);
            this.Controls.Add(this._line);
            this.Controls.Add(this._commandFlow);
            this.Controls.Add(this._header);
            this.Name = "FileLocationsReadonlyPageView";
            this._header.ControlPanel.ResumeLayout(false);
            this._header.ControlPanel.PerformLayout();
            this._scrollable.Panel.ResumeLayout(false);
            this._scrollable.Panel.PerformLayout();
            this._scrollable.ResumeLayout(false);
            this._scrollable.PerformLayout();
            this._table.ResumeLayout(false);
            this._table.PerformLayout();
            this._commandFlow.ResumeLayout(false);
            this._commandFlow.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
