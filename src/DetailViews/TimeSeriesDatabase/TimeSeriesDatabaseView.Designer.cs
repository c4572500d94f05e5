using Garvanex.Shell.ViewModels.Concrete.TimeSeriesDatabase;
using Csc.Data;

namespace Garvanex.Shell.Views.DetailViews.TimeSeriesDatabase
{
    public class TimeSeriesDatabaseView : CsObjectView
    {
        public TimeSeriesDatabaseView()
        {
            InitializeComponent();

            ViewInfos.Add(PageViewType.Details, new ViewInfo
          {
            Text = Properties.Resources.Caption_Details,
            Image = Shell.Helpers.ImageHelper.GetImage16(Csc.Data.ImageType.Activity),
            ViewGenerator = vm => new Csc.Views.ViewWrapper()
            {
              View = new TimeSeriesDatabaseDetailView() { ViewModel = vm },
              Caption = Properties.Resources.Caption_Details
            },
            ViewModelGenerator = () => new TimeSeriesDatabaseDetailViewModel()
          });

            ViewInfos.Add(PageViewType.TimeSeriesDatabaseConfiguration, new ViewInfo
            {
                Text = Properties.Resources.Caption_Database,
                Image = Shell.Helpers.ImageHelper.GetImage16(Csc.Data.ImageType.Edit),
                ViewGenerator = vm => new Csc.Views.ViewWrapper()
                {
                    View = new TimeSeriesDatabaseConfigurationView() { ViewModel = vm },
                    Caption = Properties.Resources.Caption_Database
                },
                ViewModelGenerator = () => new TimeSeriesDatabaseConfigurationViewModel()
            });

            ViewInfos.Add(PageViewType.TimeSeriesDatabaseTempConfiguration, new ViewInfo
            {
              Text = Properties.Resources.Caption_Database,
              Image = Shell.Helpers.ImageHelper.GetImage16(Csc.Data.ImageType.Activity),
              ViewGenerator = vm => new Csc.Views.ViewWrapper()
              {
                View = new TimeSeriesDatabaseTempView() { ViewModel = vm },
                Caption = Properties.Resources.Caption_Database
              },
              ViewModelGenerator = () => new TimeSeriesDatabaseTempViewModel()
            });

            ViewModel = new TimeSeriesDatabaseViewModel();
        }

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
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // TimeSeriesDatabaseView
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Name = "TimeSeriesDatabaseView";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
