using System.ComponentModel;
using System.Windows.Forms;
using Garvanex.Controls.Controls;
using Garvanex.Controls.UserControls;

namespace Garvanex.Shell.Views.DetailViews.Storage
{
	partial class DirectoriesPageView
	{
		private IContainer components;
		private DirectoryEditorView _editorView;
		private CscSplitterControl _splitter;
		private DirectoriesTableView _tableView;
		private CscViewHeaderControl _header;

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(DirectoriesPageView));
			_splitter = new CscSplitterControl();
			_header = new CscViewHeaderControl();
			_tableView = new DirectoriesTableView();
			_editorView = new DirectoryEditorView();
			SuspendLayout();
			// 
			// _splitter
			// 
			resources.ApplyResources(_splitter, "_splitter");
			_splitter.Name = "_splitter";
			_splitter.TabStop = false;
			// 
			// _header
			// 
			resources.ApplyResources(_header, "_header");
			resources.ApplyResources(_header.ControlPanel, "_header.Panel");
			_header.ControlPanel.Name = "Panel";
			_header.HeaderMode = CscViewHeaderControl.ViewHeaderControlMode.TitleOnly;
			_header.IsFormHeader = true;
			_header.Name = "_header";
			// 
			// _tableView
			// 
			resources.ApplyResources(_tableView, "_tableView");
			_tableView.Name = "_tableView";
			// 
			// _editorView
			// 
			resources.ApplyResources(_editorView, "_editorView");
			_editorView.Name = "_editorView";
			// 
			// DirectoriesPageView
			// 
			resources.ApplyResources(this, "$this");
			AutoScaleMode = AutoScaleMode.Font;
			Controls.Add(_tableView);
			Controls.Add(_splitter);
			Controls.Add(_editorView);
			Controls.Add(_header);
			Name = "DirectoriesPageView";
			ResumeLayout(false);
			PerformLayout();
		}

		#endregion
	}
}
