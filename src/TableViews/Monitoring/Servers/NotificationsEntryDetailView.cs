/*
 * Shows a server's monitoring notifications in a dialog, and also defines a small handler that
 * relays archive-management progress. NotificationsEntryDetailDialogViewModel wraps a
 * NotificationsEntryDetailViewModel, takes its caption and closes the dialog through OkCommand.
 * When a view model is bound, the view casts it to that dialog type and hands the inner model to
 * its grid; unbinding detaches the grid and clears the control bindings. Key presses are passed to
 * the grid only when the grid reports it can handle them.
 */
using CentralServer;
using Clt;
using Clt.DomainResources;
using Garvanex.Controls.Controls;
using Csc.Data;
using Csc.Infrastructure;
using Csc.Infrastructure.Bindings.Commands;
using static Csc.Infrastructure.Extensions.ContextSwitcher;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;
using Csc.Infrastructure.Bindings;
using System;
using System.ComponentModel.DataAnnotations;
using System.Drawing;
using System.Windows.Forms;

namespace Garvanex.Shell.Views.TableViews.Monitoring.Servers
{
    //This class is clt HandleManageArchive handler implementation
    public class ManagedManageArchiveHandler : IManagedManageArchiveHandler
    {
        /// <summary>
        /// Both values are set once in the constructor and only exposed here, never changed.
        /// </summary>
        public readonly ManageArchiveRequest Request;
        public readonly SharedClipGridItem SourceItem;

        public ManagedManageArchiveHandler(SharedClipGridItem sourceItem, ManageArchiveRequest request)
        {
            this.SourceItem = sourceItem;
            this.Request = request;
        }

        public event EventHandler<ManageArchiveHandlerArgs> ManageArchiveProgress;

        public void OnManageArchiveProgress(ManageArchiveHandlerArgs args)
        {
            // With no subscribers the null-conditional call does nothing, so progress can be
            // reported before anyone listens.
            this.ManageArchiveProgress?.Invoke(this, args);
        }
    }

    public class NotificationsEntryDetailDialogViewModel : DialogViewModel
    {
        #region Constructors

        public NotificationsEntryDetailDialogViewModel(NotificationsEntryDetailViewModel model)
        {
            // The caption is copied once here, so a later change to the inner model's title is not
            // picked up.
            this.Caption = model.Caption;
            this.InnerModel = model;

            this.OkCommand = new HardCommand(this.ExecuteOkCommand);
        }

        #endregion Constructors

        #region Public properties

        public override Bitmap IconBitmap
        {
            get { return (Bitmap)ImageHelper.GetImage16(ImageType.System); }
        }

        public NotificationsEntryDetailViewModel InnerModel
        {
            get;
            private set;
        }

        public ICommand OkCommand
        {
            get;
            private set;
        }
        #endregion Public properties

        #region Protected methods

        protected virtual void ExecuteOkCommand()
        {
            // Closing with true marks the dialog as confirmed.
            this.Close(true);
        }

        #endregion Protected methods
    }

    public partial class NotificationsEntryDetailView : CscXtraView, IDialogView
    {
        #region Constructors

        public NotificationsEntryDetailView()
        {
            InitializeComponent();
            // Hooked in the constructor so the grid follows every later ViewModel assignment, not
            // just the first.
            this.ViewModelBinding += this.ArchiveStatsEntryDetailView_ViewModelBinding;
            this.ViewModelUnbinding += this.ArchiveStatsEntryDetailView_ViewModelUnbinding;
        }

        #endregion Constructors

        #region Private methods

        #region IInputEventPerformer

        public new void PerformOnKeyDown(KeyEventArgs e)
        {
            // Keys the grid cannot handle are dropped here rather than passed to the base view,
            // whose method this one hides with new.
            if (_grid.CanPerformOnKeyDown(e))
            {
                _grid.PerformOnKeyDown(e);
                return;
            }
        }

        public new bool CanPerformOnKeyDown(KeyEventArgs e)
        {
            if(_grid.CanPerformOnKeyDown(e))
            {
                return true;
            }
            return false;
        }
        #endregion
        
        private void ArchiveStatsEntryDetailView_ViewModelUnbinding(object sender, EventArgs e)
        {
            // Detaching the grid keeps it from holding the previous inner model once the view's
            // model is removed.
            _grid.ViewModel = null;
            this.ControlBindings.Clear();
        }

        private void ArchiveStatsEntryDetailView_ViewModelBinding(object sender, EventArgs e)
        {
            // A view model of any other type makes this cast throw InvalidCastException.
            var viewModel = (NotificationsEntryDetailDialogViewModel) ViewModel;

            _grid.ViewModel = viewModel.InnerModel;
        }
        #endregion Private methods

        #region Interface implementations
        #region IDialogView

        public IDialogViewModel DialogViewModel
        {
            get { return (IDialogViewModel) this.ViewModel; }
        }

        public IButtonControl AcceptButton
        {
            // No accept button is offered; the OK button is returned as the cancel button below,
            // so the dialog's single button is the one that dismisses it.
            get { return null; }
        }

        public IButtonControl CancelButton
        {
            get { return _ok; }
        }

        #endregion IDialogView
        #endregion Interface implementations
    }
}
