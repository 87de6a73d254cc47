using CYLATRO.Data.Contracts.Keys;

namespace CYLATRO.Wawi.Workflows.Core.Contracts.ExternalServices.Verkauf.WorkflowParameters
{
    /// <summary>
    /// The order whose language is set, and the language.
    /// </summary>
    public class SetLanguageParameters
    {
        public SetLanguageParameters(AuftragKey auftragKey, SpracheKey spracheKey)
        {
            AuftragKey = auftragKey;
            SpracheKey = spracheKey;
        }

        public AuftragKey AuftragKey { get; }

        public SpracheKey SpracheKey { get; }
    }
}
