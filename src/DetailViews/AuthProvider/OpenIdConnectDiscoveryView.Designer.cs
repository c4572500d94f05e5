namespace Garvanex.Shell.Views.DetailViews.AuthProvider
{
    using System.Windows.Forms;
    using Garvanex.Controls;
    using Garvanex.Controls.Controls;
    using Garvanex.Controls.Layouts;
    using Csc.Resources;
    using Garvanex.Shell.Properties;

    public partial class OpenIdConnectDiscoveryView
    {
        private System.ComponentModel.IContainer components;
        private CscTableLayoutPanel tableLayoutPanel1;
        private global::Garvanex.Controls.UserControls.CscViewFooterControl _footer;
        protected CscFlowLayoutPanel RightCommandPanel;
        protected CscSimpleButton _cancel;
        private global::Garvanex.Controls.UserControls.CscViewHeaderControl _header;
        private global::Garvanex.Controls.UserControls.CscWrapper _inputWrapper;
        private CscMemoEdit _input;
        private CscLabel _description;
        protected CscSimpleButton _ok;
    }
}
