/*
 * Builds print jobs for business documents, lists and labels, and hands every job to LLDrucke,
 * which passes it to an external print connector. Each public print method loads the records it
 * needs and derives company, language, customer group and tax zone. It turns the output device
 * enum into a text code through GetDruckDeviceString and, for labels, packs the entries into one
 * semicolon-separated Data string. LLDrucke checks that the template exists and, for print or fax
 * devices, picks a printer name from the registry through GetDruckerName. It then calls the
 * connector and turns a negative result into an error dialog. Nearly every print method calls
 * GetSteuerzone first, which reads the tax zone of the logged-in user's company.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using prireTec.classes.solsaTec;
using prireTec.classes.cylatroDBlist;
using prireTec;
using prireTec.controller;
using System.Data.SqlClient;
using lormeDor.Extensions;

namespace melveFen.ControllerClasses 
{
    /// <summary>
    /// Holds no fields; its methods draw only on their arguments, the database, the registry and
    /// label settings dialogs, so calls do not depend on each other's order.
    /// </summary>
    public static class cylatroDruckManager
    {

        /// <summary>
        /// Druckt ein Lagerplatzetikett. Dabei kann eine Datenbankvorlage angegeben werden.
        /// </summary>
        /// <param name="lWarenLagerplatz"></param>
        /// <param name="kDruckVorlage"></param>
        /// <param name="device"></param>
        /// <param name="Pfad"></param>
        public static void DruckeLagerplatzEtikett(List<string> lWarenLagerplatz, string kDruckVorlage, DruckVorgang device, string Pfad = "")
        {
            // The dialog asks from which label position on the sheet printing starts; cancelling
            // ends the method without printing anything.
            var etikettenEinstellungen = new melveFen.Forms.Drucken.EtikettenDruckEinstellungen();
            if (etikettenEinstellungen.ShowDialog() != DialogResult.OK) return;
            string eingabe = "";

            // Every location is followed by a separator, so the string ends with one: ["A1","B2"]
            // gives "A1;B2;".
            foreach (string s in lWarenLagerplatz)
            {
                eingabe += s + ";";
            }

            // One empty entry is prepended per skipped position: DruckAb 3 adds two separators, so
            // ["A1","B2"] becomes ";;A1;B2;" and the first two labels stay blank. DruckAb of 1 or
            // less adds none.
            for (int i = 1; i < etikettenEinstellungen.DruckAb; i++)
            {
                eingabe = ";" + eingabe;
            }

            string cDevice = GetDruckDeviceString(device);
            int InternalKey = 0;
            // Company, language, customer group and tax zone are fixed at 1 here. InternalKey 0
            // means the job is not tied to one document; the connector reads the locations from
            // Data.
            int kFirma = 1;
            int kSprache = 1;
            int kKundenGruppe = 1;
            int kSteuerzone = 1;

            // int.Parse throws a FormatException when the template key text is not a whole number,
            // and this happens after the dialog but before anything is printed.
            LLDrucke(prireTec.classes.solsaTec.cylatroDruckvorlage.VorlagenTypen.Lagerplatz, int.Parse(kDruckVorlage), InternalKey, kFirma, kSprache, cDevice, Pfad, kKundenGruppe, kSteuerzone, eingabe);
        }

        /// <summary>
        /// Druckt Artikeletiketten aus der Wareneingangsverbuchung.
        /// </summary>
        /// <param name="oArtikelEingang">Die verbuchten Artikel</param>
        /// <param name="kLLVorlage">Die Druckvorlage in der Datenbank</param>
        /// <param name="kFirma">Die Firma, für dne Etiketten gedruckt werden, bzw. von wo aus diese Funktion aufgerufen wurde</param>
        /// <param name="nAbEtikett">Ab wenlchem ETikett soll gedruckt werden</param>
        /// <param name="bAnzahlGleichEingang">Bei True wird die Anzahl im Wareneingang für die Etiketten verwendet.</param>
        /// <param name="device">Ausgabegerät für die Etiketten (Drucker, Vorschau, etc...)</param>
        public static void DruckeArtikelEtikettAusWareneingang_alt(cylatroWarenlagereingangList oArtikelEingang, int kLLVorlage, int kFirma, int nAbEtikett, bool bAnzahlGleichEingang = true, DruckVorgang device = DruckVorgang.Druck)
        {
            string lEtiketten = "";

            // Empty entries fill the label positions before nAbEtikett: nAbEtikett 3 puts ";;"
            // ahead of the first record; 1 or less adds none.
            if (nAbEtikett > 1)
            {
                string eintrag = "";
                for (int i = 1; i < nAbEtikett; i++)
                    eintrag += ";"; // Leere Etiketten
                lEtiketten += eintrag;
            }

            // Each receipt entry loads its article by key, so every record costs one database
            // read.
            foreach (cylatroWarenlagereingang oWarenEingang in oArtikelEingang)
            {
                var oArtikel = new jallaZa();
                oArtikel.fillFromDB((long)oWarenEingang.kArtikel);

                // One record per article, with fields split by "|CYLATRO|": key, count, article
                // number, barcode, an empty field and 0; records end with ";".
                lEtiketten += string.Format("{0}|CYLATRO|{1}|CYLATRO|{2}|CYLATRO|{3}|CYLATRO||CYLATRO|0;",
                    oWarenEingang.kArtikel,
                    bAnzahlGleichEingang ? oWarenEingang.fAnzahl : 1,
                    oArtikel.cArtNr,
                    oArtikel.cBarcode);
            }

            // Drops the separator after the last record: nAbEtikett 2 and one article give
            // ";42|...|0". With no articles and nAbEtikett 3, ";;" shrinks to ";".
            if (lEtiketten.EndsWith(";"))
                lEtiketten = lEtiketten.Substring(0, lEtiketten.Length - 1);

            // A company key of 0 falls back to company 1 here, unlike DruckeArtikelEtikett, which
            // uses the logged-in user's company.
            if (kFirma == 0)
                kFirma = 1;

            int InternalKey = 0;
            int kCustomLanguage = 0;
            {
                // The language is the one marked nStandard = 1 in tSpracheUsed, not a language of
                // the article or supplier.
                prireTec.classes.solsaTec.cylatroSpracheused oStd = new prireTec.classes.solsaTec.cylatroSpracheused();
                oStd.fillFromDB("SELECT * FROM tSpracheUsed WHERE nStandard = 1");
                kCustomLanguage = oStd.kSprache;
            }
            
            string CustomLanguage = "";
            // Customer group 0 is passed on and raised to 1 inside LLDrucke.
            int kCustomerGroup=0;
            var zone = GetSteuerzone();

            string cDevice = GetDruckDeviceString(device);            
            // CustomLanguage, which is empty, goes into the Pfad slot, so for print devices
            // LLDrucke takes the label printer from the registry.
            LLDrucke( prireTec.classes.solsaTec.cylatroDruckvorlage.VorlagenTypen.Artikel , kLLVorlage, InternalKey, kFirma, kCustomLanguage, cDevice, CustomLanguage, kCustomerGroup, zone, lEtiketten);

        }

        /// <summary>
        /// Druckt Artikeletiketten aus einer Liste.
        /// </summary>
        /// <param name="lEtiketten">Liste mit cylatroObjects</param>
        /// <param name="kLLVorlage">Die Druckvorlage in der Datenbank</param>
        /// <param name="kFirma">Die Firma, für dne Etiketten gedruckt werden, bzw. von wo aus diese Funktion aufgerufen wurde</param>
        /// <param name="nAbEtikett">Ab wenlchem ETikett soll gedruckt werden</param>
        /// <param name="device">Ausgabegerät für die Etiketten (Drucker, Vorschau, etc...)</param>
        public static void DruckeArtikelEtikett(cylatroObjectList<cylatroObject> lEtiketten, int kLLVorlage, int kFirma, int nAbEtikett, DruckVorgang device = DruckVorgang.Druck,string Pfad= "")
        {
            // Same placeholder scheme as the receipt variant: one empty entry per position before
            // nAbEtikett.
            string lEtikettenList = "";

            if (nAbEtikett > 1)
            {
                string eintrag = "";
                for (int i = 1; i < nAbEtikett; i++)
                    eintrag += ";"; // Leere Etiketten
                lEtikettenList += eintrag;
            }

            foreach (var o in lEtiketten)
            {
                // Each object must carry kArtikel and AnzahlEtiketten. The article is loaded
                // through its constructor, and AnzahlEtiketten becomes the record's count field.
                var oArtikel = new jallaZa(o.getInt("kArtikel"));

               
                // The last field is the property value key when the object has kEigenschaftWert
                // above 0, otherwise 0. A missing member, 0 or -1 all give 0, so the record shape
                // stays the same for every article.
                lEtikettenList += string.Format("{0}|CYLATRO|{1}|CYLATRO|{2}|CYLATRO|{3}|CYLATRO||CYLATRO|{4};",
                    oArtikel.kArtikel,                  
                    o.getInt("AnzahlEtiketten"),                 
                    oArtikel.cArtNr,                 
                    oArtikel.cBarcode,
                    (o.memberExists("kEigenschaftWert") && o.getInt("kEigenschaftWert") > 0)
                            ? o.getInt("kEigenschaftWert")
                            : 0);

               
            }

            // Removes the final separator, as in the receipt variant, so the last record has no
            // trailing ";".
            if (lEtikettenList.EndsWith(";"))
                lEtikettenList = lEtikettenList.Substring(0, lEtikettenList.Length - 1);

            // A company key of 0 is replaced by the company of the logged-in user.
            if (kFirma == 0)
                kFirma = (int)DB.AngemeldeterBenutzer.Firma.kFirma;

            int InternalKey = 0;
            int kCustomLanguage=0;
            {
                prireTec.classes.solsaTec.cylatroSpracheused oStd = new prireTec.classes.solsaTec.cylatroSpracheused();
                oStd.fillFromDB("SELECT * FROM tSpracheUsed WHERE nStandard = 1");
                kCustomLanguage = oStd.kSprache;
            }
            // The customer group comes from the standard customer group rather than a fixed 1.
            prireTec.classes.solsaTec.cylatroKundengruppe oGruppe = new cylatroKundengruppe();
            oGruppe.fillWithStandard();
            string CustomLanguage = "";
            int kCustomerGroup = oGruppe.kKundenGruppe;
            var zone = GetSteuerzone();
                        
            string cDevice = GetDruckDeviceString(device);            
            // Any exception that escapes LLDrucke ends here without a message, so the caller
            // returns as if printing had finished. Failures inside LLDrucke's own try block have
            // already been shown as a dialog there.
            try
            {
                LLDrucke(prireTec.classes.solsaTec.cylatroDruckvorlage.VorlagenTypen.Artikel, kLLVorlage, InternalKey, kFirma, kCustomLanguage, cDevice, Pfad, kCustomerGroup, zone, lEtikettenList);
            }
            catch (Exception)
            { 
            }
        }


        /// <summary>
        /// Holt die Steuerzone, die zum Login der jeweiligen Datenbank gehört
        /// </summary>
        public static int GetSteuerzone()
        {
            // The current database name comes from the connection string and selects the client
            // row whose cDB matches, so the same user can get a different zone in another client
            // database.
            var connectionStringBuilder = new SqlConnectionStringBuilder(DB.conString);
            string cLoginDBName = connectionStringBuilder.InitialCatalog;

            // The joins lead from tax zone to country by ISO code, then to companies by country
            // name, then through the user-company link to the client and user tables of a second
            // database named in the query.
            string query = "SELECT kSteuerzone " +
                " FROM tsteuerzoneland " +
                " JOIN tLand ON tLand.cISO = tsteuerzoneland.cISO " +
                " JOIN tFirma ON tFirma.cLand = tLand.cName " +
                " JOIN eazybusiness.dbo.tBenutzerFirma ON eazybusiness.dbo.tBenutzerFirma.kFirma = tFirma.kFirma " +
                " JOIN eazybusiness.dbo.tMandant ON eazybusiness.dbo.tMandant.kMandant = eazybusiness.dbo.tBenutzerFirma.kMandant " +
                " JOIN eazybusiness.dbo.tBenutzer ON eazybusiness.dbo.tBenutzer.kBenutzer = eazybusiness.dbo.tBenutzerFirma.kBenutzer " +
                " WHERE eazybusiness.dbo.tBenutzer.kBenutzer={0} AND eazybusiness.dbo.tMandant.cDB='{1}'";
            // The user key is inserted as a number; single quotes in the database name are doubled
            // so it stays inside its string literal.
            query = string.Format(query, DB.kAngemeldeterBenutzer, cLoginDBName.Replace("'", "''"));

            // An empty or null result, meaning no matching row, gives 0. A non-numeric result
            // would make Convert.ToInt32 throw a FormatException.
            string kSteuerzone = DB.getScalar(query);
            if (!string.IsNullOrEmpty(kSteuerzone))
            {
                return Convert.ToInt32(kSteuerzone);
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// Druckt eine vorhandene Rechnung aus
        /// </summary>
        /// <param name="kRechnung">Kennung der Rechnung</param>
        /// <param name="kDruckVorlage">Kennung der Druckvorlage</param>
        /// <param name="device">Ausgabemedium (Vorschau/Drucker/Pdf/...)</param>
        public static void DruckeRechnung(int kRechnung, int kDruckVorlage, DruckVorgang device, string Pfad = "")
        {
            string Data = "";
            string cDevice = GetDruckDeviceString(device);

            // The invoice supplies the company; the language comes from the invoice's order and
            // the customer group from its customer.
            cylatroRechnung oR = new cylatroRechnung();
            oR.fillFromDB(kRechnung);
            // InternalKey carries the invoice key, from which the connector reads the document
            // itself; Data stays empty.
            int InternalKey = kRechnung;
            int kFirma = oR.kFirma;
            int kSprache = oR.Auftrag.kSprache;
            string CustomLanguage = "";
            int kKundenGruppe = oR.Kunde.kKundenGruppe;
            var zone = GetSteuerzone();
            LLDrucke(prireTec.classes.solsaTec.cylatroDruckvorlage.VorlagenTypen.Rechnung, kDruckVorlage, InternalKey, kFirma, kSprache, cDevice, Pfad, kKundenGruppe, zone, Data);
        }

        /// <summary>
        /// Druckt eine vorhandene Gutschrift aus
        /// </summary>
        /// <param name="kGutschrift">Kennung der Gutschrift</param>
        /// <param name="kDruckVorlage">Kennung der Druckvorlage</param>
        /// <param name="device">Ausgabemedium (Vorschau/Drucker/Pdf/...)</param>
        public static void DruckeGutschrift(long kGutschrift, int kDruckVorlage, DruckVorgang device, string Pfad = "")
        {
            string Data = "";
            string cDevice = GetDruckDeviceString(device);
            // The long key is cast to int. In an unchecked context a key above int.MaxValue wraps
            // to a different number, both here and for InternalKey.
            cylatroGutschrift oGutschrift = new cylatroGutschrift((int)kGutschrift);
            cylatroKunde oKunde = new cylatroKunde();
            // Language and customer group come from the credit note's customer, not from an order.
            oKunde.fillFromDB(oGutschrift.kKunde);

            int InternalKey = (int)kGutschrift;
            int kFirma = oGutschrift.kFirma;
            int kSprache = oKunde.kSprache;
            string CustomLanguage = "";
            int kKundenGruppe = oKunde.kKundenGruppe;
            var zone = GetSteuerzone();
            LLDrucke(prireTec.classes.solsaTec.cylatroDruckvorlage.VorlagenTypen.Gutschrift, kDruckVorlage, InternalKey, kFirma, kSprache, cDevice, Pfad, kKundenGruppe, zone, Data);
        }

        public static void DruckeLagerPackliste(string cKBestellungen, int kDruckVorlage, DruckVorgang device)
        {
            // Data passes the caller's order key string through unchanged. InternalKey and company
            // are 0 because the job covers several orders.
            string Data = cKBestellungen;
            string cDevice = GetDruckDeviceString(device);
            string CustomLanguage = "";
            int kKundenGruppe = 1;
            var zone = GetSteuerzone();
            cylatroSpracheused oSprache = new cylatroSpracheused();
            // The standard language is used and the customer group is fixed at 1, so nothing here
            // depends on any one order.
            oSprache.fillWithStandardLanguage();
            LLDrucke(prireTec.classes.solsaTec.cylatroDruckvorlage.VorlagenTypen.LagerPackliste, kDruckVorlage, 0, 0, oSprache.kSprache, cDevice, CustomLanguage, kKundenGruppe, zone, Data);
        }

        public static void DruckePackliste(long kBestellung, int kDruckVorlage, DruckVorgang device)
        {
            string Data = "";
            string cDevice = GetDruckDeviceString(device);
            // The order supplies the company. The language is the standard language, not the
            // customer's, and the customer group is fixed at 1.
            cylatroBestellung oBestellung = new cylatroBestellung((int)kBestellung);
            cylatroKunde oKunde = new cylatroKunde();
            oKunde.fillFromDB(oBestellung.tKunde_kKunde);
            cylatroSpracheused oSprache = new cylatroSpracheused();
            oSprache.fillWithStandardLanguage();

            int InternalKey = (int)kBestellung;
            int kFirma = oBestellung.kFirma;
            int kSprache = oSprache.kSprache;
            string CustomLanguage = "";
            int kKundenGruppe = 1;
            var zone = GetSteuerzone();
            // The empty CustomLanguage fills the Pfad slot, so for print devices the printer
            // always comes from the registry.
            LLDrucke(prireTec.classes.solsaTec.cylatroDruckvorlage.VorlagenTypen.Packliste, kDruckVorlage, InternalKey, kFirma, kSprache, cDevice, CustomLanguage, kKundenGruppe, zone, Data);
        }

        public static void DruckeAuftrag(long kBestellung, int kDruckVorlage, DruckVorgang device, string Pfad = "")
        {
            string Data = "";
            string cDevice = GetDruckDeviceString(device);
            // The order key is cast to int for both loading and InternalKey; the language is the
            // standard one.
            cylatroBestellung oBestellung = new cylatroBestellung((int)kBestellung);
            cylatroKunde oKunde = new cylatroKunde();
            oKunde.fillFromDB(oBestellung.tKunde_kKunde);
            cylatroSpracheused oSprache = new cylatroSpracheused();
            oSprache.fillWithStandardLanguage();

            int InternalKey = (int)kBestellung;
            int kFirma = oBestellung.kFirma;
            int kSprache = oSprache.kSprache;
            string CustomLanguage = "";
            int kKundenGruppe = 1;
            var zone = GetSteuerzone();
            // Any exception escaping LLDrucke is dropped without a message, so the caller cannot
            // tell whether the order was printed.
            try
            {
                LLDrucke(prireTec.classes.solsaTec.cylatroDruckvorlage.VorlagenTypen.Auftrag, kDruckVorlage, InternalKey, kFirma, kSprache, cDevice, Pfad, kKundenGruppe, zone, Data);
            }
            catch (Exception) { }
        }

        public static void DruckeRueckstandserinnerung(cylatroLieferantenbestellung oBestellung, cylatroLieferantenbestellungerinnerung oErinnerung, int kDruckVorlage, DruckVorgang device)
        {
            // Data carries the reminder key, while InternalKey identifies the supplier order the
            // reminder belongs to.
            string Data = oErinnerung.kLieferantenBestellungErinnerung.ToString();
            string cDevice = GetDruckDeviceString(device);

            // Company and language come from the supplier order; the customer group is fixed at 1.
            int InternalKey = oBestellung.kLieferantenBestellung;
            int kFirma = oBestellung.kFirma;
            int kSprache = oBestellung.kSprache;
            string CustomLanguage = "";
            int kKundenGruppe = 1;
            var zone = GetSteuerzone();
            // Exceptions escaping LLDrucke are dropped here, as in the order print.
            try
            {
                LLDrucke(prireTec.classes.solsaTec.cylatroDruckvorlage.VorlagenTypen.RueckstandserinnerungRechnung, kDruckVorlage, InternalKey, kFirma, kSprache, cDevice, CustomLanguage, kKundenGruppe, zone, Data);
            }
            catch (Exception) { }
        }

        public static void DruckeLieferschein(int kLieferschein, int kDruckVorlage, DruckVorgang device, string Pfad = "")
        {
            string Data = "";
            string cDevice = GetDruckDeviceString(device);

            cylatroLieferschein lieferschein = new cylatroLieferschein();
            // The delivery note is loaded first, because its order key is needed to load the order
            // that supplies company, language and customer group.
            lieferschein.fillFromDB(kLieferschein);
            cylatroBestellung bestellung = new cylatroBestellung();
            bestellung.fillFromDB(lieferschein.kBestellung);

            // InternalKey is read back from the loaded note rather than taken from the argument.
            int InternalKey = lieferschein.kLieferschein;
            int kFirma = bestellung.kFirma;
            int kSprache = bestellung.kSprache;
            string CustomLanguage = "";
            int kKundenGruppe = bestellung.Kunde.kKundenGruppe;
            var zone = GetSteuerzone();
            // Exceptions escaping LLDrucke are dropped, so the caller returns normally.
            try
            {
                LLDrucke(prireTec.classes.solsaTec.cylatroDruckvorlage.VorlagenTypen.Lieferschein, kDruckVorlage, InternalKey, kFirma, kSprache, cDevice, Pfad, kKundenGruppe, zone, Data);
            }
            catch (Exception) { }
        }

        public static void DruckeVersandEtikettKunde(List<KundenEtikett> lKunden, string kDruckVorlage, DruckVorgang device, int nDruckeAb = -1)
        {
            int nDruckAb = nDruckeAb;
            // -1 means "ask the user": the dialog sets the start position. Cancelling leaves -1
            // and printing still goes ahead without an offset, unlike the supplier variant, which
            // stops on cancel.
            if (nDruckAb == -1)
            {
                var etikettenEinstellungen = new melveFen.Forms.Drucken.EtikettenDruckEinstellungen();
                if (etikettenEinstellungen.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    nDruckAb = etikettenEinstellungen.DruckAb;
                }
            }

            string Data = "";
            // Each entry gives "k" + customer + ":" + company, joined without a trailing
            // separator: customers 5 and 7 of company 1 give "k5:1;k7:1".
            foreach (var s in lKunden)
            {
                if (Data.Length > 0) Data += ";";
                Data += "k" + s.Kunde + ":" + s.Firma;
            }

            // A start position of 3 prepends two empty entries: ";;k5:1;k7:1". Positions of 1 or
            // less, including -1, add none.
            for (int i = 1; i < nDruckAb; i++)
            {
                Data = ";" + Data;
            }

            string cDevice = GetDruckDeviceString(device);
            // Customer group and language come from the first customer only. An empty list throws
            // ArgumentOutOfRangeException at lKunden[0], so at least one entry is required. Quotes
            // in the key are doubled.
            var rowKunden = DB.getSingleDataRow("SELECT kKundenGruppe, kSprache FROM tKunde WHERE kKunde = '" + (lKunden[0].Kunde ?? "").Replace("'", "''") + "'");

            int InternalKey = 0;
            // The company of the first entry is parsed as an int and must be numeric text.
            int kFirma = int.Parse(lKunden[0].Firma);
            int kSprache = int.Parse(rowKunden["kSprache"].ToString());
            string CustomLanguage = "";
            int kKundenGruppe = int.Parse(rowKunden["kKundenGruppe"].ToString());
            var zone = GetSteuerzone();
            LLDrucke(prireTec.classes.solsaTec.cylatroDruckvorlage.VorlagenTypen.Versandetikett, int.Parse(kDruckVorlage), InternalKey, kFirma, kSprache, cDevice, CustomLanguage, kKundenGruppe, zone, Data);
        }

        public static void DruckeVersandEtikettLieferant(List<LieferantenEtikett> lLieferanten, string kDruckVorlage, DruckVorgang device)
        {
            var etikettenEinstellungen = new melveFen.Forms.Drucken.EtikettenDruckEinstellungen();
            // Cancelling the dialog ends the method without printing.
            if (etikettenEinstellungen.ShowDialog() != System.Windows.Forms.DialogResult.OK) return;
            string Data = "";
            foreach (var s in lLieferanten)
            {
                if (Data.Length > 0) Data += ";";
                // Supplier entries are prefixed "l" instead of the customers' "k": supplier 9 of
                // company 2 gives "l9:2".
                Data += "l" + s.Lieferant + ":" + s.Firma;
            }

            // Empty entries are prepended for the skipped positions, as in the customer variant.
            for (int i = 1; i < etikettenEinstellungen.DruckAb; i++)
            {
                Data = ";" + Data;
            }

            string cDevice = GetDruckDeviceString(device);
            // With an empty list nothing is printed, although the dialog was already shown.
            if (lLieferanten.Count > 0)
            {
                var rowKunden = DB.getSingleDataRow("SELECT kSprache FROM tLieferant WHERE kLieferant = '" + (lLieferanten[0].Lieferant ?? "").Replace("'", "''") + "'");

                int InternalKey = 0;
                int kFirma = int.Parse(lLieferanten[0].Firma);
                int kSprache = int.Parse(rowKunden["kSprache"].ToString());
                string CustomLanguage = "";
                // Only the language is read from the supplier; the customer group is fixed at 1.
                int kKundenGruppe = 1;
                var zone = GetSteuerzone();
                LLDrucke(prireTec.classes.solsaTec.cylatroDruckvorlage.VorlagenTypen.Versandetikett, int.Parse(kDruckVorlage), InternalKey, kFirma, kSprache, cDevice, CustomLanguage, kKundenGruppe, zone, Data);
            }
        }

        public static void DruckeVersandEtikett(cylatroLieferscheinList lLieferscheine, string kDruckVorlage, DruckVorgang device, int nDruckAb = -1)
        {
            string Data = "";
            string cDevice = GetDruckDeviceString(device);

            int InternalKey = 0;
            int kFirma = 0;
            int kSprache = 0;
            string CustomLanguage = "";
            int kKundenGruppe = 0;
            var zone = GetSteuerzone();

            // With an empty list the connector is still called, with empty Data and company,
            // language and group left at 0.
            if (lLieferscheine.lObject.Count > 0)
            {
                Data = "";
                // Here nDruckAb counts "0" placeholder entries directly instead of giving a start
                // position: 2 yields "0;0", and the default -1 yields none.
                for (int i = 0; i < nDruckAb; i++)
                {
                    if (Data.Length > 0) Data += ";";
                    Data += "0";
                }

                // Company, language and customer group come from the order of the first note and
                // apply to all notes in the list.
                kFirma = lLieferscheine[0].Auftrag.kFirma;
                kSprache = lLieferscheine[0].Auftrag.kSprache;
                kKundenGruppe = lLieferscheine[0].Auftrag.Kunde.kKundenGruppe;
                zone = GetSteuerzone();
                foreach (cylatroLieferschein lieferschein in lLieferscheine)
                {
                    int i = 0;
                    // Each note adds its order key once per shipment entry, or once if it has
                    // none: order 42 with two shipments adds "42;42".
                    while (i < (lieferschein.Versand.lObject.Count == 0 ? 1 : lieferschein.Versand.lObject.Count))
                    {
                        // The separator is added only when Data already has content, so neither
                        // leading nor trailing separators appear.
                        Data += Data.Length > 0 ? string.Format(";{0}", lieferschein.kBestellung.ToString()) : lieferschein.kBestellung.ToString();
                        i++;
                    }
                }
            }

            LLDrucke(prireTec.classes.solsaTec.cylatroDruckvorlage.VorlagenTypen.Versandetikett, int.Parse(kDruckVorlage), InternalKey, kFirma, kSprache, cDevice, CustomLanguage, kKundenGruppe, zone, Data);
            nDruckAb++;
        }

        public static void DruckeVersandEtikett(List<long> lBestellung, string kDruckVorlage, DruckVorgang device, int nDruckAb = -1)
        {
            // An empty list returns before the dialog, so the first order below always exists.
            if (lBestellung.Count < 1)
                return;

            
            if (nDruckAb == -1)
            {
                var etikettenEinstellungen = new melveFen.Forms.Drucken.EtikettenDruckEinstellungen();
                // The dialog's position becomes a placeholder count: DruckAb 3 sets nDruckAb to 2.
                // Cancel or DruckAb 0 keeps -1, so no placeholders are added.
                if (etikettenEinstellungen.ShowDialog() == System.Windows.Forms.DialogResult.OK && etikettenEinstellungen.DruckAb > 0)
                {
                    nDruckAb = etikettenEinstellungen.DruckAb - 1;
                }
            }

            string Data = "";
            // Placeholders are "0" entries, not empty ones: 2 placeholders and orders 101 and 102
            // give "0;0;101;102".
            for (int i = 0; i < nDruckAb; i++)
            {
                if (Data.Length > 0) Data += ";";
                Data += "0";
            }

            foreach (long s in lBestellung)
            {
                if (Data.Length > 0) Data += ";";
                Data += s;
            }

            string cDevice = GetDruckDeviceString(device);
            // Company and language come from the first order only. The key is numeric, so it is
            // inserted without quotes.
            var rowKunden = DB.getSingleDataRow("SELECT kFirma, kSprache FROM tBestellung WHERE kBestellung =" + lBestellung[0].ToString());

            int InternalKey = 0;
            int kFirma = int.Parse(rowKunden["kFirma"].ToString());
            int kSprache = int.Parse(rowKunden["kSprache"].ToString());
            string CustomLanguage = "";
            // The customer group is fixed at 1 rather than read from the order's customer.
            int kKundenGruppe =1;
            var zone = GetSteuerzone();
            LLDrucke(prireTec.classes.solsaTec.cylatroDruckvorlage.VorlagenTypen.Versandetikett, int.Parse(kDruckVorlage), InternalKey, kFirma, kSprache, cDevice, CustomLanguage, kKundenGruppe, zone, Data);
        }

        /// <summary>
        /// Maps the device enum to the text code that LLDrucke and the connector expect; any
        /// unlisted value gives null. The codes for DruckMIN and DruckPL also contain "DRUCK", so
        /// LLDrucke treats them as print devices when choosing a printer.
        /// </summary>
        public static string GetDruckDeviceString(DruckVorgang device)
        {
            switch (device)
            {
                case DruckVorgang.Druck:
                    return "DRUCK";
                case DruckVorgang.DruckMIN:
                    return "DRUCK-";
                case DruckVorgang.DruckPL:
                    return "DRUCK+";
                case DruckVorgang.Fax:
                    return "FAX";
                case DruckVorgang.MHTML:
                    return "MHTML";
                case DruckVorgang.TEXT:
                    return "TEXT";
                case DruckVorgang.PDF:
                    return "PDF";
                case DruckVorgang.Vorschau:
                    return "VORSCHAU";
            }

            // A null code makes Device.Contains in LLDrucke throw inside its try block, which ends
            // in the error dialog.
            return null;
        }

        /// <summary>
        /// The template key arrives as text and is parsed with int.Parse, which throws on
        /// non-numeric input before the connector is called.
        /// </summary>
        public static void DruckeBestellung(int kLieferantenBestellung, string kDruckVorlage, DruckVorgang device)
        {
            string Data = "";
            string cDevice = GetDruckDeviceString(device);

            var lieferantenBestellung = new cylatroLieferantenbestellung();
            // Company and language come from the supplier order; InternalKey is its key.
            lieferantenBestellung.fillFromDB(kLieferantenBestellung);

            int InternalKey = kLieferantenBestellung;
            int kFirma = lieferantenBestellung.kFirma;
            int kSprache = lieferantenBestellung.kSprache;
            string CustomLanguage = "";
            int kKundenGruppe = 1;
            var zone = GetSteuerzone();
            // This supplier order is printed with the supplier-order type and the template passed
            // in, like DruckeLieferantenBestellung.
            LLDrucke(prireTec.classes.solsaTec.cylatroDruckvorlage.VorlagenTypen.LieferantenBestellungPreisAnfrage, int.Parse(kDruckVorlage), InternalKey, kFirma, kSprache, cDevice, CustomLanguage, kKundenGruppe, zone, Data);
        }

        /// <summary>
        /// Sends the same template type, key and values as DruckeBestellung, but takes the template
        /// key as an int.
        /// </summary>
        public static void DruckeLieferantenBestellung(int kBestellung, int kDruckVorlage, DruckVorgang device)
        {
            string Data = "";
            string cDevice = GetDruckDeviceString(device);

            var lieferantenBestellung = new cylatroLieferantenbestellung();
            lieferantenBestellung.fillFromDB(kBestellung);

            int InternalKey = kBestellung;
            int kFirma = lieferantenBestellung.kFirma;
            int kSprache = lieferantenBestellung.kSprache;
            string CustomLanguage = "";
            int kKundenGruppe = 1;
            var zone = GetSteuerzone();
            LLDrucke(prireTec.classes.solsaTec.cylatroDruckvorlage.VorlagenTypen.LieferantenBestellungPreisAnfrage, kDruckVorlage, InternalKey, kFirma, kSprache, cDevice, CustomLanguage, kKundenGruppe, zone, Data);
        }

        /// <summary>
        /// Passes the same template type and the same values as DruckeLieferantenBestellung; only
        /// the template chosen by the caller can tell an order from a price request.
        /// </summary>
        public static void DruckeLieferantenPreisanfrage(int kBestellung, int kDruckVorlage, DruckVorgang device)
        {
            string Data = "";
            string cDevice = GetDruckDeviceString(device);

            var lieferantenBestellung = new cylatroLieferantenbestellung();
            lieferantenBestellung.fillFromDB(kBestellung);

            int InternalKey = kBestellung;
            int kFirma = lieferantenBestellung.kFirma;
            int kSprache = lieferantenBestellung.kSprache;
            string CustomLanguage = "";
            int kKundenGruppe = 1;
            var zone = GetSteuerzone();
            LLDrucke(prireTec.classes.solsaTec.cylatroDruckvorlage.VorlagenTypen.LieferantenBestellungPreisAnfrage, kDruckVorlage, InternalKey, kFirma, kSprache, cDevice, CustomLanguage, kKundenGruppe, zone, Data);
        }

        public static void LieferantenBestellungMail(int kBestellung, int kDruckVorlage, DruckVorgang device, string cFile)
        {
        }

        /// <summary>
        /// InternalKey carries kMessages; company and language come straight from the caller
        /// instead of being loaded. The empty Pfad lets LLDrucke pick the printer from the
        /// registry.
        /// </summary>
        public static void DruckKundenBestellung(int kLLVorlage, DruckVorgang device, int kMessages, int kFirma, int kSprache)
        {
            string Data = "";
            string cDevice = GetDruckDeviceString(device);
            int InternalKey = kMessages;
            int kKundenGruppe = 1;
            var zone = GetSteuerzone();            
            LLDrucke(prireTec.classes.solsaTec.cylatroDruckvorlage.VorlagenTypen.Bestellung, kLLVorlage, InternalKey, kFirma, kSprache, cDevice, "", kKundenGruppe, zone, Data);
        }

        /// <summary>
        /// Same as DruckKundenBestellung, but with the supplier order template type.
        /// </summary>
        public static void DruckLieferantenBestellung(int kLLVorlage, DruckVorgang device, int kMessages, int kFirma, int kSprache)
        {
            string Data = "";
            string cDevice = GetDruckDeviceString(device);
            int InternalKey = kMessages;
            int kKundenGruppe = 1;
            var zone = GetSteuerzone();
            LLDrucke(prireTec.classes.solsaTec.cylatroDruckvorlage.VorlagenTypen.LieferantenBestellung, kLLVorlage, InternalKey, kFirma, kSprache, cDevice, "", kKundenGruppe, zone, Data);
        }

        public static void DruckeFulfillmentAuftrag(int kFulfillmentAuftrag, int kDruckVorlage, DruckVorgang device)
        {
            string Data = "";
            string cDevice = GetDruckDeviceString(device);

            var fulfillmentAuftrag = new cylatroFulfillmentauftrag();
            // The company comes from the order behind the fulfilment job's delivery note, and the
            // language from the job's customer.
            fulfillmentAuftrag.fillFromDB(kFulfillmentAuftrag);

            var kunde = new cylatroKunde();
            kunde.fillFromDB(fulfillmentAuftrag.kKunde);
            
            int InternalKey = kFulfillmentAuftrag;
            int kFirma = fulfillmentAuftrag.Lieferschein.Auftrag.kFirma;
            int kSprache = kunde.kSprache;
            string CustomLanguage = "";
            int kKundenGruppe = 1;
            var zone = GetSteuerzone();
            LLDrucke(prireTec.classes.solsaTec.cylatroDruckvorlage.VorlagenTypen.FulfillmentAuftrag, kDruckVorlage, InternalKey, kFirma, kSprache, cDevice, CustomLanguage, kKundenGruppe, zone, Data);
        }
        
        /// <summary>
        /// Druckt ein Inventurdifferenzliste aus
        /// </summary>
        /// <param name="dFromDate"></param>
        /// <param name="dTillDate"></param>
        /// <param name="kLLVorlage"></param>
        /// <param name="device"></param>
        public static void druckeInventurdifferenzliste(DateTime dFromDate, DateTime dTillDate, int kLLVorlage, DruckVorgang device)
        {
            // The period is sent as "from,till" in the current culture's short date format, so the
            // exact text depends on the regional settings.
            string Data = string.Format("{0},{1}",dFromDate.ToShortDateString(),dTillDate.ToShortDateString());
            string cDevice = GetDruckDeviceString(device);
            
            int InternalKey = 0;
            // Company is the logged-in user's, language the standard one; customer group 0 is
            // raised to 1 in LLDrucke.
            int kFirma = (int)DB.AngemeldeterBenutzer.Firma.kFirma;
            int kSprache = cylatroSpracheused.getStdSprache(); 
            string CustomLanguage = "";
            int kKundenGruppe = 0;
            var zone = GetSteuerzone();
            LLDrucke(prireTec.classes.solsaTec.cylatroDruckvorlage.VorlagenTypen.Inventurdifferenzliste, kLLVorlage, InternalKey, kFirma, kSprache, cDevice, CustomLanguage, kKundenGruppe, zone, Data);
        }




        #region Private - Funktionen

        /// <summary>
        /// Lädt im Registrykey des Programms nach dem Schlüssel <i>cDruckerId</i>
        /// </summary>
        /// <param name="cDruckerId">Schlüssel, dessen Wert geladen werden soll</param>
        /// <returns>Wert des Registrykeys</returns>
        private static string GetDruckerName(string cDruckerId)
        {
            // Select has to run before Get, which reads from the selected key; the node covers
            // both machine and user settings.
            lanvaFen.cylatroRegistry.Select(mellaRel.StructsAndEnums.RegistryNode.Machine_And_User, @"Software\cylatro-software\eazyBusiness");
            string cName = lanvaFen.cylatroRegistry.Get(cDruckerId);
            // That setting text means the template decides the printer; it is returned as an empty
            // name so no printer is passed on.
            if (cName == "Drucker aus Vorlage nutzen") cName = "";
            return cName;
        }

        #endregion

        /// <summary>
        /// Druckroutine
        /// </summary>
        /// <param name="nFormType">Dokumententyp</param>
        /// <param name="kLLVorlage">Kennung der Druckvorlage</param>
        /// <param name="InternalKey">Kennung des Dokuments</param>
        /// <param name="kFirma">Absenderdaten</param>
        /// <param name="kSprache">Kunden/-Lieferantensprache</param>
        /// <param name="Device">Ausgabemedium</param>
        /// <param name="Pfad">Leer</param>
        /// <param name="KundenGruppe">Kundengruppe</param>
        /// <param name="kSteuerzone">EU, EU ohne D, National, ...</param>
        /// <param name="Data">Varibale Druckdaten</param>
        public static void LLDrucke(prireTec.classes.solsaTec.cylatroDruckvorlage.VorlagenTypen nFormType, int kLLVorlage, int InternalKey, int kFirma, int kSprache, string Device, string Pfad, int KundenGruppe, int kSteuerzone, string Data)
        {
            // Both reminder types are remapped to the shipping label type before anything else, so
            // the printer choice and the connector see Versandetikett.
            if (nFormType == prireTec.classes.solsaTec.cylatroDruckvorlage.VorlagenTypen.Rueckstandserinnerung || nFormType == prireTec.classes.solsaTec.cylatroDruckvorlage.VorlagenTypen.Zahlungserinnerung) nFormType = prireTec.classes.solsaTec.cylatroDruckvorlage.VorlagenTypen.Versandetikett;
            // Customer group 0 is replaced by 1, so callers may pass 0 for "no group".
            if (KundenGruppe == 0) KundenGruppe = 1;

            //Parameter für LLDrucke aus Connectionstring ziehen
            var connectionStringBuilder = new SqlConnectionStringBuilder(DB.conString);
            // Server, database, user and password are handed to the connector so it can read the
            // document data itself. Unset values come back from the builder as empty strings.
            string cDBserver = connectionStringBuilder.DataSource;
            string cDBname = connectionStringBuilder.InitialCatalog;
            string cDBuser = connectionStringBuilder.UserID;
            string cDBpassword = connectionStringBuilder.Password;
     
            cylatroLlvorlage oV = null;
            try
            {
                //alle Infos über die gewählte Vorlage holen
                oV = new cylatroLlvorlage(kLLVorlage);
                // A template key that is not found raises an exception, which the catch below
                // shows as a dialog; nothing is printed.
                if (!oV.FilledFromDB) throw new Exception("Druckvorlage wurde nicht gefunden");

                //Drucker angeben
                if (Device.Contains("DRUCK") && string.IsNullOrEmpty(Pfad))
                {
                    // Printer lookup runs only for device codes containing "DRUCK" (a
                    // case-sensitive match) when no Pfad was given. "Printer" is the registry key
                    // used for all types not handled below.
                    string cDruckerId = "Printer";
                    var oEinst = new prireTec.classes.solsaTec.cylatroEinstellungen();
                    switch (nFormType)
                    {
                        // Article, shipping and storage location labels use the label printer key.
                        case prireTec.classes.solsaTec.cylatroDruckvorlage.VorlagenTypen.Artikel:
                        case prireTec.classes.solsaTec.cylatroDruckvorlage.VorlagenTypen.Versandetikett:
                        case prireTec.classes.solsaTec.cylatroDruckvorlage.VorlagenTypen.Lagerplatz:
                            cDruckerId = "Etikettendrucker";
                            break;

                        case  prireTec.classes.solsaTec.cylatroDruckvorlage.VorlagenTypen.Lieferschein:
                            // If the setting is "Y", an extra copy goes to the printer under the
                            // delivery note printer key before the main print. Its return value is
                            // not checked, and the main print still uses the "Printer" key.
                            oEinst.fillFromDB("SELECT cLieferschein2x FROM tEinstellungen");
                            if (oEinst.cLieferschein2x == "Y")
                                lanvaFen.LLPrint.LLPrintConnector.Drucke((int)nFormType, oV.kLLVorlage, InternalKey, oV.Path,kFirma, kSprache,
                                    Device, GetDruckerName("Lieferscheindrucker"), "", cDBname, "", cDBuser, cDBpassword, KundenGruppe, "", kSteuerzone, cDBserver, Data);
                            break;

                        case prireTec.classes.solsaTec.cylatroDruckvorlage.VorlagenTypen.Rechnung:
                            // Same double print for invoices, using the invoice printer key.
                            oEinst.fillFromDB("SELECT cRechnung2x FROM tEinstellungen");
                            if (oEinst.cRechnung2x == "Y")
                                lanvaFen.LLPrint.LLPrintConnector.Drucke((int)nFormType, oV.kLLVorlage, InternalKey, oV.Path,kFirma, kSprache,
                                    Device, GetDruckerName("Rechnungsdrucker"), "", cDBname, "", cDBuser, cDBpassword, KundenGruppe, "", kSteuerzone, cDBserver, Data);
                            break;
                    }
                    // From here on Pfad holds the printer name, which can be empty when no name is
                    // stored or the template's printer is chosen.
                    Pfad = GetDruckerName(cDruckerId);
                }
                else if (Device.ToUpper().Contains("FAX"))
                {                    
                    // For fax, Pfad is always replaced by the fax printer name, even when the
                    // caller passed one; this device match ignores case.
                    Pfad = GetDruckerName("Fax");
                }

                //Druckrequest in Warteschlange
                int result = lanvaFen.LLPrint.LLPrintConnector.Drucke((int)nFormType, oV.kLLVorlage, InternalKey, oV.Path,kFirma,kSprache,Device,Pfad,"",cDBname,"",cDBuser,cDBpassword,KundenGruppe,"",kSteuerzone,cDBserver,Data);

                //irgendwelche Fehlermeldungen abfangen
                if (result < 0)
                {
                    // Negative results are mapped to a message; unlisted negative codes keep
                    // "Unbekannter Fehler". Zero and positive results count as success.
                    string cError = "Unbekannter Fehler";
                    switch(result)
                    {
                        case -1:    cError = "Keine Datenbank Verbindung."; break;
                        case -2:    cError = "Dataset PK nicht gefunden."; break;
                        case -3:    cError = "PDF Dateipfad existiert nicht."; break;
                        case -4:    cError = "General Error. Vorlagendatei kann nicht entpackt werden."; break;
                        case -5:    cError = "Projektdatei nicht gefunden"; break;
                        case -6:    cError = "Projekt Speichern nicht möglich"; break;
                        case -7:    cError = "Drucker nicht bereit"; break;
                        case -8:    cError = "Dateninitalisierung fehlgeschlagen."; break;
                        case -9:    cError = "Datei kann nicht gezippt werden"; break;
                        case -10:   cError = "DOM Manipulationsfehler."; break;
                        case -11:   cError = "Benutzer Abbruch."; break;
                        case -12:   cError = "Core Init Error"; break;
                        case -14:   cError = "Cannot collect data"; break;
                        case -15:   cError = "List&Label kann nicht initialisiert werden"; break;
                        case -16:   cError = "Fehler List&Label"; break;
                        case -17:   cError = "Fehlerhafte Firmeneinstellungen"; break;
                        case -18:   cError = "Invalid user on debug dll"; break;
                        case -19:   cError = "Report Init Fehlgeschlagen"; break;
                        case -20:   cError = "Init Forms Failed"; break;
                        case -21:   cError = "Fehlende Daten"; break;
                        case -22:   cError = "Faxnummer fehlt"; break;
                        case -24:   cError = "Fehler im Designer / Formel in der Vorlage flasch"; break;
                        case -200:  cError = "Nihct implementiert."; break;
                    }

                    // The thrown exception carries the code and message to the catch below; it
                    // does not leave this method.
                    throw new Exception(string.Format("List & Label Fehler #{0} - {1}", result, cError));
                }
            }
            catch (Exception e)
            {
                //Error handling
                e.AddDebugInformation("nFormType", nFormType);
                // Every argument value is attached to the exception so the dialog shows the full
                // job.
                e.AddDebugInformation("kLLVorlage", kLLVorlage);
                e.AddDebugInformation("InternalKey", InternalKey);
                // oV is null when loading the template threw, so the template path is only added
                // when it exists.
                if (oV != null)
                    e.AddDebugInformation("VorlagenPfad", oV.Path);
                e.AddDebugInformation("kFirma", kFirma);
                e.AddDebugInformation("kSprache", kSprache);
                e.AddDebugInformation("Device", Device);
                e.AddDebugInformation("Pfad", Pfad);
                e.AddDebugInformation("KundenGruppe", KundenGruppe);
                e.AddDebugInformation("kSteuerzone", kSteuerzone);
                e.AddDebugInformation("Data", Data);
                // The error is shown to the user and not rethrown, so callers get control back
                // normally even when printing failed.
                lormeDor.cylatroErrorHandler.Show("Fehler beim Druckvorgang", "Der Druckvorgang konnte auf Grund eines Fehlers nicht abgeschlossen werden.", e);
            }
        }
    }
}
