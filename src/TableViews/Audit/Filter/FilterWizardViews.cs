/*
 * Lays out the resource page and the multi-page dialog, and implements the event-type page of the
 * audit filter. The event page view passes whatever view model it is bound to, plus header search
 * text, to an embedded AuditEventsFilterView. Its view model copies the parent query's class and
 * event numbers into typed lists on Load and writes the selected events back as numbers on Save.
 * It reports a change when the two sets of event numbers differ. Load and Save read Parent without
 * a null check, so Parent must be set before either runs.
 */
using Garvanex.Controls.Layouts;
using Garvanex.Controls.Controls;
using CentralServer.Audit;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Garvanex.Controls.Helpers.StyleControllers;
using static Garvanex.Controls.UserControls.CscViewHeaderControl;
using Csc.Data.AuditRecords;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Garvanex.Shell.Views.Common;
using Garvanex.Shell.Views.DetailViews.Shared.Audit;
using Csc.Views;

namespace Garvanex.Shell.Views.TableViews.Audit.Filter
{
    #region Resources

    /// <summary>
    /// Page view used to insert filter data related to resources.
    /// </summary>
    public partial class FilterResourcesPageView : DetailPageView
    {
        /// <summary>
        /// Holds designer-created components; it stays null when none are added, which the Dispose
        /// check below allows for.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">
        /// true if managed resources should be disposed; otherwise, false.
        /// </param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Designer Generated Code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this._resourceSelectorView = new ResourceSelectorView();
            this.SuspendLayout();
            // 
            // Header
            // 
            this.Header.HeaderMode = ViewHeaderControlMode.Title;
            this.Header.Size = new System.Drawing.Size(497, 50);
            this.Header.Text = "Select resources";
            // 
            // _resourceSelectorView
            // 
            this._resourceSelectorView.Dock = System.Windows.Forms.DockStyle.Fill;
            this._resourceSelectorView.LeftHeadingText = "Resources in query";
            this._resourceSelectorView.Location = new System.Drawing.Point(0, 50);
            this._resourceSelectorView.Margin = new System.Windows.Forms.Padding(0);
            this._resourceSelectorView.Name = "_resourceSelectorView";
            this._resourceSelectorView.RightHeadingText = "All resources";
            this._resourceSelectorView.Size = new System.Drawing.Size(497, 321);
            this._resourceSelectorView.TabIndex = 3;
            // 
            // FilterResourcesPageView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._resourceSelectorView);
            this.Name = "FilterResourcesPageView";
            this.Controls.SetChildIndex(this.Header, 0);
            this.Controls.SetChildIndex(this._resourceSelectorView, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private ResourceSelectorView _resourceSelectorView;
        #endregion

    }
    #endregion

    #region MultiPageDialog
    /// <summary>
    /// Display view for <see cref="FilterMultiPageDialogViewModel"/>
    /// </summary>
    public partial class FilterMultiPageDialogView
    {
        private System.ComponentModel.IContainer components = null;

        private CscFlowLayoutPanel _leftCommandPanel;

        /// <summary>
        /// The reset button; the dialog's binding handler attaches the filter's reset-query command
        /// to it, and the constructor replaces its text from resources.
        /// </summary>
        private CscSimpleButton _reset;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">
        /// true if managed resources should be disposed; otherwise, false.
        /// </param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer Generated Code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this._leftCommandPanel = new CscFlowLayoutPanel();
            this._reset = new CscSimpleButton();
            this.LeftCommandPanel.SuspendLayout();
            this._leftCommandPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // LeftCommandPanel
            // 
            this.LeftCommandPanel.Controls.Add(this._leftCommandPanel);
            this.LeftCommandPanel.Size = new System.Drawing.Size(736, 60);
            // 
            // _leftCommandPanel
            // 
            this._leftCommandPanel.Controls.Add(this._reset);
            this._leftCommandPanel.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.LightGray;
            this._leftCommandPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this._leftCommandPanel.Location = new System.Drawing.Point(0, 0);
            this._leftCommandPanel.Name = "_leftCommandPanel";
            this._leftCommandPanel.Padding = new System.Windows.Forms.Padding(15, 10, 15, 10);
            this._leftCommandPanel.Size = new System.Drawing.Size(736, 60);
            this._leftCommandPanel.TabIndex = 0;
            // 
            // _reset
            // 
            this._reset.AutoSize = true;
            this._reset.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Secondary;
            this._reset.CscControlProperties.UiStyleConrtollerStyle = Style.Single;
            this._reset.Location = new System.Drawing.Point(20, 15);
            this._reset.Margin = new System.Windows.Forms.Padding(5);
            this._reset.MinimumSize = new System.Drawing.Size(0, 30);
            this._reset.Name = "_reset";
            this._reset.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this._reset.Size = new System.Drawing.Size(103, 30);
            this._reset.TabIndex = 0;
            this._reset.Text = "Reset query";
            // 
            // FilterMultiPageDialogView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "FilterMultiPageDialogView";
            this.LeftCommandPanel.ResumeLayout(false);
            this._leftCommandPanel.ResumeLayout(false);
            this._leftCommandPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
    #endregion

    #region Events

    /// <summary>
    /// Page view used to insert filter data related to events.
    /// </summary>
    public partial class FilterEventsPageView : DetailPageView
    {
        /// <summary>
        /// Create new instance of <see cref="FilterEventsPageView"/>.
        /// </summary>
        public FilterEventsPageView()
        {
            InitializeComponent();

            // An interface type is set here rather than the concrete model, so the binding handler
            // forwards ViewModel without a cast.
            ViewModelType = typeof(IEventFilterViewModel);
            ViewModelBinding += FilterEventsPageView_ViewModelBinding;
            ViewModelUnbinding += FilterEventsPageView_ViewModelUnbinding;
            Header.SearchControl.SearchTextChanged += SearchControl_SearchTextChanged;

            // The inner filter view gets a navigation header, while this page's own header stays
            // in title mode as set in the designer code.
            _filterView.Header.HeaderMode = ViewHeaderControlMode.Navigation;
        }

        private void FilterEventsPageView_ViewModelBinding(object sender, EventArgs e)
        {
            _filterView.ViewModel = ViewModel;
        }

        private void FilterEventsPageView_ViewModelUnbinding(object sender, EventArgs e)
        {
            _filterView.ViewModel = null;
        }

        private void SearchControl_SearchTextChanged(object sender, Controls.Controls.SearchTextChangedEventArgs e)
        {
            _filterView.Search(e.SearchString);
        }
    }
    #endregion

    #region Events

    /// <summary>
    /// Page view model used to insert filter data related to events.
    /// </summary>
    [View(typeof(FilterEventsPageView))]
    public class FilterEventsPageViewModel : PageViewModel, IEventFilterViewModel
    {
        /// <inheritdoc />
        public IReadOnlyCollection<EventType> Events { get; } = AuditEventHelpers.EventInfoMap.Keys;

        /// <summary>
        /// Create new instance of <see cref="FilterEventsPageViewModel"/>.
        /// </summary>
        public FilterEventsPageViewModel()
        {
            SelectedEvents = new BindingList<EventType>();
            Classes = new List<EventClass>();
            // The list is created before the handler is attached, so every later edit to
            // SelectedEvents calls Update.
            SelectedEvents.ListChanged += Events_ListChanged;
            RegisterGetIsChangedDelegate(GetIsChanged);
        }

        private void Events_ListChanged(object sender, ListChangedEventArgs e)
        {
            Update();
        }

        /// <summary>
        /// The <see cref="FilterViewModel"/> which this view model is a child of.
        /// </summary>
        public FilterViewModel Parent { get; set; }

        /// <inheritdoc />
        public IList<EventClass> Classes { get; }

        /// <summary>
        /// Gets the list of selected events comming from the event widget.
        /// </summary>
        public BindingList<EventType> SelectedEvents { get; }

        /// <inheritdoc />
        public bool ShowClasses => false;

        /// <inheritdoc />
        public override void Load()
        {
            Classes.Clear();
            foreach (var cl in Parent.AuditQuery.Filter.Classes)
            {
                // Filter classes are stored as integers and cast to EventClass here; Save does not
                // write Classes back, so edits to this list do not reach the query.
                Classes.Add((EventClass)cl);
            }

            // Notifications are suspended while the list is rebuilt, so the clear and each add do
            // not each raise ListChanged and call Update.
            using (SelectedEvents.SuspendListChangedEvents(true))
            {
                SelectedEvents.Clear();
                foreach (var cl in Parent.AuditQuery.Filter.Events)
                {
                    SelectedEvents.Add((EventType)cl);
                }
            }

            // Marks the freshly loaded selection as the unchanged baseline.
            ResetChanges();
        }

        /// <inheritdoc />
        public override void Save()
        {
            // Clearing first makes Save replace the query's events with the selection instead of
            // appending to them.
            Parent.AuditQuery.Filter.Events.Clear();
            foreach (var cl in SelectedEvents)
            {
                Parent.AuditQuery.Filter.Events.Add((int)cl);
            }
        }

        private bool GetIsChanged()
        {
            // With no parent, query, filter or event list there is nothing to compare against, so
            // the page reports no change instead of throwing.
            if (Parent?.AuditQuery?.Filter?.Events == null)
                return false;

            // Both sides are sorted so only membership counts, not order: query events {3, 1} and
            // selection [1, 3] both become 1, 3 and compare equal. Duplicates still count, so [1,
            // 1, 3] against {1, 3} reports a change.
            var origElements = Parent.AuditQuery.Filter.Events.OrderBy(x => x);
            var elements = SelectedEvents.Cast<int>().OrderBy(x => x);

            if (origElements.SequenceEqual(elements))
            {
                return false;
            }

            return true;
        }
    }
    #endregion
}
