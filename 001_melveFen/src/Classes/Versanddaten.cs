using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using System.Data.SqlClient;
using prireTec;

namespace melveFen.Classes
{
    /// <summary>
    /// Vorlagen für den Versanddatenexport (tAdressExportVorlage) in die Datenbank übernehmen.
    /// </summary>
    public static class Versanddaten
    {
        private static readonly Regex SpaltenName = new Regex("^[A-Za-z_][A-Za-z0-9_]*$");

        /// <summary>
        /// Legt die Vorlage aus dem XML (Wurzel tAdressExportVorlage, Felder unter
        /// tAdressExportFelder/Feld, deren Erweiterungen unter tAdressExportFelderErweitert/Erweiterung)
        /// so an, wie sie ist: als neue Zeile in tAdressExportVorlage mit ihren Zeilen in
        /// tAdressExportFelder und tAdressExportFelderErweitert, in einer Transaktion. Jedes andere
        /// Element ohne Unterelemente ist eine Spalte gleichen Namens. Gibt den Schlüssel der neuen
        /// Vorlage zurück.
        /// </summary>
        public static int ImportOhneKonvertierung(string cXml)
        {
            XElement oVorlage = XDocument.Parse(cXml).Root;
            if (oVorlage == null || oVorlage.Name.LocalName != "tAdressExportVorlage")
                throw new FormatException("Das XML enthält keine tAdressExportVorlage.");

            using (SqlConnection oConnection = DB.ConnectionFactory())
            {
                oConnection.Open();
                using (SqlTransaction oTransaction = oConnection.BeginTransaction())
                {
                    int kAdressExportVorlage = Einfuegen(oConnection, oTransaction, "tAdressExportVorlage", oVorlage,
                                                         "OUTPUT INSERTED.kAdressExportVorlage");
                    var oSchluessel = new Dictionary<string, object> { { "kAdressExportVorlage", kAdressExportVorlage } };
                    foreach (XElement oFeld in Unterelemente(oVorlage, "tAdressExportFelder", "Feld"))
                    {
                        Einfuegen(oConnection, oTransaction, "tAdressExportFelder", oFeld, null, oSchluessel);
                        foreach (XElement oErweiterung in Unterelemente(oFeld, "tAdressExportFelderErweitert", "Erweiterung"))
                            Einfuegen(oConnection, oTransaction, "tAdressExportFelderErweitert", oErweiterung, null, oSchluessel);
                    }
                    oTransaction.Commit();
                    return kAdressExportVorlage;
                }
            }
        }

        private static IEnumerable<XElement> Unterelemente(XElement oElement, string cListe, string cEintrag)
        {
            XElement oListe = oElement.Element(cListe);
            return oListe == null ? Enumerable.Empty<XElement>() : oListe.Elements(cEintrag);
        }

        private static int Einfuegen(SqlConnection oConnection, SqlTransaction oTransaction, string cTabelle, XElement oZeile,
                                     string cOutput, Dictionary<string, object> oZusatz = null)
        {
            var oWerte = new List<KeyValuePair<string, object>>();
            if (oZusatz != null)
                oWerte.AddRange(oZusatz);
            foreach (XElement oSpalte in oZeile.Elements().Where(e => !e.HasElements && !e.Name.LocalName.StartsWith("tAdressExportFelder")))
            {
                string cSpalte = oSpalte.Name.LocalName;
                if (!SpaltenName.IsMatch(cSpalte))
                    throw new FormatException("Ungültiger Spaltenname in der Vorlage: " + cSpalte);
                oWerte.Add(new KeyValuePair<string, object>(cSpalte, oSpalte.Value));
            }

            string cSQL = "INSERT INTO dbo." + cTabelle + " (" + string.Join(", ", oWerte.Select(w => "[" + w.Key + "]")) + ") "
                          + (cOutput ?? "") + " VALUES (" + string.Join(", ", oWerte.Select((w, i) => "@p" + i)) + ")";
            using (var oCommand = new SqlCommand(cSQL, oConnection, oTransaction))
            {
                for (int i = 0; i < oWerte.Count; i++)
                    oCommand.Parameters.AddWithValue("@p" + i, oWerte[i].Value);
                if (cOutput == null)
                {
                    oCommand.ExecuteNonQuery();
                    return 0;
                }
                return Convert.ToInt32(oCommand.ExecuteScalar());
            }
        }
    }
}
