/*
 * Edits one rule's title, event and classes, shows its type and source, and offers a delete
 * button. The constructor styles the controls and attaches the bind and unbind handlers defined in
 * the bindings part. On Validating, a bound view runs the rule's own check and cancels if it
 * fails. IEditor.Accept starts WinForms validation, which is how that check is reached from
 * outside.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using Garvanex.Controls.Controls;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Utililities;
using Garvanex.Shell.Data.VideoAnalytics;
using Garvanex.Shell.Helpers;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;

namespace Garvanex.Shell.Views.DetailViews.Channel.Editors
{
    public partial class RulePropertiesView : CscXtraView, IEditor
    {
        /// <summary>
        ///     Constructor
        /// </summary>
        public RulePropertiesView()
        {
            InitializeComponent();
            // The bind and validate handlers both cast ViewModel to this type.
            ViewModelType = typeof(GarvanexRule);

            ViewModelBinding += DeviceDetailView_ViewModelBinding;
            ViewModelUnbinding += TcpConfigView_ViewModelUnbinding;

            // These lookup settings are made once here, before binding supplies the filtered event
            // list.
            _eventId.LookUpEdit.Properties.ValidateOnEnterKey = true;
            Garvanex.Controls.Helpers.LookupHelpers.DefaultUi(_eventId.LookUpEdit.Properties);
            Garvanex.Controls.Helpers.LookupHelpers.FormatForLookupEntry(_eventId.LookUpEdit.Properties);
            _eventId.LookUpEdit.HandleEmptyText = true;
            _eventId.LookUpEdit.HandleNotInList = true;

            Validating += RulePropertiesView_Validating;

            _header.HtmlImages = Garvanex.Controls.UiGlobals.ImageStore16.ImageCollection;
            _type.HtmlImages = Garvanex.Controls.UiGlobals.ImageStore16.ImageCollection;
            // A line width of 0.2 and a colour from the disabled text colour draw grid lines
            // between the table's rows.
            _table.LineWidth = 0.2F;
            _table.LineColor = Garvanex.Controls.UiGlobals.DisabledTextColor.ChangeColorBrightness(0.9F);
            _table.DrawLines = true;

            _eventId.LookUpEdit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            // Hides the first button on the lookup, which the designer added from resources.
            _eventId.LookUpEdit.Properties.Buttons[0].Visible = false;

            _classes.TokenEdit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            _classes.TokenEdit.Properties.UseReadOnlyAppearance = false;
            _classes.Button.ShowFocusRectangle = DefaultBoolean.False;
            _classes.Button.Padding = new Padding(0);
        }

        private void RulePropertiesView_Validating(object sender, CancelEventArgs e)
        {
            // Validating can fire when no view model is bound, and then there is nothing to check.
            if (!IsBound)
                return;

            var viewModel = (GarvanexRule)ViewModel;
            viewModel.Validate();

            if (!viewModel.IsValid)
            {
                DialogUtils.ShowWarning("Item is not saved.", "You need to complete the editing of the selected item to proceed. ", "Warning");
                // Cancelling Validating keeps focus in this view until the rule is valid.
                e.Cancel = true;
            }
        }

        void IEditor.Refresh()
        {
        }

        void IEditor.Accept()
        {
            // Uses standard WinForms validation, so an invalid rule is rejected through the
            // Validating handler above.
            Validate();
        }

        private void garvanexSimpleButton1_Click_1(object sender, EventArgs e)
        {
            // The designer makes the token box read-only, so this button opens its popup to change
            // the chosen classes.
            _classes.ShowPopup();
        }
    }
}
