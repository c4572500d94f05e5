using System.ComponentModel;
using System.Windows.Forms;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;
using Csc.Data;
using CscViewInfo = Garvanex.Shell.Views.DetailViews.ViewInfo;

namespace Garvanex.Shell.Views.DetailViews.ServerStorage
{
    public class ServerStorageView : CsObjectView
    {
        private System.ComponentModel.IContainer components;

        #region Constructors

        public ServerStorageView()
        {
            InitializeComponent();

            this.ViewInfos.Add(PageViewType.Details, new CscViewInfo
            {
                Text = Resources.ServerStorageView_Text,
                Image = ImageHelper.GetImage16(ImageType.ServerStorage),
                ViewGenerator = vm => new Csc.Views.ViewWrapper
                {
                    View = new ServerStorageDetailView
                    {
                        ViewModel = vm
                    },
                    Caption = Resources.ServerStorageView_Caption,
                },
                ViewModelGenerator = () => new ServerStorageDetailViewModel(),
            });

            ViewModel = new ServerStorageViewModel();
        }

        #endregion

        #region Methods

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
            this.SuspendLayout();
            // 
            // ServerStorageView
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Name = "ServerStorageView";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        #endregion

    }
}
