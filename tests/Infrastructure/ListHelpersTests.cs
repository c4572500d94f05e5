/*
 * Checks a set of list and UI helpers, mostly inside UiThread.Run. These are list synchronization
 * with conversion, list events suspended into one Reset, a nesting use counter, per-item
 * validation, a thread-pool switch, HTML markup helpers, command-line argument lookup, enum
 * display names and flag tests, and text parsing helpers.
 */
using System.Collections.Generic;
using System.ComponentModel;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Utililities;
using Csc.Infrastructure.Validation.Generic;
using Xunit;
using BindingHelpers = Csc.Infrastructure.Bindings.Helpers;

namespace Garvanex.Shell.Tests.Infrastructure
{
    public class ListHelpersTests
    {
        [Fact]
        public void SynchronizationManagerFollowsTheSource()
        {
            UiThread.Run(() =>
            {
                var source = new BindingList<int> { 1, 2 };
                var target = new BindingList<string>();
                var changes = new List<ListChangedType>();
                // Nothing is copied until Start; each source item is mapped through the converter.
                var manager = source.CreateSynchronizationManager(target, x => "#" + x);
                manager.TargetListChanged += (s, e) => changes.Add(e.ListChangedType);
                // Start fills the target from the source and reports that as one Reset.
                manager.Start();
                Assert.Equal(new[] { "#1", "#2" }, target);

                source.Insert(1, 5);
                source.RemoveAt(0);
                // Trace: [1,2] becomes [1,5,2] after the insert and [5,2] after the removal, each
                // mirrored as its own add or delete.
                Assert.Equal(new[] { "#5", "#2" }, target);
                Assert.Equal(new List<ListChangedType> { ListChangedType.Reset, ListChangedType.ItemAdded, ListChangedType.ItemDeleted }, changes);

                // After Stop the target no longer follows, so adding 9 leaves two items.
                manager.Stop();
                source.Add(9);
                Assert.Equal(2, target.Count);
            });
        }

        [Fact]
        public void SuspendedListRaisesOneReset()
        {
            UiThread.Run(() =>
            {
                var list = new UiBindingList<int>();
                var events = new List<ListChangedType>();
                list.ListChanged += (s, e) => events.Add(e.ListChangedType);

                list.Reset(new[] { 1, 2, 3 });
                // Inside the block, Add and RemoveAt raise nothing; disposal raises one Reset,
                // which is the second entry in events.
                using (BindingHelpers.SuspendListChangedEvents(list, true))
                {
                    list.Add(4);
                    list.RemoveAt(0);
                }

                Assert.Equal(new[] { 2, 3, 4 }, list);
                Assert.Equal(new List<ListChangedType> { ListChangedType.Reset, ListChangedType.Reset }, events);
            });
        }

        [Fact]
        public void MonitorIsBusyUntilTheLastUseEnds()
        {
            UiThread.Run(() =>
            {
                var monitor = new SimpleMonitor();
                var released = 0;
                monitor.Released += (s, e) => released++;

                // Uses nest as a count: ending the inner use keeps the monitor busy, and Released
                // fires only when the last use ends.
                using (monitor.Use())
                {
                    using (monitor.Use())
                    {
                        Assert.True(monitor.IsBusy);
                    }

                    Assert.True(monitor.IsBusy);
                    Assert.Equal(0, released);
                }

                Assert.False(monitor.IsBusy);
                Assert.Equal(1, released);
            });
        }

        private sealed class Row
        {
            public string Name { get; set; }
        }

        [Fact]
        public void ValidatorRunsTheRulesOfItsKindOnOneItem()
        {
            UiThread.Run(() =>
            {
                var validator = new Validator<Row>();
                // This rule is tied to Name, so its error is found under that property name; the
                // second rule is a warning without a property.
                validator.AddRule(x => x.Name, x => !string.IsNullOrEmpty(x.Name), x => "Name is empty");
                validator.AddRule(x => x.Name != "admin", x => "Reserved", Csc.Infrastructure.Validation.ValidationSeverity.Warning);
                var row = new Row();

                var result = validator.Validate(row);
                Assert.False(result.IsValid);
                // The error's Source is the item that was validated.
                Assert.Equal("Name is empty", result.GetError(nameof(Row.Name)).Message);
                Assert.Same(row, result.GetError(nameof(Row.Name)).Source);

                row.Name = "admin";
                // Validating only Name runs that property's rule, which "admin" passes; the
                // whole-item Validate also reports the Reserved warning.
                Assert.True(validator.Validate(row, nameof(Row.Name)).IsValid);
                Assert.True(validator.Validate(row).HasWarnings);
            });
        }

        [Fact]
        public async System.Threading.Tasks.Task SwitchToThreadPoolContinuesOnAPoolThread()
        {
            // This test runs outside UiThread.Run; after the await, the code continues on a pool
            // thread.
            await Csc.Infrastructure.Extensions.ContextSwitcher.SwitchToThreadPool();

            Assert.True(System.Threading.Thread.CurrentThread.IsThreadPoolThread);
        }

        [Fact]
        public void HtmlMarkupEscapesTextAndNestsTags()
        {
            UiThread.Run(() =>
            {
                // Escaping is applied to the text before Bold wraps it, so only the inner text is
                // escaped.
                Assert.Equal("<b>a &lt;b&gt;</b>", Csc.Infrastructure.Tools.DxHtmlTools.Bold(Csc.Infrastructure.Tools.DxHtmlTools.EscapeHtmlTags("a <b>")));
                Assert.Equal("<color=#FF0000>x</color>", Csc.Infrastructure.Tools.DxHtmlTools.Color("x", System.Drawing.Color.Red));
                // An Em size is written as a signed offset, so 3 becomes +3.
                Assert.Equal("<size=+3>x</size>", Csc.Infrastructure.Tools.DxHtmlTools.Size("x", 3, Csc.Infrastructure.Tools.DxHtmlTools.SizeKind.Em));
            });
        }

        private enum Switch
        {
            [Csc.Infrastructure.CommandLine.CommandArgument(Argument = "/firstrun")]
            FirstRun,
            Other
        }

        [Fact]
        public void ArgumentParserFindsTheValueOfAnArgument()
        {
            UiThread.Run(() =>
            {
                var parser = new Csc.Infrastructure.CommandLine.ArgumentParser<Switch>();

                // The lookup ignores case, and a value without the attribute is not found.
                Assert.Equal(Switch.FirstRun, parser.GetArgument("/FirstRun"));
                Assert.Null(parser.GetArgument("/other"));
            });
        }

        [System.Flags]
        private enum Rights
        {
            [System.ComponentModel.Description("Read access")]
            Read = 1,
            Write = 2,
            Delete = 4
        }

        [Fact]
        public void EnumsShowTheirDisplayNamesAndFlagsAreTested()
        {
            UiThread.Run(() =>
            {
                Assert.Equal("Read access", Csc.Infrastructure.Utililities.Controls.UiTextExtensions.GetEnumDisplayName(Rights.Read));
                // Combined flags are joined with ", ", and a flag without a Description shows its
                // name.
                Assert.Equal("Read access, Write", Csc.Infrastructure.Utililities.Controls.UiTextExtensions.GetEnumDisplayName(Rights.Read | Rights.Write));
                // HasAnyFlag is true when any bit is shared, here Delete.
                Assert.True(Csc.Infrastructure.Extensions.EnumExtensions.HasAnyFlag(Rights.Read | Rights.Delete, Rights.Write | Rights.Delete));
                Assert.False(Csc.Infrastructure.Extensions.EnumExtensions.HasAnyFlag(Rights.Read, Rights.Write));
                // 7 is the first element above 5, at index 1.
                Assert.Equal(1, new[] { 5, 7, 9 }.IndexOfFirst(x => x > 5));
                Assert.Equal("d", new Dictionary<string, string>().GetValueOrDefault("k", "d"));
            });
        }

        [Fact]
        public void HelpersParseEnteredText()
        {
            UiThread.Run(() =>
            {
                // The text is trimmed; text that does not parse gives null; empty text gives the
                // default passed in, 7.
                Assert.Equal(12, BindingHelpers.ParseInt(" 12 "));
                Assert.Null(BindingHelpers.ParseInt("x"));
                Assert.Equal(7, BindingHelpers.ParseInt("", 7));
                // "#102030" gives R 0x10, G 0x20, B 0x30 with full alpha.
                Assert.Equal(System.Drawing.Color.FromArgb(255, 0x10, 0x20, 0x30), BindingHelpers.ParseColor("#102030"));
            });
        }
    }
}
