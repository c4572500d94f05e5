using System.Drawing;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;
using Csc.Data;

namespace Garvanex.Shell.Views.TableViews.EventsActions.Counters
{
    /// <summary>
    /// View model of counter data dialog
    /// </summary>
    public class CounterDataDetailDialogViewModel : DialogViewModel
    {
        #region constructors...........................................................................

        /// <summary>
        /// Constructor
        /// </summary>
        public CounterDataDetailDialogViewModel(CounterDataTableViewModel model)
            : base()
        {
            this.Caption = Resources.ViewType_Counters;
            // The view binds its grid, search box and refresh button to this table model.
            this.InnerModel = model;
            // OK only closes the dialog and runs no command of its own.
            this.OkCommand = new HardCommand(this.ExecuteOkCommand);
        }
        #endregion

        #region properties ............................................................................

        /// <summary>
        /// Gets icon of dialog
        /// </summary>
        public override Bitmap IconBitmap
        {
            get { return (Bitmap)ImageHelper.GetImage16(ImageType.CounterDataDetail); }
        }

        /// <summary>
        /// Gets the data table model.
        /// </summary>
        public CounterDataTableViewModel InnerModel
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets the ok command
        /// </summary>
        public ICommand OkCommand
        {
            get;
            private set;
        }
        #endregion

        #region commands...............................................................

        /// <summary>
        /// Ok command execution
        /// </summary>
        protected virtual void ExecuteOkCommand()
        {
            // Closes with true, the same as any other use of the OK command.
            this.Close(true);
        }
        #endregion
    }
}
