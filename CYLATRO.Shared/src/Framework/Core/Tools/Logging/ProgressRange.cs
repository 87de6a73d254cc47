using System;

namespace CYLATRO.Framework.Core.Tools.Logging
{
    /// <summary>
    /// The part of a whole run's progress (in percent) that one step reports into: the step's own 0 to 100 maps onto
    /// Min to Max.
    /// </summary>
    public sealed class ProgressRange
    {
        private ProgressRange(int min, int max)
        {
            Min = min;
            Max = max;
        }

        public static ProgressRange Full => new ProgressRange(0, 100);

        public int Min { get; }

        public int Max { get; }

        /// <summary>The range from <paramref name="min"/> to <paramref name="max"/> percent (0 to 100).</summary>
        public static ProgressRange CreateFromRange(int min, int max)
        {
            if (min < 0 || max > 100 || min > max)
            {
                throw new ArgumentOutOfRangeException(nameof(min), $"{min}..{max} is no part of 0..100");
            }

            return new ProgressRange(min, max);
        }

        /// <summary>The step's own percentage as a percentage of the whole run (e.g. 50 in 20..60 is 40).</summary>
        /// <summary>
        /// Step <paramref name="step"/> (from 0) of <paramref name="count"/> equal steps: with 4 steps, step 1 covers
        /// 25 to 50; no step reaches past 100.
        /// </summary>
        public static ProgressRange CreateFromSteps(int step, int count)
        {
            return count <= 0 ? Full : new ProgressRange(Math.Min(100, Math.Max(0, step) * 100 / count), Math.Min(100, (Math.Max(0, step) + 1) * 100 / count));
        }

        public int Map(int percent)
        {
            return Min + (Max - Min) * Math.Max(0, Math.Min(100, percent)) / 100;
        }

        /// <summary>This range inside the given outer one (e.g. 0..50 inside 20..60 is 20..40).</summary>
        public ProgressRange Within(ProgressRange outer)
        {
            return outer == null ? this : new ProgressRange(outer.Map(Min), outer.Map(Max));
        }
    }
}
