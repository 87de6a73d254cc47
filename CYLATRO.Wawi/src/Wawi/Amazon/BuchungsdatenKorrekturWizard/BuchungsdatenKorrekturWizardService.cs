using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CYLATRO.Database;
using CYLATRO.Wawi.Amazon.Contracts.BuchungsdatenKorrekturWizard;

namespace CYLATRO.Wawi.Amazon.BuchungsdatenKorrekturWizard
{
    /// <summary>
    /// The error handling of failed VCS and VCS Lite documents: <see cref="BuchungsdatenKorrekturForm" /> shows them, and the
    /// chosen ones are either processed again (their error is cleared, so the next sync creates the document again) or
    /// left to be processed by hand (the error is ignored, <c>nIgnoriereFehlerVerarbeiteManuell</c>), on the positions of
    /// the documents' table, the keys as parameters.
    /// </summary>
    public abstract class BuchungsdatenKorrekturWizardService
    {
        /// <summary>The table of the documents' positions.</summary>
        protected abstract string Tabelle { get; }

        /// <summary>The key column of a position.</summary>
        protected abstract string Schluessel { get; }

        /// <summary>The columns set to clear a position's error.</summary>
        protected abstract string FehlerZuruecksetzen { get; }

        protected abstract string Titel { get; }

        public void Show(IDatabaseConnection connection, List<IAmazonBuchungsdatenFailed> buchungsdaten)
        {
            if (buchungsdaten == null || buchungsdaten.Count == 0)
            {
                return;
            }

            using (var form = new BuchungsdatenKorrekturForm(Titel, buchungsdaten))
            {
                var ergebnis = form.ShowDialog();
                if (ergebnis == DialogResult.Retry || ergebnis == DialogResult.Ignore)
                {
                    Korrigieren(connection, form.Ausgewaehlte, ergebnis == DialogResult.Ignore);
                }
            }
        }

        /// <summary>
        /// Clears the error of the documents' positions, or marks them to be processed by hand; the keys go as
        /// parameters, 300 a statement.
        /// </summary>
        public void Korrigieren(IDatabaseConnection connection, IEnumerable<IAmazonBuchungsdatenFailed> belege, bool manuellVerarbeiten)
        {
            var setzen = manuellVerarbeiten ? "nIgnoriereFehlerVerarbeiteManuell = 1" : FehlerZuruecksetzen;
            var positionen = belege.SelectMany(beleg => beleg.PositionIdentifier).Distinct().ToList();
            for (var start = 0; start < positionen.Count; start += 300)
            {
                var teil = positionen.Skip(start).Take(300).ToList();
                var parameter = teil.Select((position, index) => new KeyValuePair<string, object>("@p" + index, position))
                    .ToDictionary(wert => wert.Key, wert => wert.Value);
                connection.ExecuteNonQuery($"UPDATE {Tabelle} SET {setzen}, dStatusAktualisiertUtc = SYSUTCDATETIME() WHERE {Schluessel} IN ("
                                           + string.Join(", ", parameter.Keys) + ")", parameter);
            }
        }
    }
}
