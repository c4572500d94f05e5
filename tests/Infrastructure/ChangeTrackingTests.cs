/*
 * Covers what ChangeableViewModel counts as a change. Values are snapshotted by ResetChanges, then
 * compared by DetectChanges or by setters that go through SetField2. The tests cover which members
 * are tracked and how auto-properties, lists, arrays with a comparer type, sub-models, extra
 * delegates and tracked fields are compared. They also check which events fire when IsChanged
 * flips.
 */
using System.Collections.Generic;
using System.ComponentModel;
using Csc.Infrastructure.Bindings;
using Xunit;

namespace Garvanex.Shell.Tests.Infrastructure
{
    public class ChangeTrackingTests
    {
        private sealed class Item : ChangeableViewModel
        {
            private string _name;

            public Item()
            {
                Tags = new List<string>();
            }

            [TrackChanges]
            [NotifyPropertyChanged(false)]
            public string Name
            {
                get => _name;
                // Because of SetField2, setting Name updates IsChanged at once, without a
                // DetectChanges call.
                set => SetField2(ref _name, value);
            }

            [TrackChanges]
            public int Port { get; set; }

            /// <summary>
            /// With TreatNullAsEmpty, a null original and an empty current value count as equal.
            /// </summary>
            [TrackChanges(TrackChangesDetectionOptions.TreatNullAsEmpty)]
            public string Note { get; set; }

            [TrackChanges]
            public List<string> Tags { get; set; }

            public int Untracked { get; set; }

            /// <summary>
            /// The comparer type compares the arrays by content, so a new array with equal points
            /// is not a change.
            /// </summary>
            [TrackChanges(typeof(Csc.Infrastructure.Utililities.EqualityComparer))]
            public Point[] Points { get; set; }
        }

        private sealed class Point
        {
            public int X { get; set; }

            public int Y { get; set; }
        }

        [Fact]
        public void ComparerTypeComparesReloadedValuesByContent()
        {
            var item = new Item { Points = new[] { new Point { X = 1, Y = 2 } } };
            item.ResetChanges();

            item.Points = new[] { new Point { X = 1, Y = 2 } };
            item.DetectChanges();
            Assert.False(item.IsChanged);

            item.Points = new[] { new Point { X = 1, Y = 3 } };
            item.DetectChanges();
            Assert.True(item.IsPropertyChanged(nameof(Item.Points)));
        }

        [Fact]
        public void SetTrackedPropertyMakesChangedUntilReset()
        {
            var item = new Item { Name = "a", Port = 80 };
            item.ResetChanges();
            Assert.False(item.IsChanged);

            item.Name = "b";
            Assert.True(item.IsChanged);
            Assert.True(item.IsPropertyChanged(nameof(Item.Name)));
            Assert.False(item.IsPropertyChanged(nameof(Item.Port)));
            // The original value is the one snapshotted by the last ResetChanges.
            Assert.True(item.TryGetOriginalValue(nameof(Item.Name), out var original));
            Assert.Equal("a", original);

            item.ResetChanges();
            Assert.False(item.IsChanged);
            Assert.False(item.IsPropertyChanged(nameof(Item.Name)));
        }

        [Fact]
        public void AutoPropertyIsSeenByDetectChangesAndSettingBackClearsIt()
        {
            var item = new Item { Port = 80 };
            item.ResetChanges();

            item.Port = 81;
            // An auto-property setter has no hook, so the edit is seen only when DetectChanges
            // runs.
            Assert.False(item.IsChanged);
            item.DetectChanges();
            Assert.True(item.IsChanged);

            item.Port = 80;
            // Setting the value back to 80 and calling UpdateState clears the change again.
            item.UpdateState();
            Assert.False(item.IsChanged);
        }

        [Fact]
        public void UntrackedAndNullAsEmptyDoNotCount()
        {
            var item = new Item();
            item.ResetChanges();

            item.Untracked = 5;
            // Untracked has no attribute, and null to empty is equal under TreatNullAsEmpty, so
            // neither edit counts.
            item.Note = string.Empty;
            item.DetectChanges();
            Assert.False(item.IsChanged);
        }

        [Fact]
        public void ListEditsAreChanges()
        {
            var item = new Item();
            item.Tags.Add("x");
            item.ResetChanges();

            // The same list instance is edited in place and still counts as changed, so the
            // snapshot is compared by contents; removing "y" makes it unchanged again.
            item.Tags.Add("y");
            item.DetectChanges();
            Assert.True(item.IsPropertyChanged(nameof(Item.Tags)));

            item.Tags.Remove("y");
            item.DetectChanges();
            Assert.False(item.IsChanged);
        }

        [Fact]
        public void ResetOriginalValueAcceptsOneProperty()
        {
            var item = new Item { Name = "a", Port = 1 };
            item.ResetChanges();
            item.Name = "b";
            item.Port = 2;

            // Only Name takes its current value as the new original; Port stays changed, so
            // IsChanged remains true.
            item.ResetOriginalValue(nameof(Item.Name));
            item.DetectChanges();
            Assert.False(item.IsPropertyChanged(nameof(Item.Name)));
            Assert.True(item.IsChanged);
        }

        [Fact]
        public void IsChangedRaisesPropertyChangedAndEvents()
        {
            var item = new Item { Name = "a" };
            item.ResetChanges();
            var names = new List<string>();
            var changedChanged = 0;
            var reset = 0;
            item.PropertyChanged += (s, e) => names.Add(e.PropertyName);
            item.IsChangedChanged += (s, e) => changedChanged++;
            item.ChangesReset += (s, e) => reset++;

            item.Name = "b";
            item.ResetChanges();

            Assert.Contains(nameof(Item.Name), names);
            Assert.Contains(nameof(Item.IsChanged), names);
            // IsChangedChanged fires twice: once when the Name edit turns IsChanged on, and once
            // when the reset turns it off.
            Assert.Equal(2, changedChanged);
            Assert.Equal(1, reset);
        }

        private sealed class Parent : ChangeableViewModel
        {
            public Parent()
            {
                Child = new Item();
                // Registering the child makes its changes count for the parent and makes the
                // parent's ResetChanges reset the child too.
                RegisterSubModel(() => Child);
                // The delegate adds an extra condition: Dirty alone makes the parent changed.
                RegisterGetIsChangedDelegate(() => Dirty);
            }

            public Item Child { get; }

            public bool Dirty { get; set; }
        }

        [Fact]
        public void SubModelsAndDelegatesCountAndAreReset()
        {
            var parent = new Parent();
            parent.ResetChanges();

            parent.Child.Port = 3;
            parent.DetectChanges();
            Assert.True(parent.IsChanged);

            parent.ResetChanges();
            Assert.False(parent.Child.IsChanged);
            Assert.False(parent.IsChanged);

            parent.Dirty = true;
            parent.DetectChanges();
            Assert.True(parent.IsChanged);
        }

        private sealed class Handlers : ChangeableViewModel
        {
            private string _original;

            public Handlers()
            {
                // The handler runs on every reset, so IsListChanged is false right after
                // ResetChanges.
                ChangesReset += (s, e) => _original = Current;
            }

            public string Current { get; set; }

            [TrackChanges]
            public bool IsListChanged => _original != Current;
        }

        /// <summary>
        /// A tracked "list changed" flag that the view model clears on ChangesReset (the channel's message handlers)
        /// counts as unchanged after the reset, and as changed once the list changes again.
        /// </summary>
        [Fact]
        public void AFlagClearedOnChangesResetIsUnchangedAfterTheReset()
        {
            var item = new Handlers { Current = "[]" };
            item.ResetChanges();
            // DetectChanges compares the false snapshot with the still-false flag.
            item.DetectChanges();
            Assert.False(item.IsChanged);

            item.Current = "[1]";
            item.DetectChanges();
            Assert.True(item.IsChanged);
        }

        private sealed class Rtsp : ChangeableViewModel
        {
            [TrackChanges]
            private int? _port;

            public int? Port
            {
                get => _port;
                set => _port = value;
            }
        }

        /// <summary>
        /// A [TrackChanges] field counts as a tracked property does (the RTSP page's port, a storage's directories).
        /// </summary>
        [Fact]
        public void ATrackedFieldCounts()
        {
            var item = new Rtsp { Port = 554 };
            item.ResetChanges();
            item.Port = 8554;
            item.DetectChanges();
            Assert.True(item.IsChanged);
        }
    }
}
