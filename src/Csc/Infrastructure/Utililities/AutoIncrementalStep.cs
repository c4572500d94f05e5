using System;

namespace Csc.Infrastructure.Utililities
{
    /// <summary>
    /// A waiting time that grows by a fixed increment up to a ceiling (increment 2 s, maximum 5 s:
    /// 2, 4, 5, 5 s…); Reset returns it to zero.
    /// </summary>
    public class AutoIncrementalStep
    {
        private readonly TimeSpan _increment;
        private readonly TimeSpan _max;

        public AutoIncrementalStep(TimeSpan increment, TimeSpan max)
        {
            _increment = increment;
            _max = max;
        }

        public TimeSpan Step { get; private set; }

        public void Increment()
        {
            var step = Step < _max ? Step + _increment : Step;
            Step = step > _max ? _max : step;
        }

        public void Reset()
        {
            Step = TimeSpan.Zero;
        }
    }
}
