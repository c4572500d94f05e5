/*
 * Hosts a quick-access item with a single Details page. The view registers how to build that
 * page's view and view model, and QuickAccessItemViewModel registers a matching Details entry.
 * When an item loads, the object is passed to every page view model that implements
 * ICSObjectPageViewModel, which is how QuickAccessItemDetailViewModel receives its data.
 */
using System.ComponentModel;
using System.Windows.Forms;
using CentralServer;
using Csc.Infrastructure.Bindings;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;
using Csc.Views;
using Csc.Data;

namespace Garvanex.Shell.Views.DetailViews.QuickAccess
{
    public class QuickAccessItemView : CsObjectView
    {
        private IContainer components;

        #region Constructors

        public QuickAccessItemView()
        {
            InitializeComponent();
            // The view generator wraps a new detail view around whatever view model it is given.
            ViewInfos.Add(PageViewType.Details, new ViewInfo
            {
                Text = Resources.Caption_Details,
                Image = ImageHelper.GetImage16(ImageType.Information),
                ViewGenerator = vm => new ViewWrapper
                {
                    View = new QuickAccessItemDetailView { ViewModel = vm },
                    Caption = Resources.Caption_Details
                },
                ViewModelGenerator = () => new QuickAccessItemDetailViewModel()
            });
            ViewModel = new QuickAccessItemViewModel();
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            SuspendLayout();
            AutoScaleMode = AutoScaleMode.Inherit;
            Name = "QuickAccessItemView";
            ResumeLayout(false);
            PerformLayout();
        }
    }

    public class QuickAccessItemViewModel:CSObjectViewModel<QuickAccessItem>
    {
        #region Constructors
        public QuickAccessItemViewModel():base(DatabaseType.Any)
        {
            PageViewModelInfos.Register(new PageViewModelInfo(PageViewType.Details));
        }
        #endregion

        #region Methods
        protected override void Load(QuickAccessItem resource)
        {
            base.Load(resource);
            // Pages whose view model is null or not an ICSObjectPageViewModel are skipped, and no
            // response object is passed.
            foreach (var i in PageViewModelInfos)
            {
                (i.Value.ViewModel as ICSObjectPageViewModel)?.Load(CsObject, null);
            }
        }
        #endregion
    }
}
