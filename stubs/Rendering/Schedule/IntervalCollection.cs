// Stand-in for the Direct2D schedule library's step function over a key range [Start, End): every key has a value
// (Default until set); Add sets the value over a range, or from a key on until the next change. Enumerating gives
// the maximal intervals of equal value in order.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Csc.D2D2.Schedule
{
    public class IntervalCollection<TKey, TValue> : IEnumerable<IntervalCollection<TKey, TValue>.Interval>
        where TKey : IComparable<TKey>
    {
        private readonly SortedList<TKey, TValue> _steps = new SortedList<TKey, TValue>();

        public IntervalCollection(TKey start, TKey end, TValue defaultValue)
        {
            Start = start;
            End = end;
            Default = defaultValue;
            _steps[start] = defaultValue;
        }

        public TKey Start { get; }

        public TKey End { get; }

        public TValue Default { get; }

        /// <summary>
        /// The value at key (Default outside the range).
        /// </summary>
        public TValue this[TKey key]
        {
            get
            {
                if (key.CompareTo(Start) < 0 || key.CompareTo(End) >= 0)
                    return Default;
                var value = Default;
                foreach (var step in _steps)
                {
                    if (step.Key.CompareTo(key) > 0)
                        break;
                    value = step.Value;
                }
                return value;
            }
        }

        /// <summary>
        /// Sets value on [from, to) (clipped to the range); the value from to on stays.
        /// </summary>
        public void Add(TKey from, TKey to, TValue value)
        {
            if (from.CompareTo(Start) < 0)
                from = Start;
            if (to.CompareTo(End) > 0)
                to = End;
            if (from.CompareTo(to) >= 0)
                return;
            var after = this[to];
            foreach (var key in _steps.Keys.Where(k => k.CompareTo(from) >= 0 && k.CompareTo(to) <= 0).ToList())
                _steps.Remove(key);
            _steps[from] = value;
            if (to.CompareTo(End) < 0)
                _steps[to] = after;
            Compact();
        }

        /// <summary>
        /// Sets value from at until the next change.
        /// </summary>
        public void Add(TKey at, TValue value)
        {
            if (at.CompareTo(Start) < 0 || at.CompareTo(End) >= 0)
                return;
            _steps[at] = value;
            Compact();
        }

        public void Clear()
        {
            _steps.Clear();
            _steps[Start] = Default;
        }

        public IEnumerator<Interval> GetEnumerator()
        {
            var keys = _steps.Keys;
            for (var i = 0; i < keys.Count; i++)
            {
                var end = i + 1 < keys.Count ? keys[i + 1] : End;
                yield return new Interval(keys[i], end, _steps.Values[i]);
            }
        }

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

        private void Compact()
        {
            var comparer = EqualityComparer<TValue>.Default;
            for (var i = _steps.Count - 1; i > 0; i--)
            {
                if (comparer.Equals(_steps.Values[i], _steps.Values[i - 1]))
                    _steps.RemoveAt(i);
            }
        }

        public class Interval
        {
            public Interval(TKey start, TKey end, TValue value)
            {
                Start = start;
                End = end;
                Value = value;
            }

            public TKey Start { get; }

            public TKey End { get; }

            public TValue Value { get; }
        }
    }
}
