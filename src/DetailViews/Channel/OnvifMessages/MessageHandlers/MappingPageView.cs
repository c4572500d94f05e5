/*
 * A detail page that hosts one mapping child view. The constructor builds the controls from
 * resources, declares MappingPageViewModel as the view-model type and subscribes to the binding
 * event. When a view model is bound, the handler passes its nested MappingViewModel to the child
 * and registers an error manager on the same view model.
 */
using System;
using System.Windows.Forms;
using Garvanex.Controls.Helpers;

namespace Garvanex.Shell.Views.DetailViews.Channel.OnvifMessages.MessageHandlers
{
    public class MappingPageView : DetailPageView
    {
        private System.ComponentModel.IContainer components;
        private MappingView _mappings;

        /// <summary>
        /// Public constructor to define component-bindings for the View. 
        /// </summary>
        public MappingPageView()
        {
            InitializeComponent();

            ViewModelType = typeof(MappingPageViewModel);
            ViewModelBinding += OnViewModelBinding;
        }

        private void OnViewModelBinding(object sender, EventArgs e)
        {
            // The direct cast throws if the bound view model is not a MappingPageViewModel, so it
            // must match the type declared in the constructor.
            MappingPageViewModel vm = (MappingPageViewModel)ViewModel;
            _mappings.ViewModel = vm.MappingViewModel;       

            ControlBindings.Register(new DxPropertyErrorManager(this)
            {
                DataSource = ViewModel
            });
        }     

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so the null check guards the dispose
            // call.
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MappingPageView));
            this._mappings = new Garvanex.Shell.Views.DetailViews.Channel.OnvifMessages.MappingView();
            this.SuspendLayout();
            // 
            // Header
            // 
            resources.ApplyResources(this.Header, "Header");
            resources.ApplyResources(this.Header.ControlPanel, "Header.Panel");
            // 
            // _mappings
            // 
            resources.ApplyResources(this._mappings, "_mappings");
            this._mappings.Name = "_mappings";
            // 
            // MappingPageView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._mappings);
            this.Name = "MappingView";
            this.Controls.SetChildIndex(this.Header, 0);
            this.Controls.SetChildIndex(this._mappings, 0);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
