using System.Collections.Generic;
using CYLATRO.Ausgabe.Vorlagen;
using CYLATRO.Ausgabe.Vorlagensets;

namespace CYLATRO.Ausgabe.Einstellungen
{
    /// <summary>Mailing: the template set, the recipient (empty: the document's own), a blind copy and the signing.</summary>
    public class AusgabeEinstellungenMailen : AusgabeEinstellungenBase
    {
        private string _bcc = string.Empty;
        private VorlageMailenSignatur _signatur;

        public AusgabeEinstellungenMailen(IList<IVorlagenset> availableTemplateSets, IVorlagenset vorlagenset)
            : base(availableTemplateSets, vorlagenset)
        {
        }

        /// <summary>The recipient of the mail; empty where the document names it.</summary>
        public string Recipient { get; set; } = string.Empty;

        public string Bcc
        {
            get => _bcc;
            set => Set(ref _bcc, value);
        }

        public VorlageMailenSignatur Signatur
        {
            get => _signatur;
            set => Set(ref _signatur, value);
        }
    }
}
