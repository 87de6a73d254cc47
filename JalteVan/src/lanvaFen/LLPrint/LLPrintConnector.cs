using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using JalteVan;
using prireTec;
using prireTec.classes.solsaTec;

namespace lanvaFen.LLPrint
{
    /// <summary>
    /// Prints a document of the Wawi with a List &amp; Label template: loads the document of the template type by its
    /// key, hands it with the company, language, customer group, tax zone and print data to the template, and sends
    /// it to the device (DRUCK, DRUCK+, DRUCK-: printer; VORSCHAU; FAX; PDF, MHTML, TEXT: into the file
    /// <c>cPfad</c>). Returns 0, or the negative error numbers that cylatroDruckManager.LLDrucke names.
    /// (It lives beside the engine, in JalteVan, because lanvaFen's own assembly cannot reach the engine.)
    /// </summary>
    public static class LLPrintConnector
    {
        public static int Drucke(int nFormType, int kLLVorlage, int InternalKey, string cVorlagenPfad, int kFirma, int kSprache, string cDevice, string cPfad,
            string cFaxnummer, string cDBname, string cFaxEmpfaenger, string cDBuser, string cDBpassword, int kKundenGruppe, string cSprache, int kSteuerzone,
            string cDBserver, string cData)
        {
            if (string.IsNullOrEmpty(cDBname))
                return -1;
            if (!File.Exists(cVorlagenPfad))
                return -5;

            object oBeleg;
            if ((cylatroDruckvorlage.VorlagenTypen)nFormType == cylatroDruckvorlage.VorlagenTypen.LagerPackliste)
            {
                // A warehouse packing list has no document key: it prints the orders whose keys the print data holds.
                var lBestellungen = new List<cylatroBestellung>();
                foreach (string cKey in (cData ?? "").Split(new[] { ';', ',' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    var oBestellung = new cylatroBestellung();
                    if (!int.TryParse(cKey, out int kBestellung) || !oBestellung.fillFromDB(kBestellung))
                        return -2;
                    lBestellungen.Add(oBestellung);
                }
                if (lBestellungen.Count == 0)
                    return -21;
                oBeleg = lBestellungen;
            }
            else
            {
                cylatroObject oDokument = Beleg((cylatroDruckvorlage.VorlagenTypen)nFormType);
                if (oDokument == null)
                    return -200;
                if (!oDokument.fillFromDB(InternalKey))
                    return -2;
                oBeleg = oDokument;
            }

            string cConnectionString = new SqlConnectionStringBuilder { DataSource = cDBserver, InitialCatalog = cDBname, UserID = cDBuser, Password = cDBpassword }.ConnectionString;
            var oConnector = new cylatroLLConnector(() => new SqlConnection(cConnectionString), ProjectType.melveFen);
            oConnector.Variables.Add("kFirma", kFirma);
            oConnector.Variables.Add("kSprache", kSprache);
            oConnector.Variables.Add("kKundenGruppe", kKundenGruppe);
            oConnector.Variables.Add("kSteuerzone", kSteuerzone);
            oConnector.Variables.Add("Daten", cData ?? "");

            byte[] aVorlage = File.ReadAllBytes(cVorlagenPfad);
            string cGeraet = (cDevice ?? "").ToUpperInvariant();
            try
            {
                if (cGeraet.StartsWith("DRUCK"))
                {
                    oConnector.DruckerName = cPfad ?? "";
                    oConnector.print(aVorlage, oBeleg);
                }
                else if (cGeraet == "VORSCHAU")
                {
                    oConnector.preview(aVorlage, oBeleg);
                }
                else if (cGeraet == "FAX")
                {
                    // The print manager (LLDrucke) hands no number: the fax goes to the fax printer with the recipient variables empty.
                    oConnector.DruckerName = cPfad ?? "";
                    oConnector.fax(aVorlage, oBeleg, cFaxnummer, cFaxEmpfaenger);
                }
                else if (cGeraet == "PDF" || cGeraet == "MHTML" || cGeraet == "TEXT")
                {
                    string cOrdner = string.IsNullOrEmpty(cPfad) ? null : Path.GetDirectoryName(Path.GetFullPath(cPfad));
                    if (cOrdner == null || !Directory.Exists(cOrdner))
                        return -3;
                    oConnector.export(aVorlage, oBeleg, cGeraet == "PDF" ? FileTypes.Pdf : cGeraet == "MHTML" ? FileTypes.Mhtml : FileTypes.Text, cPfad);
                }
                else
                {
                    return -200;
                }
            }
            catch (Exception)
            {
                return -16;
            }

            return 0;
        }

        /// <summary>An empty record of the document that a template type prints, or null for a type without one.</summary>
        private static cylatroObject Beleg(cylatroDruckvorlage.VorlagenTypen eTyp)
        {
            switch (eTyp)
            {
                case cylatroDruckvorlage.VorlagenTypen.Rechnung:
                    return new cylatroRechnung();
                case cylatroDruckvorlage.VorlagenTypen.Gutschrift:
                    return new cylatroGutschrift();
                case cylatroDruckvorlage.VorlagenTypen.Lieferschein:
                    return new cylatroLieferschein();
                case cylatroDruckvorlage.VorlagenTypen.Mahnung:
                    return new cylatroMahnung();
                case cylatroDruckvorlage.VorlagenTypen.Angebot:
                case cylatroDruckvorlage.VorlagenTypen.Auftrag:
                case cylatroDruckvorlage.VorlagenTypen.Packliste:
                    return new cylatroBestellung();
                case cylatroDruckvorlage.VorlagenTypen.Picklist:
                    return new cylatroPickliste();
                case cylatroDruckvorlage.VorlagenTypen.Bestellung:
                case cylatroDruckvorlage.VorlagenTypen.BestellungErinnerung:
                case cylatroDruckvorlage.VorlagenTypen.Preisanfrage:
                case cylatroDruckvorlage.VorlagenTypen.LieferantenBestellung:
                case cylatroDruckvorlage.VorlagenTypen.LieferantenBestellungPreisAnfrage:
                case cylatroDruckvorlage.VorlagenTypen.RueckstandserinnerungRechnung:
                    return new cylatroLieferantenbestellung();
                case cylatroDruckvorlage.VorlagenTypen.FulfillmentAuftrag:
                    return new cylatroFulfillmentauftrag();
                default:
                    return null;
            }
        }
    }
}
