/*
 * Defines the VCA counter object view and the view model that picks which of its two detail pages
 * applies. The view maps the Details page to VcaCounterDetailViewModel and the ZoneCounterDetails
 * page to ZoneVcaCounterDetailViewModel, both shown in VcaCounterDetailPageView. The view model's
 * page delegates make one of the two loadable and visible, according to Context.IsZoneCounter. New
 * objects take their ParentId from the context's device channel.
 */
using System.ComponentModel;
using DevExpress.XtraEditors;
using Garvanex.Controls.UserControls;
using Csc.Infrastructure.Bindings;
using Csc.Views;
using CentralServer;
using Csc.Data;
using Garvanex.Shell.Helpers;

namespace Garvanex.Shell.Views.DetailViews.VcaCounter
{
    public class VcaCounterView : CsObjectView
    {
        public VcaCounterView()
        {
            InitializeComponent();

            // Both entries share text, icon and page view; only the view model differs, so the
            // page picked by the view model decides which model edits the counter.
            ViewInfos.Add(PageViewType.Details, new ViewInfo
            {
                Text = Shell.Properties.Resources.CounterView_Text,
                Image = ImageHelper.GetImage16(ImageType.CounterConfig),
                ViewGenerator = vm => new VcaCounterDetailPageView { Margin = new System.Windows.Forms.Padding(0), ViewModel = vm },
                ViewModelGenerator = () => new VcaCounterDetailViewModel()
            });

            ViewInfos.Add(PageViewType.ZoneCounterDetails, new ViewInfo
            {
                Text = Shell.Properties.Resources.CounterView_Text,
                Image = ImageHelper.GetImage16(ImageType.CounterConfig),
                ViewGenerator = vm => new VcaCounterDetailPageView { Margin = new System.Windows.Forms.Padding(0), ViewModel = vm },
                ViewModelGenerator = () => new ZoneVcaCounterDetailViewModel()
            });

            ViewModel = new VcaCounterViewModel();
        }

        #region  Code

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        ///     Releases the unmanaged resources used by the System.Windows.Forms.UserControl
        ///     and optionally releases the managed resources.
        /// </summary>
        /// <param name="disposing">true to release both managed and unmanaged resources; false to release only unmanaged resources.</param>
        protected override void Dispose(bool disposing)
        {
            // The designer container is released only on explicit disposal, and the base class
            // then releases its own resources.
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        ///     Required method for Designer support - do not modify
        ///     the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            SuspendLayout();
            // 
            // GlobalEventView
            //
            Name = "GlobalEventView";
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }

    public class VcaCounterViewModel : ResourceViewModel<CentralServer.VcaCounter>
    {
        public VcaCounterViewModel() : base(DatabaseType.VideoAnalytics)
        {
            // A null Context or an IsZoneCounter that is not true selects this page; the zone page
            // needs exactly true, so the two never both apply.
            PageViewModelInfos.Register(new PageViewModelInfo(PageViewType.Details)
            {
                IsLoadableDelegate = () => Context?.IsZoneCounter != true,
                IsVisibleDelegate = () => Context?.IsZoneCounter != true
            });
            PageViewModelInfos.Register(new PageViewModelInfo(PageViewType.ZoneCounterDetails)
            {
                IsLoadableDelegate = () => Context?.IsZoneCounter ?? false,
                IsVisibleDelegate = () => Context?.IsZoneCounter ?? false
            });

            ObjectCreated += VcaCounterViewModel_ObjectCreated;
        }


        private void VcaCounterViewModel_ObjectCreated(object sender, CsObjectEventEventArgs<CentralServer.VcaCounter> e)
        {
            // A context with DeviceChannelId 5 sets ParentId to 5; a missing id or 0 leaves
            // ParentId unchanged, and the detail model's validation rejects a ParentId of 0.
            if (Context?.DeviceChannelId.HasValue == true)
            {
                if (Context.DeviceChannelId.Value != 0)
                    e.CsObject.ParentId = Context.DeviceChannelId.Value;
            }
        }
    }
}
