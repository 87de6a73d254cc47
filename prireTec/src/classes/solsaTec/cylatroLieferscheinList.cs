using System.Collections.Generic;
using System.Linq;

namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus tLieferschein.
    /// </summary>
    public class cylatroLieferscheinList : cylatroObjectList<cylatroLieferschein>
    {
        /// <summary>Die letzten <paramref name="nAnzahl"/> Lieferscheine, ohne ihre Positionen.</summary>
        public static IEnumerable<cylatroLieferschein> GetLastXWithoutLsPos(int nAnzahl)
        {
            var lLieferscheine = new cylatroLieferscheinList();
            lLieferscheine.fillListFromDB("SELECT TOP (@nAnzahl) * FROM tLieferschein ORDER BY kLieferschein DESC", true, new pelriTix("@nAnzahl", nAnzahl));
            return lLieferscheine.lObject;
        }

        /// <summary>Die Lieferscheine mit den Schlüsseln (kLieferschein).</summary>
        public static List<cylatroLieferschein> FindByPK(IEnumerable<int> lSchluessel)
        {
            int[] aSchluessel = lSchluessel.Distinct().ToArray();
            var lLieferscheine = new cylatroLieferscheinList();
            if (aSchluessel.Length > 0)
            {
                lLieferscheine.fillListFromDB("SELECT * FROM tLieferschein WHERE kLieferschein IN (" + string.Join(", ", aSchluessel.Select((k, i) => "@k" + i)) + ")", true,
                    aSchluessel.Select((k, i) => new pelriTix("@k" + i, k)).ToArray());
            }
            return lLieferscheine.lObject;
        }

        /// <summary>Die Lieferscheine mit den Schlüsseln (kLieferschein), wie <see cref="FindByPK"/>.</summary>
        public static List<cylatroLieferschein> FindComplete(IEnumerable<int> lSchluessel) => FindByPK(lSchluessel);

        /// <summary>Die Lieferscheine mit den Schlüsseln (kLieferschein), als Liste der Lieferscheine (<see cref="FindByPK"/>).</summary>
        public static cylatroLieferscheinList FindByLieferschein(IEnumerable<int> lSchluessel)
        {
            var lLieferscheine = new cylatroLieferscheinList();
            lLieferscheine.AddRange(FindByPK(lSchluessel));
            return lLieferscheine;
        }

        /// <summary>
        /// Je Lieferschein (kLieferschein), ob er Bestand aus einem WMS-Lager hält: Ware seiner Positionen ist von einem Platz eines
        /// Lagers mit Lagerplatzverwaltung (nLagerplatzVerwaltung = 1) ausgebucht (tWarenLagerAusgang). Jeder Lieferschein steht darin.
        /// </summary>
        public static Dictionary<int, bool> GetWmsLieferscheinDictionary(IEnumerable<int> lSchluessel)
        {
            int[] aSchluessel = lSchluessel.Distinct().ToArray();
            var dLieferscheine = aSchluessel.ToDictionary(kLieferschein => kLieferschein, kLieferschein => false);
            if (aSchluessel.Length == 0)
            {
                return dLieferscheine;
            }

            var aParameter = aSchluessel.Select((k, i) => new pelriTix("@k" + i, k)).ToArray();
            var oZeilen = DB.getDataRows("SELECT DISTINCT tLieferscheinPos.kLieferschein FROM tLieferscheinPos " +
                "JOIN tWarenLagerAusgang ON tWarenLagerAusgang.kLieferscheinPos = tLieferscheinPos.kLieferscheinPos " +
                "JOIN tWarenLagerPlatz ON tWarenLagerPlatz.kWarenLagerPlatz = tWarenLagerAusgang.kWarenLagerPlatz " +
                "JOIN tWarenLager ON tWarenLager.kWarenLager = tWarenLagerPlatz.kWarenLager AND tWarenLager.nLagerplatzVerwaltung = 1 " +
                "WHERE tLieferscheinPos.kLieferschein IN (" + string.Join(", ", aParameter.Select(oParameter => oParameter.ParameterName)) + ")", aParameter);
            foreach (System.Data.DataRow oZeile in oZeilen.Rows)
            {
                dLieferscheine[System.Convert.ToInt32(oZeile["kLieferschein"])] = true;
            }

            return dLieferscheine;
        }

        /// <summary>Der Lieferschein mit dem Schlüssel, als Liste: leer, wenn es keinen gibt.</summary>
        public static cylatroLieferscheinList FindByLieferschein(int kLieferschein)
        {
            return FindByLieferschein(new[] { kLieferschein });
        }

        /// <summary>Die Lieferscheine des Auftrags, der älteste zuerst.</summary>
        public static cylatroLieferscheinList FindByBestellung(int kBestellung)
        {
            var lLieferscheine = new cylatroLieferscheinList();
            lLieferscheine.fillListFromDB("SELECT * FROM tLieferschein WHERE kBestellung = @kBestellung ORDER BY kLieferschein", true,
                new pelriTix("@kBestellung", kBestellung));
            return lLieferscheine;
        }

        /// <summary>Der Lieferschein, den die Lieferantenbestellung als Streckengeschäft erzeugt hat (tLieferantenBestellung.kLieferschein).</summary>
        public static cylatroLieferscheinList FindByLieferantenBestellung(int kLieferantenBestellung)
        {
            var lLieferscheine = new cylatroLieferscheinList();
            lLieferscheine.fillListFromDB("SELECT tLieferschein.* FROM tLieferschein JOIN tLieferantenBestellung ON tLieferantenBestellung.kLieferschein = tLieferschein.kLieferschein " +
                "WHERE tLieferantenBestellung.kLieferantenBestellung = @kLieferantenBestellung", true, new pelriTix("@kLieferantenBestellung", kLieferantenBestellung));
            return lLieferscheine;
        }

        /// <summary>Löscht den Lieferschein mit Versand.spLieferscheinLoeschen (<see cref="StoredProceduresWrapper.Versand_spLieferscheinLoeschen"/>).</summary>
        public static void deleteByObject(cylatroLieferschein oLieferschein)
        {
            StoredProceduresWrapper.Versand_spLieferscheinLoeschen(new List<cylatroLieferschein> { oLieferschein });
        }

        /// <summary>
        /// Die Lieferscheine mit ihren Paketen (tVersand), eine Zeile je Paket: <paramref name="cWhere"/> und <paramref name="cOrderBy"/>
        /// (mit "order by") sind Klauseln über beide Tabellen, <paramref name="cTop"/> (etwa "TOP 10", leer für alle) begrenzt die Zahl.
        /// </summary>
        public static cylatroLieferscheinList Range(string cOrderBy, string cTop, string cWhere)
        {
            var lLieferscheine = new cylatroLieferscheinList();
            lLieferscheine.fillListFromDB("SELECT " + cTop + " dbo.tLieferschein.* FROM dbo.tLieferschein JOIN dbo.tVersand ON dbo.tVersand.kLieferschein = dbo.tLieferschein.kLieferschein " +
                "WHERE " + cWhere + " " + cOrderBy, true);
            return lLieferscheine;
        }

        /// <summary>Alle Lieferscheine, der neueste zuerst.</summary>
        public static IEnumerable<cylatroLieferschein> FindAll()
        {
            var lLieferscheine = new cylatroLieferscheinList();
            lLieferscheine.fillListFromDB("SELECT * FROM tLieferschein ORDER BY kLieferschein DESC", true);
            return lLieferscheine.lObject;
        }
    }
}
