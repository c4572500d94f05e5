/*
 * Extends the multi-page dialog view so that each bind registers a ValidationErrorUiInformer fed
 * by the current view model, and each unbind clears ControlBindings again.
 */
using System;
using Garvanex.Controls.Helpers;

namespace Garvanex.Shell.Views
{
	public class MultiDetailPageView : MultiPageDialogView
	{
		private System.ComponentModel.IContainer components = null;

	    private void MultiDetailPageView_ViewModelUnbinding(object sender, EventArgs e)
	    {
            // This Clear also drops the informer, so a later bind can register a fresh one for the
            // new view model.
            ControlBindings.Clear();
        }

	    private void MultiDetailPageView_ViewModelBinding(object sender, EventArgs e)
	    {
	        ControlBindings.Register(new ValidationErrorUiInformer(this)
	        {
	            DataSource = ViewModel
	        });
        }

	    public MultiDetailPageView()
		{
			InitializeComponent();
		    // The handlers are attached once, in the constructor, so they run on every later bind
		    // and unbind of this view.
		    ViewModelBinding += MultiDetailPageView_ViewModelBinding;
		    ViewModelUnbinding += MultiDetailPageView_ViewModelUnbinding;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MultiDetailPageView));
			this.SuspendLayout();
			// 
			// LeftCommandPanel
			// 
			resources.ApplyResources(this.LeftCommandPanel, "LeftCommandPanel");
			// 
			// MultiDetailPageView
			// 
			resources.ApplyResources(this, "$this");
			this.Name = "MultiDetailPageView";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
