/*
 * Adds the value's sort position and two lazily loaded child lists: its surcharges per customer
 * group and shop, and its visibility rows. Each list is fetched by kEigenschaftWert on first read
 * and then kept in a private field.
 */
using System.Collections.Generic;

namespace prireTec.classes.solsaTec
{
    public partial class cylatroEigenschaftwert
    {
        /// <summary>
        /// Null until Aufpreise is first read; after that the cached list is returned without
        /// another query.
        /// </summary>
        private List<cylatroEigenschaftwertaufpreis> _lAufpreise;
        private List<cylatroEigenschaftwertsichtbarkeit> _lSichtbarkeiten;

        /// <summary>Die Stelle des Werts unter den Werten der Variation (nSort).</summary>
        public int Sort
        {
            get { return getInt("nSort"); }
            set { set("nSort", value); }
        }

        /// <summary>Die Aufpreise des Werts je Kundengruppe und Shop (tEigenschaftWertAufpreis), einmal gelesen.</summary>
        [System.ComponentModel.Browsable(false)]
        public List<cylatroEigenschaftwertaufpreis> Aufpreise
        {
            get
            {
                // The query uses kEigenschaftWert as it is at the first read. Neither a later
                // change to the key nor a change in the database reloads the list.
                if (_lAufpreise == null)
                {
                    var lListe = new cylatroObjectList<cylatroEigenschaftwertaufpreis>();
                    lListe.fillListFromDB("SELECT * FROM dbo.tEigenschaftWertAufpreis WHERE kEigenschaftWert = @kEigenschaftWert", true, new pelriTix("@kEigenschaftWert", kEigenschaftWert));
                    _lAufpreise = lListe;
                }
                return _lAufpreise;
            }
        }

        /// <summary>Die Kundengruppen, die den Wert nicht sehen (tEigenschaftWertSichtbarkeit), einmal gelesen.</summary>
        [System.ComponentModel.Browsable(false)]
        public List<cylatroEigenschaftwertsichtbarkeit> Sichtbarkeiten
        {
            get
            {
                // Same caching as Aufpreise, so every caller shares the one returned list and sees
                // any changes made to it.
                if (_lSichtbarkeiten == null)
                {
                    var lListe = new cylatroObjectList<cylatroEigenschaftwertsichtbarkeit>();
                    lListe.fillListFromDB("SELECT * FROM dbo.tEigenschaftWertSichtbarkeit WHERE kEigenschaftWert = @kEigenschaftWert", true, new pelriTix("@kEigenschaftWert", kEigenschaftWert));
                    _lSichtbarkeiten = lListe;
                }
                return _lSichtbarkeiten;
            }
        }
    }
}
