/*
 * Builds the system-upgrade page that lets the user pick an installation package file for each of
 * eight slots: console, monitor, recording server and hotfix, each in a 32-bit and a 64-bit form.
 * When the base view raises its binding event, every slot's FileLocationEntry is wired one-way to
 * the matching view-model property, which drives its description, path text and visibility. Its
 * select and clear buttons are bound to shared view-model commands, each carrying that slot's
 * package constant as the parameter. The unbinding event drops all of these bindings, so each bind
 * starts from an empty set.
 */
using System;
using System.Windows.Forms;

using static CentralServer.InstallationPackages;

using Garvanex.Controls.Controls;
using Garvanex.Controls.Helpers;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.MainView.SystemUpgrade
{
	/// <summary>
	/// The page holds no state of its own beyond its controls; every displayed value comes from the
	/// view model through ControlBindings.
	/// </summary>
	public class FileLocationsPageView : CscXtraView
	{
		/// <summary>
		/// Subscribes to the base view's binding lifecycle; the handlers run whenever a view model
		/// is attached or detached, possibly more than once per instance.
		/// </summary>
		public FileLocationsPageView()
		{
			// Runs first so every entry field is created before any binding handler can reference
			// it.
			InitializeComponent();

			// Declares which view-model type this view expects; the binding handler's cast relies
			// on the attached view model matching it.
			base.ViewModelType = typeof( BaseFileLocationsPageViewModel );
			// Each bind adds a full set of bindings, which is why the unbinding handler must pair
			// with it.
			base.ViewModelBinding += FileLocationsPageView_ViewModelBinding;
			base.ViewModelUnbinding += FileLocationsPageView_ViewModelUnbinding;
		}

		#region View Binding

		/// <summary>
		/// Wires all eight slots in four passes (descriptions, path texts, visibility, buttons),
		/// then records captions and registers the error helpers.
		/// </summary>
		private void FileLocationsPageView_ViewModelBinding( object sender, EventArgs e )
		{
			// The cast throws InvalidCastException if the attached view model is not a
			// BaseFileLocationsPageViewModel or a subclass of it.
			var viewModel = (BaseFileLocationsPageViewModel)ViewModel;

			//add path descriptions
			ControlBindings.AddOneWayBinding(
				_console32,
				x => x.Description,
				viewModel,
				x => x.Console32InstallationPackageData,
				x => x == null || string.IsNullOrWhiteSpace( x.Path ) ? Resources.FileLocationsPageView_BindViewModel_No_file_selected : string.Format( Resources.FileLocationsPageView_InstallationPackageInfoFormat, x.Version, x.Md5 ) );

			// Same rule for every slot: a null package or one whose Path is null, empty or
			// whitespace shows the "no file selected" text. Otherwise the info format is filled
			// with Version and Md5, so a package with Path "C:\a.msi" shows its version and hash,
			// while Path "  " shows "no file selected" even if Version is set.
			ControlBindings.AddOneWayBinding(
				_console64,
				x => x.Description,
				viewModel,
				x => x.Console64InstallationPackageData,
				x => x == null || string.IsNullOrWhiteSpace( x.Path ) ? Resources.FileLocationsPageView_BindViewModel_No_file_selected : string.Format( Resources.FileLocationsPageView_InstallationPackageInfoFormat, x.Version, x.Md5 ) );

			// Shows the monitor 32-bit package's version and hash, or the "no file selected" text
			// when the package is null or its path is blank.
			ControlBindings.AddOneWayBinding(
				_monitor32,
				x => x.Description,
				viewModel,
				x => x.Monitor32InstallationPackageData,
				x => x == null || string.IsNullOrWhiteSpace( x.Path ) ? Resources.FileLocationsPageView_BindViewModel_No_file_selected : string.Format( Resources.FileLocationsPageView_InstallationPackageInfoFormat, x.Version, x.Md5 ) );

			// Same description rule for the monitor 64-bit slot.
			ControlBindings.AddOneWayBinding(
				_monitor64,
				x => x.Description,
				viewModel,
				x => x.Monitor64InstallationPackageData,
				x => x == null || string.IsNullOrWhiteSpace( x.Path ) ? Resources.FileLocationsPageView_BindViewModel_No_file_selected : string.Format( Resources.FileLocationsPageView_InstallationPackageInfoFormat, x.Version, x.Md5 ) );

			// Same description rule for the recording server 32-bit slot.
			ControlBindings.AddOneWayBinding(
				_recording32,
				x => x.Description,
				viewModel,
				x => x.Recording32InstallationPackageData,
				x => x == null || string.IsNullOrWhiteSpace( x.Path ) ? Resources.FileLocationsPageView_BindViewModel_No_file_selected : string.Format( Resources.FileLocationsPageView_InstallationPackageInfoFormat, x.Version, x.Md5 ) );

			// Same description rule for the recording server 64-bit slot.
			ControlBindings.AddOneWayBinding(
				_recording64,
				x => x.Description,
				viewModel,
				x => x.Recording64InstallationPackageData,
				x => x == null || string.IsNullOrWhiteSpace( x.Path ) ? Resources.FileLocationsPageView_BindViewModel_No_file_selected : string.Format( Resources.FileLocationsPageView_InstallationPackageInfoFormat, x.Version, x.Md5 ) );

			// Same description rule for the hotfix 32-bit slot.
			ControlBindings.AddOneWayBinding(
				_hotFix32,
				x => x.Description,
				viewModel,
				x => x.HotFix32InstallationPackageData,
				x => x == null || string.IsNullOrWhiteSpace( x.Path ) ? Resources.FileLocationsPageView_BindViewModel_No_file_selected : string.Format( Resources.FileLocationsPageView_InstallationPackageInfoFormat, x.Version, x.Md5 ) );

			// Same description rule for the hotfix 64-bit slot.
			ControlBindings.AddOneWayBinding(
				_hotFix64,
				x => x.Description,
				viewModel,
				x => x.HotFix64InstallationPackageData,
				x => x == null || string.IsNullOrWhiteSpace( x.Path ) ? Resources.FileLocationsPageView_BindViewModel_No_file_selected : string.Format( Resources.FileLocationsPageView_InstallationPackageInfoFormat, x.Version, x.Md5 ) );

			//add text boxes

			ControlBindings.AddOneWayBinding(
				_console32.Edit,
				x => x.EditValue,
				viewModel,
				x => x.Console32InstallationPackageData,
				x => x?.Path );

			// The null-conditional yields null for a null package, so the edit box is cleared
			// rather than throwing.
			ControlBindings.AddOneWayBinding(
				_console64.Edit,
				x => x.EditValue,
				viewModel,
				x => x.Console64InstallationPackageData,
				x => x?.Path );

			// Shows the monitor 32-bit package's path in its edit box, or null when there is no
			// package.
			ControlBindings.AddOneWayBinding(
				_monitor32.Edit,
				x => x.EditValue,
				viewModel,
				x => x.Monitor32InstallationPackageData,
				x => x?.Path );

			// Shows the monitor 64-bit package's path in its edit box.
			ControlBindings.AddOneWayBinding(
				_monitor64.Edit,
				x => x.EditValue,
				viewModel,
				x => x.Monitor64InstallationPackageData,
				x => x?.Path );

			// Shows the recording server 32-bit package's path in its edit box.
			ControlBindings.AddOneWayBinding(
				_recording32.Edit,
				x => x.EditValue,
				viewModel,
				x => x.Recording32InstallationPackageData,
				x => x?.Path );

			// Shows the recording server 64-bit package's path in its edit box.
			ControlBindings.AddOneWayBinding(
				_recording64.Edit,
				x => x.EditValue,
				viewModel,
				x => x.Recording64InstallationPackageData,
				x => x?.Path );

			// Shows the hotfix 32-bit package's path in its edit box.
			ControlBindings.AddOneWayBinding(
				_hotFix32.Edit,
				x => x.EditValue,
				viewModel,
				x => x.HotFix32InstallationPackageData,
				x => x?.Path );

			// Shows the hotfix 64-bit package's path in its edit box.
			ControlBindings.AddOneWayBinding(
				_hotFix64.Edit,
				x => x.EditValue,
				viewModel,
				x => x.HotFix64InstallationPackageData,
				x => x?.Path );

			//add visibles

			ControlBindings.AddOneWayBinding(
				_console32,
				x => x.Visible,
				viewModel,
				x => x.Console32InstallationPackageData,
				x => x != null );

			// Visibility depends only on the package object existing, not on its path. A non-null
			// package with an empty path therefore stays visible, with an empty box and the "no
			// file selected" text.
			ControlBindings.AddOneWayBinding(
				_console64,
				x => x.Visible,
				viewModel,
				x => x.Console64InstallationPackageData,
				x => x != null );

			// Hides the monitor 32-bit entry whenever its package property is null.
			ControlBindings.AddOneWayBinding(
				_monitor32,
				x => x.Visible,
				viewModel,
				x => x.Monitor32InstallationPackageData,
				x => x != null );

			// Hides the monitor 64-bit entry whenever its package property is null.
			ControlBindings.AddOneWayBinding(
				_monitor64,
				x => x.Visible,
				viewModel,
				x => x.Monitor64InstallationPackageData,
				x => x != null );

			// Hides the recording server 32-bit entry whenever its package property is null.
			ControlBindings.AddOneWayBinding(
				_recording32,
				x => x.Visible,
				viewModel,
				x => x.Recording32InstallationPackageData,
				x => x != null );

			// Hides the recording server 64-bit entry whenever its package property is null.
			ControlBindings.AddOneWayBinding(
				_recording64,
				x => x.Visible,
				viewModel,
				x => x.Recording64InstallationPackageData,
				x => x != null );

			// Hides the hotfix 32-bit entry whenever its package property is null.
			ControlBindings.AddOneWayBinding(
				_hotFix32,
				x => x.Visible,
				viewModel,
				x => x.HotFix32InstallationPackageData,
				x => x != null );

			// Hides the hotfix 64-bit entry whenever its package property is null.
			ControlBindings.AddOneWayBinding(
				_hotFix64,
				x => x.Visible,
				viewModel,
				x => x.HotFix64InstallationPackageData,
				x => x != null );

			//add buttons
			ControlBindings.AddCommandBinding(
				_console32.SelectButton,
				viewModel.SelectFileCommand,
				Csc.Infrastructure.Bindings.Commands.BindingOptions.ToggleVisibility,
				CentralServer.InstallationPackages.Console );

			// All eight select buttons share one command; the trailing package constant tells it
			// which slot was clicked. The first binding qualifies Console to keep it apart from
			// System.Console, which the using System directive also brings in.
			ControlBindings.AddCommandBinding(
				_console64.SelectButton,
				viewModel.SelectFileCommand,
				Csc.Infrastructure.Bindings.Commands.BindingOptions.ToggleVisibility,
				Console64 );

			ControlBindings.AddCommandBinding(
				_monitor32.SelectButton,
				viewModel.SelectFileCommand,
				Csc.Infrastructure.Bindings.Commands.BindingOptions.ToggleVisibility,
				Monitor );

			ControlBindings.AddCommandBinding(
				_monitor64.SelectButton,
				viewModel.SelectFileCommand,
				Csc.Infrastructure.Bindings.Commands.BindingOptions.ToggleVisibility,
				Monitor64 );

			ControlBindings.AddCommandBinding(
				_recording32.SelectButton,
				viewModel.SelectFileCommand,
				Csc.Infrastructure.Bindings.Commands.BindingOptions.ToggleVisibility,
				Recording );

			ControlBindings.AddCommandBinding(
				_recording64.SelectButton,
				viewModel.SelectFileCommand,
				Csc.Infrastructure.Bindings.Commands.BindingOptions.ToggleVisibility,
				Recording64 );

			ControlBindings.AddCommandBinding(
				_hotFix32.SelectButton,
				viewModel.SelectFileCommand,
				Csc.Infrastructure.Bindings.Commands.BindingOptions.ToggleVisibility,
				HotFix );

			ControlBindings.AddCommandBinding(
				_hotFix64.SelectButton,
				viewModel.SelectFileCommand,
				Csc.Infrastructure.Bindings.Commands.BindingOptions.ToggleVisibility,
				HotFix64 );

			// Clear buttons follow the same pattern with the shared clear command and the same
			// per-slot constants, again qualifying Console to avoid System.Console.
			ControlBindings.AddCommandBinding(
				_console32.ClearButton,
				viewModel.ClearFileCommand,
				Csc.Infrastructure.Bindings.Commands.BindingOptions.ToggleVisibility,
				CentralServer.InstallationPackages.Console );

			ControlBindings.AddCommandBinding(
				_console64.ClearButton,
				viewModel.ClearFileCommand,
				Csc.Infrastructure.Bindings.Commands.BindingOptions.ToggleVisibility,
				Console64 );

			ControlBindings.AddCommandBinding(
				_monitor32.ClearButton,
				viewModel.ClearFileCommand,
				Csc.Infrastructure.Bindings.Commands.BindingOptions.ToggleVisibility,
				Monitor );

			ControlBindings.AddCommandBinding(
				_monitor64.ClearButton,
				viewModel.ClearFileCommand,
				Csc.Infrastructure.Bindings.Commands.BindingOptions.ToggleVisibility,
				Monitor64 );

			ControlBindings.AddCommandBinding(
				_recording32.ClearButton,
				viewModel.ClearFileCommand,
				Csc.Infrastructure.Bindings.Commands.BindingOptions.ToggleVisibility,
				Recording );

			ControlBindings.AddCommandBinding(
				_recording64.ClearButton,
				viewModel.ClearFileCommand,
				Csc.Infrastructure.Bindings.Commands.BindingOptions.ToggleVisibility,
				Recording64 );

			ControlBindings.AddCommandBinding(
				_hotFix32.ClearButton,
				viewModel.ClearFileCommand,
				Csc.Infrastructure.Bindings.Commands.BindingOptions.ToggleVisibility,
				HotFix );

			ControlBindings.AddCommandBinding(
				_hotFix64.ClearButton,
				viewModel.ClearFileCommand,
				Csc.Infrastructure.Bindings.Commands.BindingOptions.ToggleVisibility,
				HotFix64 );

			//add field names
			viewModel.FieldNames[nameof( viewModel.Console32InstallationPackageData )] = _console32.Caption;
			// Captions are copied as strings at bind time, keyed by property name, so a caption
			// changed later only reaches FieldNames on the next bind; rebinding assigns the same
			// keys again.
			viewModel.FieldNames[nameof( viewModel.Console64InstallationPackageData )] = _console64.Caption;
			viewModel.FieldNames[nameof( viewModel.Monitor32InstallationPackageData )] = _monitor32.Caption;
			viewModel.FieldNames[nameof( viewModel.Monitor64InstallationPackageData )] = _monitor64.Caption;
			viewModel.FieldNames[nameof( viewModel.Recording32InstallationPackageData )] = _recording32.Caption;
			viewModel.FieldNames[nameof( viewModel.Recording64InstallationPackageData )] = _recording64.Caption;
            viewModel.FieldNames[nameof(viewModel.HotFix32InstallationPackageData)] = _hotFix32.Caption;
            viewModel.FieldNames[nameof(viewModel.HotFix64InstallationPackageData)] = _hotFix64.Caption;

			//add error manager
			ControlBindings.Register( new DxPropertyErrorManager( this ) { DataSource = ViewModel } );

			//add error informer
			ControlBindings.Register( new ValidationErrorUiInformer( this ) { DataSource = ViewModel } );
		}

		/// <summary>
		/// The detach handler; it keeps no per-bind references, so clearing the whole binding set
		/// is its only cleanup.
		/// </summary>
		private void FileLocationsPageView_ViewModelUnbinding( object sender, EventArgs e )
		{
			//we have to remove all bindings or they stay forever and when we bind again
			//the double property changed events cause severe mayhem.
			ControlBindings.Clear();
		}

		#endregion

		#region Component Designer generated code

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose( bool disposing )
		{
			// components stays null unless the designer adds container-owned components, so the
			// check prevents a NullReferenceException.
			if( disposing && components != null )
			{
				// Only runs on explicit disposal, not from a finalizer, because managed objects
				// may already be gone then.
				components.Dispose();
			}
			// Always called so the base view and its child controls are released on both paths.
			base.Dispose( disposing );
		}

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FileLocationsPageView));
            this._header = new Garvanex.Controls.UserControls.CscViewHeaderControl();
            this._table = new Garvanex.Controls.Layouts.CscTableLayoutPanel();
            this._recording32 = new Garvanex.Shell.Views.MainView.SystemUpgrade.FileLocationEntry();
            this._recording64 = new Garvanex.Shell.Views.MainView.SystemUpgrade.FileLocationEntry();
            this._console32 = new Garvanex.Shell.Views.MainView.SystemUpgrade.FileLocationEntry();
            this._console64 = new Garvanex.Shell.Views.MainView.SystemUpgrade.FileLocationEntry();
            this._monitor32 = new Garvanex.Shell.Views.MainView.SystemUpgrade.FileLocationEntry();
            this._monitor64 = new Garvanex.Shell.Views.MainView.SystemUpgrade.FileLocationEntry();
            this._scrollable = new Garvanex.Controls.Controls.CscScrollableControl();
            this._hotFix64 = new Garvanex.Shell.Views.MainView.SystemUpgrade.FileLocationEntry();
            this._hotFix32 = new Garvanex.Shell.Views.MainView.SystemUpgrade.FileLocationEntry();
            this._table.SuspendLayout();
            this._scrollable.Panel.SuspendLayout();
            this._scrollable.SuspendLayout();
            this.SuspendLayout();
            // 
            // _header
            // 
            resources.ApplyResources(this._header, "_header");
            // 
            // _header.ControlPanel
            // 
            resources.ApplyResources(this._header.ControlPanel, "_header.Panel");
            this._header.ControlPanel.Name = "Panel";
            this._header.DrawLine = new bool?(true);
            this._header.HeaderMode = Garvanex.Controls.UserControls.CscViewHeaderControl.ViewHeaderControlMode.ViewHeader;
            this._header.IsFormHeader = true;
            this._header.Name = "_header";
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
            this._recording32.ShowButtons = true;
            // 
            // _recording64
            // 
            resources.ApplyResources(this._recording64, "_recording64");
            this._recording64.Caption = "Recording server 64";
            this._recording64.Description = "MD5: ";
            this._recording64.Name = "_recording64";
            this._recording64.ShowButtons = true;
            // 
            // _console32
            // 
            resources.ApplyResources(this._console32, "_console32");
            this._console32.Caption = "[ProductNameConsole] 32";
            this._console32.Description = "MD5: ";
            this._console32.Name = "_console32";
            this._console32.ShowButtons = true;
            // 
            // _console64
            // 
            resources.ApplyResources(this._console64, "_console64");
            this._console64.Caption = "[ProductNameConsole] 64";
            this._console64.Description = "MD5: ";
            this._console64.Name = "_console64";
            this._console64.ShowButtons = true;
            // 
            // _monitor32
            // 
            resources.ApplyResources(this._monitor32, "_monitor32");
            this._monitor32.Caption = "[ProductNameMonitor] 32";
            this._monitor32.Description = "MD5: ";
            this._monitor32.Name = "_monitor32";
            this._monitor32.ShowButtons = true;
            // 
            // _monitor64
            // 
            resources.ApplyResources(this._monitor64, "_monitor64");
            this._monitor64.Caption = "[ProductNameMonitor] 64";
            this._monitor64.Description = "MD5: ";
            this._monitor64.Name = "_monitor64";
            this._monitor64.ShowButtons = true;
            // 
            // _scrollable
            // 
            this._scrollable.BackColor = System.Drawing.Color.Transparent;
            this._scrollable.ControlDockStyle = System.Windows.Forms.DockStyle.Top;
            resources.ApplyResources(this._scrollable, "_scrollable");
            this._scrollable.Name = "_scrollable";
            // 
            // _scrollable.Panel
            // 
            this._scrollable.Panel.Controls.Add(this._table);
            // 
            // _hotFix64
            // 
            resources.ApplyResources(this._hotFix64, "_hotFix64");
            this._hotFix64.Caption = "HotFix 64";
            this._hotFix64.Description = "MD5: ";
            this._hotFix64.Name = "_hotFix64";
            this._hotFix64.ShowButtons = true;
            // 
            // _hotFix32
            // 
            resources.ApplyResources(this._hotFix32, "_hotFix32");
            this._hotFix32.Caption = "Hotfix 32";
            this._hotFix32.Description = "MD5: ";
            this._hotFix32.Name = "_hotFix32";
            this._hotFix32.ShowButtons = true;
            // 
            // FileLocationsPageView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._scrollable);
            this.Controls.Add(this._header);
            this.Name = "FileLocationsPageView";
            this._table.ResumeLayout(false);
            this._table.PerformLayout();
            this._scrollable.Panel.ResumeLayout(false);
            this._scrollable.Panel.PerformLayout();
            this._scrollable.ResumeLayout(false);
            this._scrollable.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

		}

		#endregion

		/// <summary>
		/// Stays null here because InitializeComponent never creates a container.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// Header control placed above the scrollable area, marked as a form header with a divider
		/// line.
		/// </summary>
		private Controls.UserControls.CscViewHeaderControl _header;
		/// <summary>
		/// Single-column table inside the scrollable panel; rows 0 to 7 run recording, console,
		/// monitor and hotfix, each 32-bit then 64-bit, which differs from the order used in the
		/// binding code.
		/// </summary>
		private Garvanex.Controls.Layouts.CscTableLayoutPanel _table;
		/// <summary>
		/// Scrolling host docked to the top whose inner Panel contains the table.
		/// </summary>
		private Controls.Controls.CscScrollableControl _scrollable;
		/// <summary>
		/// Table row 0; its caption becomes the field name for Recording32InstallationPackageData.
		/// </summary>
		private FileLocationEntry _recording32;
		/// <summary>
		/// Table row 1.
		/// </summary>
		private FileLocationEntry _recording64;
		/// <summary>
		/// Table row 2.
		/// </summary>
		private FileLocationEntry _console32;
		/// <summary>
		/// Table row 3.
		/// </summary>
		private FileLocationEntry _console64;
		/// <summary>
		/// Table row 4.
		/// </summary>
		private FileLocationEntry _monitor32;
		/// <summary>
		/// Table row 5.
		/// </summary>
		private FileLocationEntry _monitor64;
		/// <summary>
		/// Table row 6.
		/// </summary>
		private FileLocationEntry _hotFix32;
		/// <summary>
		/// Table row 7.
		/// </summary>
		private FileLocationEntry _hotFix64;
    }
}
