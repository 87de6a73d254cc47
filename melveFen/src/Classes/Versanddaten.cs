using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml.Linq;
using System.Data.Common;
using prireTec;

namespace melveFen.Classes
{
    /// <summary>
    /// Vorlagen für den Versanddatenexport (tAdressExportVorlage) in die Datenbank übernehmen und als XML ausgeben.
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
        /// Vorlage zurück; mit <paramref name="bMeldung"/> meldet es dem Benutzer die übernommene Vorlage.
        /// </summary>
        public static int ImportOhneKonvertierung(string cXml, bool bMeldung)
        {
            XElement oVorlage = XDocument.Parse(cXml).Root;
            if (oVorlage == null || oVorlage.Name.LocalName != "tAdressExportVorlage")
                throw new FormatException("Das XML enthält keine tAdressExportVorlage.");

            using (DbConnection oConnection = DB.Verbindung())
            {
                oConnection.Open();
                using (DbTransaction oTransaction = oConnection.BeginTransaction())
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
                    if (bMeldung)
                        MessageBox.Show("Die Vorlage \"" + (string)oVorlage.Element("cName") + "\" wurde importiert.", "Versanddaten Import");
                    return kAdressExportVorlage;
                }
            }
        }

        /// <summary>
        /// Übernimmt eine Vorlage aus dem XML; ist <paramref name="cXml"/> leer, wählt der Benutzer die
        /// XML-Datei aus (Abbrechen übernimmt nichts). Meldet die übernommene Vorlage.
        /// </summary>
        public static void Import(string cXml)
        {
            Import(cXml, true);
        }

        /// <summary>
        /// Übernimmt eine Vorlage aus dem XML; ist <paramref name="cXml"/> leer, wählt der Benutzer die
        /// XML-Datei aus (Abbrechen übernimmt nichts). Mit <paramref name="bMeldung"/> meldet es die
        /// übernommene Vorlage. Anders als <see cref="ImportOhneKonvertierung"/> wird die übernommene Vorlage
        /// danach in eine Vorlage des neuen Versanddatenexports konvertiert, wie 036s
        /// CYLATRO_VersanddatenexportvorlagenKonvertieren eine gespeicherte konvertiert.
        /// </summary>
        public static void Import(string cXml, bool bMeldung)
        {
            if (string.IsNullOrEmpty(cXml))
            {
                using (var oDialog = new OpenFileDialog { Filter = "XML (*.xml)|*.xml", Title = "Versanddaten Import" })
                {
                    if (oDialog.ShowDialog() != DialogResult.OK)
                        return;
                    cXml = System.IO.File.ReadAllText(oDialog.FileName);
                }
            }
            var oVorlage = new prireTec.classes.solsaTec.cylatroAdressexportvorlage(ImportOhneKonvertierung(cXml, bMeldung));
            if (oVorlage.kAdressExportVorlage > 0)
                new Tools.VersanddatenexportVorlagenKonvertieren().Konvertieren(oVorlage);
        }

        /// <summary>
        /// Schreibt die Vorlage <paramref name="kAdressExportVorlage"/> mit ihren Feldern und deren
        /// Erweiterungen als XML in eine Datei, die der Benutzer wählt, in der Form, die
        /// <see cref="ImportOhneKonvertierung"/> liest. Schlüsselspalten (k…) bleiben draußen, so legt
        /// ein Import eine neue Vorlage an.
        /// </summary>
        public static void Export(int kAdressExportVorlage)
        {
            XElement oVorlage;
            using (DbConnection oConnection = DB.Verbindung())
            {
                oConnection.Open();
                oVorlage = Zeilen(oConnection, "SELECT * FROM dbo.tAdressExportVorlage WHERE kAdressExportVorlage = @kAdressExportVorlage",
                                  "tAdressExportVorlage", kAdressExportVorlage, null).FirstOrDefault();
                if (oVorlage == null)
                    throw new ArgumentException("Die Vorlage " + kAdressExportVorlage + " gibt es nicht.", nameof(kAdressExportVorlage));
                var oFelder = new XElement("tAdressExportFelder");
                foreach (XElement oFeld in Zeilen(oConnection, "SELECT * FROM dbo.tAdressExportFelder WHERE kAdressExportVorlage = @kAdressExportVorlage ORDER BY nFeldNr",
                                                  "Feld", kAdressExportVorlage, null))
                {
                    var oErweiterungen = Zeilen(oConnection, "SELECT * FROM dbo.tAdressExportFelderErweitert WHERE kAdressExportVorlage = @kAdressExportVorlage AND nFeldNr = @nFeldNr",
                                                "Erweiterung", kAdressExportVorlage, (string)oFeld.Element("nFeldNr")).ToList();
                    if (oErweiterungen.Count > 0)
                        oFeld.Add(new XElement("tAdressExportFelderErweitert", oErweiterungen));
                    oFelder.Add(oFeld);
                }
                oVorlage.Add(oFelder);
            }

            using (var oDialog = new SaveFileDialog { Filter = "XML (*.xml)|*.xml", Title = "Versanddaten Export", FileName = (string)oVorlage.Element("cName") + ".xml" })
            {
                if (oDialog.ShowDialog() == DialogResult.OK)
                    new XDocument(new XDeclaration("1.0", "utf-8", null), oVorlage).Save(oDialog.FileName);
            }
        }

        private static IEnumerable<XElement> Zeilen(DbConnection oConnection, string cSQL, string cElement, int kAdressExportVorlage, string nFeldNr)
        {
            var lZeilen = new List<XElement>();
            using (DbCommand oCommand = Befehl(oConnection, null, cSQL))
            {
                Parameter(oCommand, "@kAdressExportVorlage", kAdressExportVorlage);
                if (nFeldNr != null)
                    Parameter(oCommand, "@nFeldNr", int.Parse(nFeldNr));
                using (DbDataReader oReader = oCommand.ExecuteReader())
                {
                    while (oReader.Read())
                    {
                        var oZeile = new XElement(cElement);
                        for (int i = 0; i < oReader.FieldCount; i++)
                        {
                            string cSpalte = oReader.GetName(i);
                            if (cSpalte.Length > 1 && cSpalte[0] == 'k' && char.IsUpper(cSpalte[1]))
                                continue;
                            oZeile.Add(new XElement(cSpalte, oReader.IsDBNull(i) ? "" : Convert.ToString(oReader.GetValue(i), System.Globalization.CultureInfo.InvariantCulture)));
                        }
                        lZeilen.Add(oZeile);
                    }
                }
            }
            return lZeilen;
        }

        private static IEnumerable<XElement> Unterelemente(XElement oElement, string cListe, string cEintrag)
        {
            XElement oListe = oElement.Element(cListe);
            return oListe == null ? Enumerable.Empty<XElement>() : oListe.Elements(cEintrag);
        }

        private static int Einfuegen(DbConnection oConnection, DbTransaction oTransaction, string cTabelle, XElement oZeile,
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
            using (DbCommand oCommand = Befehl(oConnection, oTransaction, cSQL))
            {
                for (int i = 0; i < oWerte.Count; i++)
                    Parameter(oCommand, "@p" + i, oWerte[i].Value);
                if (cOutput == null)
                {
                    oCommand.ExecuteNonQuery();
                    return 0;
                }
                return Convert.ToInt32(oCommand.ExecuteScalar());
            }
        }

        private static DbCommand Befehl(DbConnection oConnection, DbTransaction oTransaction, string cSQL)
        {
            DbCommand oCommand = oConnection.CreateCommand();
            oCommand.CommandText = cSQL;
            oCommand.Transaction = oTransaction;
            return oCommand;
        }

        private static void Parameter(DbCommand oCommand, string cName, object oWert)
        {
            DbParameter oParameter = oCommand.CreateParameter();
            oParameter.ParameterName = cName;
            oParameter.Value = oWert;
            oCommand.Parameters.Add(oParameter);
        }
    }
}
