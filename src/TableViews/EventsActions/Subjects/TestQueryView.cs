/*
 * Provides a dialog for entering query text, choosing LPR or FR tag flags and showing a source
 * channel, with Run and Cancel buttons. When a view model is bound, the controls are wired to the
 * properties and commands of TestQueryViewModel. When it is unbound, those bindings are cleared.
 * The dialog size comes from the table's preferred height at a fixed width of 400.
 */
using System;
using System.Windows.Forms;
using CentralServer;
using Garvanex.Controls.Helpers;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Csc.Infrastructure.Utililities;
using Garvanex.Shell.Helpers;

namespace Garvanex.Shell.Views.TableViews.EventsActions.Subjects
{
    public partial class TestQueryView : IDialogView, IInitializeView
    {
        #region Non-Public Members

        /// <summary>
        /// Pairs each flag check edit with a TagFlags value so the pair can be bound as one Value.
        /// </summary>
        private readonly CheckEditGroup<TagFlags> _radioEditGroup;

        #endregion

        #region Constructors

        public TestQueryView()
        {
            // Must run before the group is built, because the check edits it registers are only
            // created here.
            InitializeComponent();

            // View-model binding
            ViewModelBinding += TestQueryView_ViewModelBinding;
            ViewModelUnbinding += TestQueryView_ViewModelUnbinding;

            // Radio group
            _radioEditGroup = new CheckEditGroup<TagFlags>
                                  {{_flagsLPR, TagFlags.LPR}, {_flagsFR, TagFlags.FR}};
        }

        #endregion

        #region Public Interface

        #region IDialogView Members

        public IDialogViewModel DialogViewModel
        {
            // Returns null when the bound view model does not implement IDialogViewModel.
            get { return ViewModel as IDialogViewModel; }
        }

        public IButtonControl AcceptButton
        {
            get { return _ok; }
        }

        public IButtonControl CancelButton
        {
            get { return _cancel; }
        }

        #endregion

        #region IInitializeView

        public void InitializeView(System.Drawing.Size proposedSize, System.Drawing.Size maximumSize)
        {
            // Both arguments are ignored; the size always comes from InitialSize.
            Size = InitialSize;
        }

        #endregion

        #endregion

        #region Properties

        public System.Drawing.Size InitialSize
        {
            get
            {
                // Measuring with width 400 and height 0 lets the table report the height it needs
                // at the fixed dialog width.
                var tableSize = _table.GetPreferredSize(new System.Drawing.Size(400, 0));
                // With the designer sizes (header 6, footer 61) and a table height of 265, this
                // gives 400 by 333.
                return new System.Drawing.Size
                    {
                        Width = 400,
                        Height = _header.Height + tableSize.Height + _footer.Height + 1
                    };
            }
        }

        #endregion

        #region Event Handlers

        private void TestQueryView_ViewModelBinding(object sender, EventArgs e)
        {
            // A direct cast, so binding throws if the view model is any other type.
            var viewModel = (TestQueryViewModel)ViewModel;

            ControlBindings
                .AddBinding(_text.TextEdit, x => x.EditValue, viewModel, x => x.Text);

            // One-way only, because the field is read-only. A ChannelId of 0 shows the None
            // resource and no icon; any other id shows its formatted display name and a 16-pixel
            // image of the resource type taken from the session cache.
            ControlBindings
                .AddOneWayBinding(_source.CscIconTextEditButton.IconTextEdit, x => x.EditValue, viewModel, x => x.ChannelId,
                                  x => x == 0
                                           ? Properties.Resources.None
                                           : x.FormatWith(Globals.Formatters.ResourceDisplayNameFormatter))
                .AddOneWayNotifyPropertyChangedBinding(_source.CscIconTextEditButton.IconTextEdit, x => x.Image, viewModel, x => x.ChannelId,
                                                       x => x != 0
                                                                ? ImageHelper.GetImage16(
                                                                    CsObjectHelpers.GetResourceImageType(x,
                                                                                                         Globals.
                                                                                                             CurrentSession
                                                                                                             .
                                                                                                             DataReader
                                                                                                             .Cache))
                                                                : null);

            // The Change button is the only way the channel is altered from this view.
            ControlBindings
                .AddCommandBinding(_source.CscIconTextEditButton.SimpleButton, viewModel.ChangeTargetCommand,
                                   BindingOptions.Dirty);


            // Keeps the selected flag and the view model's TagFlags in step, updating on property
            // change in both directions.
            ControlBindings
                .AddNotifyPropertyChangedBinding(_radioEditGroup, x => x.Value,
                                                 viewModel, x => x.TagFlags,
                                                 null, null,
                                                 ControlUpdateMode.OnPropertyChanged,
                                                 ControlUpdateMode.OnPropertyChanged);

            ControlBindings
                .AddCommandBinding(_ok, viewModel, x => x.OkCommand, BindingOptions.Safe, BindingOptions.Dirty)
                .AddCommandBinding(_cancel, viewModel, x => x.CancelCommand, BindingOptions.Safe, BindingOptions.Dirty);
        }

        private void TestQueryView_ViewModelUnbinding(object sender, EventArgs e)
        {
            // Dropping every binding here stops bindings to an earlier view model from piling up
            // when binding runs again.
            ControlBindings.Clear();
        }

        #endregion
    }
}
