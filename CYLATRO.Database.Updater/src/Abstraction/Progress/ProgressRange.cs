namespace CYLATRO.Database.Update.Abstraction.Progress
{
    /// <summary>
    /// The part (in percent of the whole run) that one step of a run reports into. A value, never null: a progress
    /// asked for without one (<c>GetProgress(null)</c>) is one over the whole run under no title.
    /// </summary>
    public struct ProgressRange
    {
        public ProgressRange(double start, double end)
        {
            Start = start;
            End = end;
        }

        /// <summary>The whole run.</summary>
        public static ProgressRange Full => new ProgressRange(0, 100);

        public double Start { get; }

        public double End { get; }

        /// <summary>
        /// Step <paramref name="step"/> (from 0) of <paramref name="count"/> equal steps: with 4 steps, step 1 covers 25 to 50.
        /// </summary>
        public static ProgressRange CreateFromSteps(int step, int count)
        {
            return count <= 0 ? Full : new ProgressRange(step * 100d / count, (step + 1) * 100d / count);
        }
    }
}
