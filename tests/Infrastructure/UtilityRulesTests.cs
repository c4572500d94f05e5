/*
 * Checks collection, enum, search, unit and formatter helpers with small traced inputs.
 * Comparisons and merges take two comparers: ByKey decides whether items are the same entry, and
 * ByAll decides whether their content matches. Search requires every word to appear in some text.
 * Multipliers choose the largest unit the value reaches. UpdateManager scopes nest, and state
 * updates are deferred to the outermost end. Formatters turn values into display text; comma
 * decimals are replaced with points so the checks do not depend on culture.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Extensions;
using Csc.Infrastructure.Utililities;
using Xunit;

namespace Garvanex.Shell.Tests.Infrastructure
{
    public class UtilityRulesTests
    {
        /// <summary>
        /// ByKey treats entries with the same key as the same item, and ByAll also requires equal
        /// values.
        /// </summary>
        private static readonly IEqualityComparer<KeyValuePair<int, string>> ByKey = new DelegateComparer((x, y) => x.Key == y.Key);
        private static readonly IEqualityComparer<KeyValuePair<int, string>> ByAll = new DelegateComparer((x, y) => x.Key == y.Key && x.Value == y.Value);

        [Flags]
        private enum Options
        {
            None = 0,
            A = 1,
            B = 2
        }

        [Fact]
        public void CompareSplitsByKeyAndContent()
        {
            UiThread.Run(() =>
            {
                var old = new[] { Item(1, "a"), Item(2, "b"), Item(3, "c") };
                var edited = new[] { Item(2, "b"), Item(3, "x"), Item(4, "d") };

                // Trace: key 4 is only in edited (added), key 1 is only in old (deleted), key 3
                // moves from "c" to "x" (updated), key 2 matches fully (unchanged), so the
                // collections are not the same.
                var same = CollectionHelpers.Compare(old, edited, ByKey, ByAll, out var added, out var deleted, out var updated, out var unchanged);

                Assert.False(same);
                Assert.Equal(new[] { 4 }, added.Select(x => x.Key));
                Assert.Equal(new[] { 1 }, deleted.Select(x => x.Key));
                Assert.Equal(new[] { "x" }, updated.Select(x => x.Value));
                Assert.Equal(new[] { 2 }, unchanged.Select(x => x.Key));
                // Order is ignored but repeats must match in number: {1,2,2} differs from {1,1,2}.
                Assert.True(CollectionHelpers.ContainSameElements(new[] { 1, 2, 2 }, new[] { 2, 1, 2 }));
                Assert.False(CollectionHelpers.ContainSameElements(new[] { 1, 2, 2 }, new[] { 1, 1, 2 }));
            });
        }

        [Fact]
        public void MergeKeepsLocalEditsOverLoadedItems()
        {
            UiThread.Run(() =>
            {
                var original = new[] { Item(1, "a"), Item(2, "b") };
                var current = new[] { Item(2, "local"), Item(5, "new") };
                var loaded = new[] { Item(1, "a"), Item(2, "server"), Item(3, "c") };

                // Trace: key 2 was edited locally, so "local" beats "server"; key 3 is new from
                // the server and is added; key 5 is new locally and is kept; key 1 is gone from
                // current, so it stays removed. The loaded list becomes the new original.
                CollectionHelpers.Merge(current, original, loaded, ByKey, ByAll, out var merged, out var newOriginal);

                Assert.Equal(new[] { "local", "c", "new" }, merged.Select(x => x.Value));
                Assert.Equal(loaded, newOriginal);
            });
        }

        [Fact]
        public void SetFlagChangesOnlyThatFlag()
        {
            UiThread.Run(() =>
            {
                Assert.Equal(Options.A | Options.B, Options.A.SetFlag(Options.B, true));
                Assert.Equal(Options.B, (Options.A | Options.B).SetFlag(Options.A, false));

                var flags = Options.A;
                // The ref overload returns whether the value changed: A is already set, so false;
                // clearing it returns true.
                Assert.False(EnumHelpers.SetFlag(ref flags, Options.A, true));
                Assert.True(EnumHelpers.SetFlag(ref flags, Options.A, false));
                Assert.Equal(Options.None, flags);
                // GetEnumValues includes None, in declared order.
                Assert.Equal(new[] { Options.None, Options.A, Options.B }, EnumHelpers.GetEnumValues<Options>());
            });
        }

        [Fact]
        public void SearchNeedsEveryWordInSomeText()
        {
            UiThread.Run(() =>
            {
                // The repeated space yields no empty word.
                var words = "cam  north".ParseSearchText();
                Assert.Equal(new[] { "cam", "north" }, words);
                // Each word must match some text regardless of case: "cam" is found in "Camera 1"
                // and "north" in "North gate".
                Assert.True(new[] { "Camera 1", "North gate" }.GetIsVisibleAll(words));
                Assert.False(new[] { "Camera 1", "South gate" }.GetIsVisibleAll(words));
                // With no reader, every row is visible.
                Assert.True(SearchHelpers.CalculateVisibility(null, 0, words));
                // Row 1 holds "Camera 2" and "South", so "north" fails; row 0 holds "North" and
                // passes.
                Assert.False(SearchHelpers.CalculateVisibility(new Reader(), 1, words));
                Assert.True(SearchHelpers.CalculateVisibility(new Reader(), 0, words));
            });
        }

        [Fact]
        public void MultiplierTakesTheLargestReachedPrefix()
        {
            UiThread.Run(() =>
            {
                // 34,594,560 reaches 10^6 but not 10^9, so the unit is M and the value is
                // 34,594,560 / 10^6 = 34.59456.
                var mult = Conversion.Multiplier.GetMultiplier(34_594_560L, Conversion.MultiplierType.Metric);
                Assert.Equal("M", mult.GetUnit(Conversion.UnitType.Information));
                Assert.Equal(34.59456, mult.Calculate(34_594_560L), 5);
                // 2048 reaches 1024 but not 1024², so the binary unit is Ki.
                Assert.Equal("Ki", Conversion.Multiplier.GetMultiplier(2048, Conversion.MultiplierType.Binary).GetUnit(Conversion.UnitType.Information));
            });
        }

        [Fact]
        public void UpdateManagerUpdatesOnceAtTheOutermostEnd()
        {
            UiThread.Run(() =>
            {
                var viewModel = new CommandViewModel();
                var updates = 0;
                viewModel.StateChanged += (s, e) => updates++;
                // Updates in either scope are held back, and one StateChanged is raised only when
                // the outer scope ends.
                using (new UpdateManager(viewModel, UpdateManager.UpdateMode.Blocked))
                {
                    using (new UpdateManager(viewModel))
                    {
                        viewModel.UpdateState();
                    }

                    viewModel.UpdateState();
                    Assert.Equal(0, updates);
                }

                Assert.Equal(1, updates);
            });
        }

        [Fact]
        public void DayFormatterNamesWeekAndCustomDays()
        {
            UiThread.Run(() =>
            {
                var formatter = new Csc.Infrastructure.Tools.Formatters.DayFormatter();
                Assert.True(Csc.Infrastructure.Tools.Formatters.DayFormatter.IsWeekDay(6));
                Assert.True(Csc.Infrastructure.Tools.Formatters.DayFormatter.IsCustomDay(7));
                Assert.False(Csc.Infrastructure.Tools.Formatters.DayFormatter.IsCustomDay(12));
                Assert.Equal(System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.GetDayName(DayOfWeek.Monday), 1.FormatWith(formatter));
                // Day 7 is the first custom day, so it shows as "Custom day 1".
                Assert.Equal("Custom day 1", 7.FormatWith(formatter));
            });
        }

        [Fact]
        public void FormattersShowValuesAsWords()
        {
            UiThread.Run(() =>
            {
                // 1536 / 1024 = 1.5 KiB.
                Assert.Equal("1.5 KiB", 1536.FormatWith(Csc.Infrastructure.Tools.Formatters.BytesFormatter.CreateBinaryByteFormatter(), null).Replace(',', '.'));
                // 12,000,000 / 10^6 = 12 Mbit/s.
                Assert.Equal("12 Mbit/s", 12_000_000L.FormatWith(Csc.Infrastructure.Tools.Formatters.BytesFormatter.CreateDecimalBitPerSecondFormatter()));
                Assert.Equal("no", false.FormatWith(new Csc.Infrastructure.Tools.Formatters.BoolFormatter("yes", "no")));
                // The display index is one higher than the value: 2 shows as "3".
                Assert.Equal("3", 2.FormatWith(new Csc.Infrastructure.Tools.Formatters.DisplayIndexFormatter()));
                Assert.Equal("2.5 s", 2.5.FormatWith(new Csc.Infrastructure.Tools.Formatters.GenericFormatter(), "{0:0.0} s").Replace(',', '.'));
                Assert.Equal("0xFF", 255.FormatWith(new Csc.Infrastructure.Tools.Formatters.HexFormatter()));
                Assert.Equal("1, 2", new[] { 1, 2 }.FormatWith(new Csc.Infrastructure.Tools.Formatters.ListFormatter(null)));
                // Tags are dropped, the entity is decoded and <br/> becomes a line break.
                Assert.Equal("a & b" + Environment.NewLine + "c", "<b>a &amp; b</b><br/>c".FormatWith(new Csc.Infrastructure.Tools.Formatters.HtmlToPlainTextFormatter()));
            });
        }

        private static KeyValuePair<int, string> Item(int key, string value) => new KeyValuePair<int, string>(key, value);

        private sealed class Reader : IRowReader
        {
            private readonly string[][] _rows = { new[] { "Camera 1", "North" }, new[] { "Camera 2", "South" } };

            public string[] SearchableColumnsInfo { get; } = { "Name", "Place" };

            /// <summary>
            /// The field name is turned into a column index through SearchableColumnsInfo, so it
            /// must be one of the listed names.
            /// </summary>
            public string GetDisplayText(int rowIndex, string fieldName) => _rows[rowIndex][Array.IndexOf(SearchableColumnsInfo, fieldName)];
        }

        private sealed class DelegateComparer : IEqualityComparer<KeyValuePair<int, string>>
        {
            private readonly Func<KeyValuePair<int, string>, KeyValuePair<int, string>, bool> _equals;

            public DelegateComparer(Func<KeyValuePair<int, string>, KeyValuePair<int, string>, bool> equals) => _equals = equals;

            public bool Equals(KeyValuePair<int, string> x, KeyValuePair<int, string> y) => _equals(x, y);

            /// <summary>
            /// The hash uses only the key; both comparers require equal keys, so equal items always
            /// hash alike.
            /// </summary>
            public int GetHashCode(KeyValuePair<int, string> obj) => obj.Key;
        }
    }
}
