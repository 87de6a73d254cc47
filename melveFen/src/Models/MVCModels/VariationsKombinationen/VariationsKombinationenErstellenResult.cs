/*
 * Carries whether saving the variation combinations succeeded; since the constructor is private,
 * only Success creates instances, and it always sets Erfolgreich to true.
 */
namespace melveFen.Models.MVCModels.VariationsKombinationen
{
    /// <summary>
    /// Das Ergebnis des Speicherns der Variationskombinationen.
    /// </summary>
    internal class VariationsKombinationenErstellenResult
    {
        private VariationsKombinationenErstellenResult(bool erfolgreich)
        {
            Erfolgreich = erfolgreich;
        }

        /// <summary>
        /// The view model's SaveToDatabase returns this flag as its own result.
        /// </summary>
        internal bool Erfolgreich { get; }

        internal static VariationsKombinationenErstellenResult Success()
        {
            return new VariationsKombinationenErstellenResult(true);
        }
    }
}
