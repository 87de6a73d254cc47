using CYLATRO.Ausgabe.Elemente;
using prireTec.Attributes;

namespace CYLATRO.Ausgabe.Einstellungen
{
    /// <summary>
    /// How an output element is put out: its modes, the template (0: the first of the element's type), the printer
    /// (empty: the one of the workplace's settings), the file it is saved or exported to and the mail's recipient.
    /// </summary>
    public class AusgabeEinstellungen
    {
        public AusgabeEinstellungen(IAusgabeElement ausgabeElement, AusgabeModus modus)
        {
            AusgabeElement = ausgabeElement;
            Modus = modus;
        }

        public IAusgabeElement AusgabeElement { get; }

        public AusgabeModus Modus { get; set; }

        /// <summary>The template (tLLVorlage.kLLVorlage); 0 takes the first one of the element's type.</summary>
        public int Vorlage { get; set; }

        public string Drucker { get; set; } = string.Empty;

        /// <summary>The file a save or an export writes.</summary>
        public string Pfad { get; set; } = string.Empty;

        /// <summary>The recipient of a mail; empty where the mail's texts name it.</summary>
        public string Empfaenger { get; set; } = string.Empty;
    }
}
