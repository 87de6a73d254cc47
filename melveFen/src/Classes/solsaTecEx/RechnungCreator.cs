using System.Windows.Forms;
using privaNix;

namespace melveFen.Classes.solsaTecEx
{
    /// <summary>
    /// Erstellt die Rechnung zu einer Bestellung.
    /// </summary>
    public class RechnungCreator
    {
        /// <summary>
        /// Erstellt die Rechnung zur Bestellung <paramref name="kBestellung"/>, mit
        /// <paramref name="cRechnungsnummer"/> oder, wenn leer, der zuletzt vergebenen Nummer der Firma.
        /// True mit dem Schlüssel der neuen Rechnung in <paramref name="kRechnung"/>; false, wenn die
        /// Bestellung schon eine Rechnung hat oder das Erstellen scheitert, und mit
        /// <paramref name="bMeldung"/> sagt es das dann dem Benutzer.
        /// </summary>
        public bool TryCreate(int kBestellung, out int kRechnung, string cRechnungsnummer = "", bool bMeldung = false)
        {
            if (new cylatroRechnungEx().ErstelleRechnung(kBestellung, out kRechnung, cRechnungsnummer))
            {
                return true;
            }
            if (bMeldung)
            {
                cylatroMessageBox.Show($"Zur Bestellung {kBestellung} wurde keine Rechnung erstellt.", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            return false;
        }

        /// <summary>
        /// Wie <see cref="TryCreate(int, out int, string, bool)"/>, gibt aber die neue Rechnung selbst zurück (geladen aus
        /// tRechnung); ohne Rechnung null. Die Nummer ist hier anzugeben, so dass ein Aufruf nur mit Bestellung und
        /// <c>out var</c> die Überladung mit dem Schlüssel wählt.
        /// </summary>
        public bool TryCreate(int kBestellung, out prireTec.classes.solsaTec.cylatroRechnung oRechnung, string cRechnungsnummer)
        {
            oRechnung = null;
            if (!TryCreate(kBestellung, out int kRechnung, cRechnungsnummer))
            {
                return false;
            }
            oRechnung = new prireTec.classes.solsaTec.cylatroRechnung();
            oRechnung.fillFromDB(kRechnung);
            return true;
        }
    }
}
