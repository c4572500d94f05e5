/*
 * Declares a variable's detail pages on two sides. The view registers two page types, each with a
 * factory for its page view and one for its page view model. The view model registers the same two
 * page types, with delegates that load and show a page only when the current object's VariableType
 * matches it. An Agent variable therefore gets the channel page and a DataSource variable gets the
 * data-source page. Both pages use the counter text and icon.
 */
using Garvanex.Controls.Helpers;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Logging;
using Garvanex.Shell.Helpers;
using Csc.Data;

namespace Garvanex.Shell.Views.DetailViews.Variable
{
    public class VariableView : CsObjectView
    {
        private System.ComponentModel.IContainer components;

        public VariableView()
        {
            this.InitializeComponent();

            // ViewGenerator takes the page view model made by ViewModelGenerator and assigns it to
            // the new page, which has zero margin.
            this.ViewInfos.Add(PageViewType.VariableChannelDetails, new ViewInfo
            {
                Text = Shell.Properties.Resources.CounterView_Text,
                Image = ImageHelper.GetImage16(ImageType.Counter),
                ViewGenerator = vm => new ChannelVariableDetailPageView { Margin = new System.Windows.Forms.Padding(0), ViewModel = vm },
                ViewModelGenerator = () => new ChannelVariableDetailPageViewModel()
            });

            this.ViewInfos.Add(PageViewType.VariableDataSourceDetails, new ViewInfo
            {
                Text = Shell.Properties.Resources.CounterView_Text,
                Image = ImageHelper.GetImage16(ImageType.Counter),
                ViewGenerator = vm => new DataSourceVariableDetailPageView { Margin = new System.Windows.Forms.Padding(0), ViewModel = vm },
                ViewModelGenerator = () => new DataSourceVariableDetailPageViewModel()
            });

            // The view creates its own view model after the page infos are registered.
            this.ViewModel = new VariableViewModel();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // VariableView
            // 
            this.Name = "GlobalEventView";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }

    public class VariableViewModel : ResourceViewModel<CentralServer.Variable>
    {
        public VariableViewModel() : base(CentralServer.DatabaseType.Csc)
        {
            // Both delegates read CsObject each time they are called, so they follow the current
            // variable's type. A VariableType other than Agent or DataSource matches neither page.
            this.PageViewModelInfos.Register(new PageViewModelInfo(PageViewType.VariableChannelDetails)
            {
                IsLoadableDelegate = () => CsObject.VariableType == CentralServer.VariableTypes.Agent,
                IsVisibleDelegate = () => CsObject.VariableType == CentralServer.VariableTypes.Agent
            });

            this.PageViewModelInfos.Register(new PageViewModelInfo(PageViewType.VariableDataSourceDetails)
            {
                IsLoadableDelegate = () => CsObject.VariableType == CentralServer.VariableTypes.DataSource,
                IsVisibleDelegate = () => CsObject.VariableType == CentralServer.VariableTypes.DataSource
            });
        }
    }
}
