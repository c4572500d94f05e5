/*
 * Shows a channel's recording profiles in a dialog: a header, a RecordingProfilesEntryGridView and
 * a footer holding a single OK button. Binding a RecordingProfilesEntryDetailDialogViewModel hands
 * its InnerModel to the grid. Unbinding detaches the grid and clears the control bindings. Key
 * presses are forwarded to the grid only when the grid reports that it can handle them.
 */
namespace Garvanex.Shell.Views.TableViews.Monitoring.Channels
{
	using System;
	using System.Windows.Forms;

	using Garvanex.Controls;
	using Garvanex.Controls.Controls;
	using Csc.Infrastructure.Bindings;

	public class RecordingProfilesEntryDetailView : CscXtraView, IDialogView
	{
		#region Constructors

		public RecordingProfilesEntryDetailView()
		{
			this.InitializeComponent();
			// The binding handler casts the bound view model directly, so binding any type other
			// than RecordingProfilesEntryDetailDialogViewModel throws.
			this.ViewModelBinding += this.ArchiveStatsEntryDetailView_ViewModelBinding;
			this.ViewModelUnbinding += this.ArchiveStatsEntryDetailView_ViewModelUnbinding;
		}

		public void PerformOnKeyDown(KeyEventArgs e)
		{
			// Keys the grid does not accept are left alone for the host to handle.
			if (_grid.CanPerformOnKeyDown(e))
			{
				_grid.PerformOnKeyDown(e);
			}
		}

		public bool CanPerformOnKeyDown(KeyEventArgs e)
		{
			if (_grid.CanPerformOnKeyDown(e))
			{
				return true;
			}

			return false;
		}

		private void ArchiveStatsEntryDetailView_ViewModelUnbinding(object sender, EventArgs e)
		{
			// The grid is detached before the bindings are cleared, so it no longer holds the old
			// inner model.
			_grid.ViewModel = null;
			this.ControlBindings.Clear();
		}

		private void ArchiveStatsEntryDetailView_ViewModelBinding(object sender, EventArgs e)
		{
			// This is a direct cast, so a view model of another type raises InvalidCastException
			// instead of being skipped.
			var viewModel = (RecordingProfilesEntryDetailDialogViewModel)this.ViewModel;
			_grid.ViewModel = viewModel.InnerModel;
		}

		#endregion

		#region Properties

		public IDialogViewModel DialogViewModel
		{
			get { return (IDialogViewModel)this.ViewModel; }
		}

		public IButtonControl AcceptButton
		{
			// There is no accept button in this dialog.
			get { return null; }
		}

		public IButtonControl CancelButton
		{
			// The OK button is the only button, and it is reported as the cancel button.
			get { return _ok; }
		}

		#endregion

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private Garvanex.Controls.UserControls.CscViewHeaderControl _header;
		private Garvanex.Controls.UserControls.CscViewFooterControl _footer;
		private Garvanex.Controls.Layouts.CscFlowLayoutPanel _buttons;
		private CscSimpleButton _ok;
		/// <summary>
		/// Displays RecordingProfilesEntryGridItem rows supplied by the inner model once binding
		/// has happened.
		/// </summary>
		private RecordingProfilesEntryGridView _grid;


		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RecordingProfilesEntryDetailView));
			this._footer = new Garvanex.Controls.UserControls.CscViewFooterControl();
			this._buttons = new Garvanex.Controls.Layouts.CscFlowLayoutPanel();
			this._ok = new Garvanex.Controls.Controls.CscSimpleButton();
			this._header = new Garvanex.Controls.UserControls.CscViewHeaderControl();
			this._grid = new Garvanex.Shell.Views.TableViews.Monitoring.Channels.RecordingProfilesEntryGridView();
			this._footer.Panel.SuspendLayout();
			this._footer.SuspendLayout();
			this._buttons.SuspendLayout();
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
			this._footer.Panel.Controls.Add(this._buttons);
			this._footer.Panel.Name = "Panel";
			// 
			// _buttons
			// 
			resources.ApplyResources(this._buttons, "_buttons");
			this._buttons.Controls.Add(this._ok);
			this._buttons.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.System;
			this._buttons.Name = "_buttons";
			// 
			// _ok
			// 
			this._ok.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Primary;
			this._ok.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Button_Default;
			resources.ApplyResources(this._ok, "_ok");
			this._ok.Name = "_ok";
			// 
			// _header
			// 
			resources.ApplyResources(this._header, "_header");
			resources.ApplyResources(this._header.ControlPanel, "_header.Panel");
			this._header.ControlPanel.Name = "Panel";
			this._header.DrawLine = new Nullable<bool>(true);
			this._header.HeaderMode = Garvanex.Controls.UserControls.CscViewHeaderControl.ViewHeaderControlMode.Dialog;
			this._header.IsFormHeader = true;
			this._header.Name = "_header";
			// 
			// _grid
			// 
			this._grid.AutoHideActions = false;
			resources.ApplyResources(this._grid, "_grid");
			this._grid.Name = "_grid";
			// 
			// $this
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this._grid);
			this.Controls.Add(this._footer);
			this.Controls.Add(this._header);
			this.Name = "RecordingProfilesEntryDetailView";
			this._footer.Panel.ResumeLayout(false);
			this._footer.Panel.PerformLayout();
			this._footer.ResumeLayout(false);
			this._footer.PerformLayout();
			this._buttons.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if ( disposing && (components != null) )
			{
				components.Dispose();
			}
			// Base disposal runs whether or not disposing is true.
			base.Dispose( disposing );
		}
	}
}
