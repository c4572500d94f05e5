/*
 * Edits the colour of one severity level. When a view model is attached, the view binds its
 * read-only title, its colour editor and its Apply and Cancel buttons to a
 * SeverityEditorViewModel, and it clears those bindings when the view model is detached. While
 * bound, the user cannot leave the view with unapplied colour changes unless the Cancel button has
 * focus. The view hides itself whenever the view model holds no table item.
 */
namespace Garvanex.Shell.Views.DetailViews.Server.AccessControlConfiguration
{
    using System.ComponentModel;
    using System.Windows.Forms;

    using Garvanex.Controls.Controls;
    using Garvanex.Controls.Helpers;
    using Csc.Infrastructure.Bindings;
    using Csc.Infrastructure.Utililities;
    using DevExpress.XtraEditors.DXErrorProvider;
    using Garvanex.Shell.Helpers;
    using Garvanex.Shell.Properties;

    /// <summary>
    /// Представление редактирования цвета уровня важности.
    /// </summary>
    public partial class SeverityEditorView : CscXtraView
    {
        #region Constructors

        public SeverityEditorView()
        {
            InitializeComponent();
            Validating += IndicatorStateEditorView_Validating;
            ViewModelBinding += IndicatorStateEditorView_ViewModelBinding;
            ViewModelUnbinding += IndicatorStateEditorView_ViewModelUnbinding;
        }

        #endregion Constructors

        #region Delegates and Events

        private void IndicatorStateEditorView_Validating(object sender, CancelEventArgs e)
        {
            // Without a view model there is nothing to compare, so validation passes.
            if (!IsBound)
            {
                return;
            }

            // Focus on the form's Cancel button means the user is leaving by cancelling, so
            // unsaved changes must not block them.
            if (FindForm().IsCancelButtonFocused())
            {
                return;
            }

            var viewModel = (SeverityEditorViewModel)ViewModel;
            // IsChanged is read only after DetectChanges has run on the current values.
            viewModel.DetectChanges();
            if (!viewModel.IsChanged)
            {
                return;
            }

            DialogUtils.ShowWarning(
                Resources.BookmarkSeverityEditorView_NotSaved_Header,
                Resources.BookmarkSeverityEditorView_NotSaved_Text,
                Resources.Dialog_Caption_Warning);
            // Cancelling the event keeps focus in the editor until the user applies or cancels the
            // colour.
            e.Cancel = true;
        }

        private void IndicatorStateEditorView_ViewModelBinding(object sender, System.EventArgs e)
        {
            // The error manager reads field errors from the same view model that the controls
            // below are bound to.
            ControlBindings.Register(
                new DxPropertyErrorManager(this)
                {
                    DataSource = ViewModel
                });

            var viewModel = (SeverityEditorViewModel)ViewModel;

            // Название
            ControlBindings.AddOneWayBinding(
                _title.TextEdit,
                x => x.EditValue,
                viewModel,
                x => x.Severity,
                x => x.FormatWith(Globals.Formatters.EnumDisplayNameFormatter));

            // Подсветка
            ControlBindings.AddBinding(
                _color,
                x => x.EditValue,
                viewModel,
                x => x.Color);
            ControlBindings.BindIsChanged(_color, viewModel, x => x.Color);

            ControlBindings.AddActionBinding(
                _apply,
                viewModel,
                x => x.IsNew,
                (c, m) =>
                {
                    // The Apply button caption switches between the add text and the non-add text
                    // whenever IsNew changes.
                    c.Text = m.IsNew ? Resources.EditorView_AddButtonText_IsNew : Resources.EditorView_AddButtonText_IsNotNew;
                });

            ControlBindings.Register(new ValidationErrorUiInformer(this)
            {
                DataSource = ViewModel
            });
            ControlBindings.AddCommandBinding(_apply, viewModel.ApplyCommand);
            ControlBindings.AddCommandBinding(_cancel, viewModel.CancelCommand);
            // The whole view is shown only while the view model holds a table item, and the page's
            // splitter follows this visibility.
            ControlBindings.AddOneWayBinding(
                this, x => x.Visible, viewModel, x => x.HasItem);
        }

        private void IndicatorStateEditorView_ViewModelUnbinding(object sender, System.EventArgs e)
        {
            // Removes every binding added above, so attaching another view model does not
            // duplicate them.
            ControlBindings.Clear();
        }

        #endregion Delegates and Events
    }
}
