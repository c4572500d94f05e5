namespace Garvanex.Shell.Views.DetailViews.AuthNotification
{
    using Garvanex.Controls.Controls;
    using Garvanex.Controls.Layouts;
    using Csc.Resources;

    public partial class SmsAuthNotificationDetailPageView
    {
        private System.ComponentModel.IContainer components;
        private CscScrollableControl _container;
        private CscTableLayoutPanel _table;
        private global::Garvanex.Controls.UserControls.CscTextBox _title;
        private global::Garvanex.Controls.UserControls.CscIconEditBox _gsmModem;
    }
}
