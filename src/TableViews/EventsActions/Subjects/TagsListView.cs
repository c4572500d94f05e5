/*
 * Two view models for tag screens. TagsPageViewModel builds its own TagsGridViewModel once, in its
 * constructor. TestQueryViewModel drives a dialog that edits query text, tag flags and a channel
 * id. A real change to the text or the flags, or a new channel, calls Update. OK validates before
 * closing with true, and Cancel closes with false.
 */
using System.Windows.Threading;
using CentralServer;
using Garvanex.Controls.Grids.Helpers;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Csc.Infrastructure.Utililities.Controls;
using Garvanex.Shell.Views.Common;
using Csc.Views;
using DevExpress.XtraEditors;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.TableViews.EventsActions.Tags;
using Garvanex.Controls.Grids.CustomGrid;

namespace Garvanex.Shell.Views.TableViews.EventsActions.Subjects
{
    [View(typeof(TagsListView))]
    public class TagsPageViewModel : PageViewModel
    {
        public TagsGridViewModel TagsGridViewModel { get; private set; }

        public TagsPageViewModel()
            : base()
        {
            // The grid model is created once, so it stays non-null for the life of the page;
            // TagsListView's search handler forwards search text to it without checking.
            TagsGridViewModel = new TagsGridViewModel();
        }

        public TestMultiPageViewModel Parent { get; set; }
    }

    public sealed class TestQueryViewModel : DialogViewModel
    {
        private string _text;
        /// <summary>
        /// Starts as TagFlags.Excluded until the dialog's user picks other flags.
        /// </summary>
        private TagFlags _tagFlags = TagFlags.Excluded;

        public TestQueryViewModel()
        {
            Caption = Resources.TestQueryViewModel_TestQueryViewModel_Test_query;
            IconBitmap = Images.icon_16_subjects;
            ChangeTargetCommand = new HardCommand(ExecuteChangeTargetCommand, null);
            OkCommand = new HardCommand(ExecuteOkCommand, CanExecuteOkCommand);
            CancelCommand = new HardCommand(ExecuteCancelCommand, CanExecuteCancelCommand);
        }

        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public TagFlags TagFlags
        {
            get { return _tagFlags; }
            set
            {
                // Update runs only when SetField reports a changed value, so assigning the same
                // flags again does nothing.
                if (SetField(ref _tagFlags, value))
                {
                    Update();
                }
            }
        }

        public ICommand OkCommand { get; }

        public ICommand CancelCommand { get; }

        public int ChannelId { get; set; }

        /// <summary>
        /// How many tags a test query returns at most.
        /// </summary>
        public int MaxResults { get; set; } = 100;

        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public string Text
        {
            get { return _text; }
            set
            {
                if (SetField(ref _text, value))
                {
                    Update();
                }
            }
        }

        public ICommand ChangeTargetCommand { get; }

        private bool CanExecuteCancelCommand()
        {
            return true;
        }

        private bool CanExecuteOkCommand()
        {
            return true;
        }

        private void ExecuteCancelCommand()
        {
            Close(false);
        }

        private void ExecuteChangeTargetCommand()
        {
            // The current ChannelId is wrapped in a Resource and passed by ref to the picker; only
            // when the picker returns true are ChannelId and the dialog updated.
            var channel = new Resource()
            {
                Id = ChannelId
            } as IResource;

            if (Common.Utils.SelectChannel(ref channel))
            {
                ChannelId = channel.Id;
                Update();
            }
        }

        private void ExecuteOkCommand()
        {
            // A failed validation raises the error and leaves the dialog open; Close(true) is
            // reached only after validation passes.
            if (!Validate())
            {
                RaiseValidationError();
                return;
            }

            Close(true);
        }
    }
}
