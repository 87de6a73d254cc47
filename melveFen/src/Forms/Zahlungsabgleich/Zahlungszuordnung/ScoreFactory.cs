/*
 * Creates immutable scores in three modes. The relevance checks test the mode, not just the value.
 */
namespace melveFen.Forms.Zahlungsabgleich.Zahlungszuordnung;

internal static class ScoreFactory
{
    public static IScore CreateIdentificationScore(string description, double value)
    {
        return new Score(description, value, ScoreMode.Identification);
    }

    public static IScore CreateSimpleScore(string description, double value)
    {
        return new Score(description, value, ScoreMode.Simple);
    }

    public static IScore CreateBlacklistScore(string description)
    {
        // This value drags any sum far below both thresholds. For example, 2.75 plus this gives
        // -9997.25.
        return new Score(description, -10000, ScoreMode.Blacklist);
    }

    private sealed class Score : IScore
    {
        public Score(string description, double value, ScoreMode mode)
        {
            Description = description;
            Value = value;
            Mode = mode;
        }

        public ScoreMode Mode { get; }

        public double Value { get; }

        public string Description { get; }

        /// <summary>
        /// The value is formatted with one decimal in the current culture, for example "Name
        /// (0.5)".
        /// </summary>
        public string Zuweisungsinfo => $"{Description} ({Value:F1})";
    }
}
