using System;
using System.Drawing;
using Csc.Infrastructure.Bindings;

namespace Garvanex.Shell.Views.DetailViews.Channel.OnvifMessages.MessageHandlers
{
    public class MessageHandlerDialogView : MultiDetailPageView, IInitializeView
    {
        #region Fields

        private System.ComponentModel.IContainer components = null;

        #endregion

        /// <summary>
        ///     Gets size of dialog window when it shows first time
        /// </summary>
        public Size InitialSize { get; protected set; } = Size.Empty;

        #region Constructors

        public MessageHandlerDialogView()
        {
            InitializeComponent();

            ViewModelType = typeof(MessageHandlerDialogViewModel);
            _okButton.Text = Properties.Resources.StorageDialogView_OkButtonText;
            _cancelButton.Text = Properties.Resources.StorageDialogView_CancelButtonText;
            Rebind = true;

            CancelButton = _cancelButton;
        }

        public void InitializeView( Size proposedSize, Size maximumSize )
        {
            Size newSize = DefaultSize;
            newSize.Height = maximumSize.Height * 0.8 > 600
                                 ? (Int32)Math.Min( maximumSize.Height * 0.8, 1200 )
                                 : maximumSize.Height;
            newSize.Width = maximumSize.Width * 0.8 > 800 ? (Int32)Math.Min( maximumSize.Width * 0.8, 1200 ) : maximumSize.Width;

            InitialSize = newSize;
            Size = InitialSize;
        }

        #endregion

        #region Methods

        /// <summary>
        ///     Clean up any resources being used.
        /// </summary>
        protected override void Dispose( Boolean disposing )
        {
            if ( disposing && components != null )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #endregion

        #region Component Designer generated code


        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources =
                new System.ComponentModel.ComponentResourceManager( typeof(MessageHandlerDialogView) );
            this.SuspendLayout();
            // 
            // LeftCommandPanel
            // 
            resources.ApplyResources( this.LeftCommandPanel, "LeftCommandPanel" );
            // 
            // MessageHandlerDialogView
            // 
            resources.ApplyResources( this, "$this" );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "StorageDialogView";
            this.ResumeLayout( false );
            this.PerformLayout();
        }

        #endregion
    }
}
