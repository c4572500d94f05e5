using System;
using CentralServer;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Helpers;
using Garvanex.Controls.UserControls;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Csc.Infrastructure.Validation;
using Garvanex.Shell.Views.Common;
using Csc.Views;

namespace Garvanex.Shell.Views.TableViews.Audit.Filter
{
    public class FilterUsersPageView : DetailPageView
    {

        public FilterUsersPageView()
        {
            InitializeComponent();

            ViewModelType = typeof(FilterUsersPageViewModel);

            ViewModelBinding += View_ViewModelBinding;
            ViewModelUnbinding += View_ViewModelUnbinding;

            Header.SearchControl.SearchTextChanged += SearchControl_SearchTextChanged;
        }

        #region Bindings

        /// <summary>
        /// Handles ViewModelBinding event.
        /// Registers control bindings.
        /// </summary>
        private void View_ViewModelBinding(object sender, EventArgs e)
        {
            FilterUsersPageViewModel viewModel = (FilterUsersPageViewModel) ViewModel;

            _resourceSelectorView.ViewModel = viewModel.ResourceSelectorViewModel;
        }

        /// <summary>
        /// Handles ViewModelUnbinding event.
        /// Clears control bindings.
        /// </summary>
        private void View_ViewModelUnbinding(object sender, EventArgs e)
        {
            _resourceSelectorView.ViewModel = null;
        }

        #endregion

        #region Event handlers

        private void SearchControl_SearchTextChanged(object sender, SearchTextChangedEventArgs e)
        {
            _resourceSelectorView.Search(e.SearchString);
        }
        #endregion


        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
            this._resourceSelectorView = new Garvanex.Shell.Views.Common.ResourceSelectorView();
            this.SuspendLayout();
            //
            // Header
            //
            this.Header.HeaderMode = Garvanex.Controls.UserControls.CscViewHeaderControl.ViewHeaderControlMode.SmallTitle;
            this.Header.Text = "Select users";
            //
            // _resourceSelectorView
            //
            this._resourceSelectorView.Dock = System.Windows.Forms.DockStyle.Fill;
            this._resourceSelectorView.LeftHeadingText = "Users in query";
            this._resourceSelectorView.Location = new System.Drawing.Point(0, 51);
            this._resourceSelectorView.Margin = new System.Windows.Forms.Padding(0);
            this._resourceSelectorView.Name = "_resourceSelectorView";
            this._resourceSelectorView.RightHeadingText = "All users";
            this._resourceSelectorView.Size = new System.Drawing.Size(497, 320);
            this._resourceSelectorView.TabIndex = 3;
            //
            // FilterUsersPageView
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._resourceSelectorView);
            this.Name = "FilterUsersPageView";
            this.Controls.SetChildIndex(this.Header, 0);
            this.Controls.SetChildIndex(this._resourceSelectorView, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Common.ResourceSelectorView _resourceSelectorView;
        #endregion
    }
}
