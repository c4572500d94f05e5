/*
 * Tests commands and dialog closing. HardCommand runs its action only while its predicate allows
 * it. Inside a CommandViewModel, a real state change raises CanExecuteChanged and StateChanged
 * once. The generic command passes its parameter to both delegates. DialogViewModel lets a Closing
 * handler refuse Close and records the accepted result.
 */
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Csc.Infrastructure.Bindings.Commands.Generic;
using Xunit;

namespace Garvanex.Shell.Tests.Infrastructure
{
    public class CommandTests
    {
        private sealed class Editor : CommandViewModel
        {
            private bool _hasItem;

            public Editor()
            {
                ApplyCommand = new HardCommand(() => Applied++, () => HasItem);
            }

            public ICommand ApplyCommand { get; }

            public int Applied { get; private set; }

            public bool HasItem
            {
                get => _hasItem;
                // Through SetField2, a real change raises StateChanged and CanExecuteChanged once;
                // setting the same value again raises neither, which is why raised stays 1.
                set => SetField2(ref _hasItem, value);
            }
        }

        [Fact]
        public void CanExecuteFollowsPredicateAndStateChangesRaiseCanExecuteChanged()
        {
            var editor = new Editor();
            var raised = 0;
            var stateChanged = 0;
            editor.ApplyCommand.CanExecuteChanged += (s, e) => raised++;
            editor.StateChanged += (s, e) => stateChanged++;

            Assert.False(editor.ApplyCommand.CanExecute(null));
            // Execute checks the predicate and does nothing while it is false.
            editor.ApplyCommand.Execute(null);
            Assert.Equal(0, editor.Applied);

            editor.HasItem = true;
            Assert.Equal(1, raised);
            Assert.Equal(1, stateChanged);
            Assert.True(editor.ApplyCommand.CanExecute(null));
            editor.ApplyCommand.Execute(null);
            Assert.Equal(1, editor.Applied);

            editor.HasItem = true;
            Assert.Equal(1, raised);
        }

        [Fact]
        public void SetCanExecuteRaisesTheEvent()
        {
            // Without a predicate the command can always execute; SetCanExecute only raises
            // CanExecuteChanged.
            var command = new HardCommand(() => { });
            var raised = 0;
            command.CanExecuteChanged += (s, e) => raised++;

            command.SetCanExecute();

            Assert.Equal(1, raised);
            Assert.True(command.CanExecute(null));
        }

        [Fact]
        public void GenericCommandPassesItsParameter()
        {
            string executed = null;
            var command = new HardCommand<string>(x => executed = x, x => x != "no");

            // The object casts go through the non-generic path, which hands the parameter to the
            // typed delegates.
            Assert.False(command.CanExecute((object)"no"));
            command.Execute((object)"yes");
            Assert.Equal("yes", executed);
            // Execute with "no" fails the predicate, so executed keeps "yes".
            command.Execute((object)"no");
            Assert.Equal("yes", executed);
        }

        private sealed class Dialog : DialogViewModel
        {
            public bool Refuse { get; set; }

            public Dialog()
            {
                Closing += (s, e) => e.Cancel = Refuse;
            }
        }

        [Fact]
        public void DialogCloseCanBeRefusedAndRecordsTheResult()
        {
            var dialog = new Dialog { Refuse = true };
            var requested = 0;
            dialog.RequestClose += (s, e) => requested++;

            // A refused Close returns false, leaves IsAccepted null and raises no RequestClose,
            // since requested is 1 only after the later close.
            Assert.False(dialog.Close(true));
            Assert.Null(dialog.IsAccepted);

            dialog.Refuse = false;
            Assert.True(dialog.Close(true));
            Assert.Equal(1, requested);
            Assert.True(dialog.IsAccepted);
            // Result holds the value passed to Close.
            Assert.True((bool)dialog.Result);
        }
    }
}
