using System.ComponentModel;
using System.Windows.Forms;
using Csc.Infrastructure.Bindings;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;
using Csc.Views;
using Csc.Data;
using Garvanex.Shell.ViewModels;
using Garvanex.Shell.Views.DetailViews.Channel;

namespace Garvanex.Shell.Views.DetailViews.WebPage
{
    public class WebPageView : CsObjectView
    {
        private IContainer components;

        /// <summary>
        ///     Initializes a new instance of the <see cref="WebPageView" /> class.
        /// </summary>
        public WebPageView()
        {
            InitializeComponent();
            // Details tab: ViewModelGenerator creates the detail view model, and ViewGenerator
            // wraps that model in a zero-margin detail view.
            ViewInfos.Add(PageViewType.Details,
                new ViewInfo
                {
                    Text = Resources.View_Details_Caption,
                    Image = ImageHelper.GetImage16(ImageType.DetailedView),
                    ViewGenerator = new System.Func<object, IView>(vm =>
                    {
                        var sView = new WebPageDetailView { Margin = new Padding(0) };
                        sView.ViewModel = vm;

                        return sView;
                    }),
                    ViewModelGenerator = new System.Func<IViewModel>(() => new WebPageDetailViewModel())
                });

            // The page's own view model is separate from the detail view model created per tab.
            ViewModel = new WebPageViewModel();
        }

        /// <summary>
        /// Releases unmanaged and - optionally - managed resources.
        /// </summary>
        /// <param name="disposing"><c>true</c> to release both managed and unmanaged resources; <c>false</c> to release only unmanaged resources.</param>
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never creates components, so the null check is needed before
            // disposing it.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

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
}
