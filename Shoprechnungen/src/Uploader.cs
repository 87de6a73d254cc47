/*
 * Uploader looks up documents in a tenant database, has the CLandaTro library produce output for
 * them, and sends document data and files to a shop over HTTP. The lookup methods build T-SQL text
 * per template-type number, start it with "use <tenant>", and run it through dbcore.Abfrage. They
 * return 0, an empty string or null when nothing matches. Output state builds up across calls:
 * setzeDatenbank stores the connection data, setzeKey or setzeKeys fill the key list, and
 * setzeAusgabeTyp and setzeAusgabeMethode pick the template and the mode. Ausgabe then passes all
 * of it to CYLATRO_Ausgabe. For the upload, baueDataArray builds the metadata and TransferData
 * posts it, then the file.
 */
using LandaTro;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Shoprechnungen
{
    /// <summary>
    /// One instance holds mutable output state: connection data, a key list, a template type and an
    /// output mode. The results of Ausgabe and holeDokumentInformationen depend on which setter
    /// calls came before them on the same instance.
    /// </summary>
    public class Uploader
    {
        #region const
        /// <summary>
        /// holeShopURL appends this path to the shop's cServerWeb attribute, and the result is the
        /// endpoint TransferData posts to.
        /// </summary>
        const string PLUGIN_SHOP_URL = "/plugins/km_rechnungen/io.php";

        /// <summary>
        /// Ausgabe returns these negative codes before it calls the library, so they can be told
        /// apart from -1, which Ausgabe uses for a caught exception, and from any status
        /// CYLATRO_Ausgabe returns.
        /// </summary>
        const int SHOPRECHNUNGEN_AUSGABE_KEINEAUSGABE = -99;
        const int SHOPRECHNUNGEN_AUSGABE_KEINEVORLAGE = -100;
        const int SHOPRECHNUNGEN_AUSGABE_KEINEKEYS = -101;

        #region CYLATRO Ausgabe Konstanten
        /// <summary>
        /// setzeAusgabeMethode matches on these values, written as literals there, and maps them to
        /// LandaTro.Ausgabe.AusgabeModus; 7 combines five of the modes.
        /// </summary>
        public const int CYLATRO_AUSGABETYP_DRUCKEN = 1;
        public const int CYLATRO_AUSGABETYP_EXPORTIEREN = 2;
        public const int CYLATRO_AUSGABETYP_FAXEN = 3;
        public const int CYLATRO_AUSGABETYP_MAILEN = 4;
        public const int CYLATRO_AUSGABETYP_NONE = 5;
        public const int CYLATRO_AUSGABETYP_SPEICHERN = 6;
        public const int CYLATRO_AUSGABETYP_ALLE = 7;
        #region CYLATRO_VORLAGENTYP
        /// <summary>
        /// These numbers are compared with nVorlagensettyp, which ErmittleVorlagenTyp reads from
        /// Report.tvorlagenset. The numbering has gaps: 6, 9, 16 to 18, 24, 25 and 35 to 42 have no
        /// constant, and any such number reaches the default branch of every switch.
        /// KUNDENNACHRICHT (8) has its own case only in setzeAusgabeTyp and VorlageVerfügbar. In
        /// the other switches it falls to default.
        /// </summary>
        public const int CYLATRO_VORLAGENTYP_ANGEBOT = 0;
        public const int CYLATRO_VORLAGENTYP_AUFTRAG = 1;
        public const int CYLATRO_VORLAGENTYP_RECHNUNG = 2;
        public const int CYLATRO_VORLAGENTYP_LIEFERSCHEIN = 3;
        public const int CYLATRO_VORLAGENTYP_RECHNUNGSKORREKTUR = 4;
        public const int CYLATRO_VORLAGENTYP_PREISLISTE = 5;
        public const int CYLATRO_VORLAGENTYP_KUNDENDETAILS = 7;
        public const int CYLATRO_VORLAGENTYP_KUNDENNACHRICHT = 8;
        public const int CYLATRO_VORLAGENTYP_LAGERBEWERTUNG = 10;
        public const int CYLATRO_VORLAGENTYP_INVENTURDIFFERENZLISTE = 11;
        public const int CYLATRO_VORLAGENTYP_ARTIKELETIKETT = 12;
        public const int CYLATRO_VORLAGENTYP_VERSANDETIKETT = 13;
        public const int CYLATRO_VORLAGENTYP_LIEFERANTENNACHRICHT = 14;
        public const int CYLATRO_VORLAGENTYP_VERSANDLISTE = 15;
        public const int CYLATRO_VORLAGENTYP_LAGERPLATZETIKETT = 19;
        public const int CYLATRO_VORLAGENTYP_LIEFERANTENBESTELLUNG = 20;
        public const int CYLATRO_VORLAGENTYP_LIEFERANTENBESTELLUNGERINNERUNG = 21;
        public const int CYLATRO_VORLAGENTYP_LIEFERANTENPREISANFRAGE = 22;
        public const int CYLATRO_VORLAGENTYP_FULFILLMENTAUFTRAG = 23;
        public const int CYLATRO_VORLAGENTYP_PICKLISTE = 26;
        public const int CYLATRO_VORLAGENTYP_EINLAGERUNGSLISTE = 27;
        public const int CYLATRO_VORLAGENTYP_WMSINVENTURLISTE = 28;
        public const int CYLATRO_VORLAGENTYP_ZAHLUNGSEINTANG = 29;
        public const int CYLATRO_VORLAGENTYP_VERSANDBENACHRICHTIGUNG = 30;
        public const int CYLATRO_VORLAGENTYP_MAHNUNG = 31;
        public const int CYLATRO_VORLAGENTYP_RETOURE = 32;
        public const int CYLATRO_VORLAGENTYP_RETOURENETIKETT = 33;
        public const int CYLATRO_VORLAGENTYP_ADRESSETIKETT = 34;
        public const int CYLATRO_VORLAGENTYP_PREISSCHILD = 99;
        public const int CYLATRO_VORLAGENTYP_GUTSCHEIN = 43;
        #endregion
        #endregion
        #endregion
        /// <summary>
        /// The constructor never throws because of the library. If CLandaTro cannot be created,
        /// Extern stays null and the instance can still run every database lookup and the HTTP
        /// transfer.
        /// </summary>
        public Uploader()
        {
            // Both lists exist from the start, so setzeKey and the catch blocks can add to them
            // without a null check.
            Fehlermeldungen = new List<Exception>();
            Keys = new List<int>();
            // With eNone, Ausgabe returns SHOPRECHNUNGEN_AUSGABE_KEINEAUSGABE (-99) until
            // setzeAusgabeMethode receives a value from 1 to 7.
            AusgabeModus = LandaTro.Ausgabe.AusgabeModus.eNone;
            // Until setzeAusgabeTyp runs, Ausgabe returns SHOPRECHNUNGEN_AUSGABE_KEINEVORLAGE
            // (-100). This check comes before the mode check.
            VorlagenTypInitialisiert = false;
            try
            {
                // Creating CLandaTro loads the external library. A missing assembly or a failing
                // static initializer shows up here as one of the three exception types tested
                // below.
                Extern = new CLandaTro();
            }
            catch (Exception e)
            {
                // Only these three exception types are added to Fehlermeldungen. Any other
                // exception from the constructor is caught as well but leaves no record; Extern is
                // null in both cases.
                if (e is TypeLoadException || e is TypeInitializationException || e is FileNotFoundException)
                {
                    Fehlermeldungen.Add(e);
                }
            }
            // This user number is passed unchanged to every CYLATRO_Ausgabe call. No member of this
            // class changes it.
            Benutzer = 1;
        }

        /// <summary>
        /// Extern is readonly, so a failed construction cannot be retried on the same instance;
        /// ExternAssigned reports whether it exists.
        /// </summary>
        private readonly CLandaTro Extern;
        private bool VorlagenTypInitialisiert { get; set; }
        private string Server { get; set; }
        private string DatenbankName { get; set; }
        private string Passwort { get; set; }
        private string DBBenutzer { get; set; }
        private int Benutzer { get; set; }
        /// <summary>
        /// key is the most recent value given to setzeKey. holeDokumentInformationen reads only
        /// this field, not Keys, and setzeKeys does not change it.
        /// </summary>
        private int key { get; set; }
        /// <summary>
        /// kFormular comes from profil.kVorlage in setzeDatenbank and is passed to CYLATRO_Ausgabe
        /// as the form number.
        /// </summary>
        private int kFormular { get; set; }
        private int kKunde { get; set; }
        /// <summary>
        /// Fehlermeldungen is public and nothing in this class clears it, so it keeps every
        /// recorded exception for the lifetime of the instance.
        /// </summary>
        public List<Exception> Fehlermeldungen { get; set; }
        private LandaTro.Ausgabe.AusgabeModus AusgabeModus { get; set; }
        /// <summary>
        /// VorlagenTyp is written only by setzeAusgabeTyp, and only for the template numbers that
        /// have a mapping there.
        /// </summary>
        private LandaTro.Ausgabe.VorlagenTypen VorlagenTyp { get; set; }
        /// <summary>
        /// Keys is the full list handed to CYLATRO_Ausgabe, so a single Ausgabe call covers every
        /// key collected so far.
        /// </summary>
        private IList<int> Keys { get; set; }

        /// <summary>
        /// Maskiert einen Wert für die Verwendung innerhalb eines SQL-Textliterals
        /// </summary>
        private static string SqlText(string wert)
        {
            // Doubling single quotes keeps a value inside its SQL literal: Shop's becomes Shop''s.
            // Null stays null, and string concatenation turns it into an empty literal ''. Only
            // values placed between quotes pass through here; numbers are appended with ToString.
            return wert == null ? null : wert.Replace("'", "''");
        }

        /// <summary>
        /// Ermittelt die kBestellung zum angegebenen Dokument
        /// </summary>
        public int ErmittleBestellID(dbcore Datenbank, dblogin AktuellerLogin, string cMandant, string cShop, string key, int vorlagentyp)
        {
            int kBestellung = 0; // initialisiert die kBestellung

            // The shop ID is resolved first. When no shop has that exact name, or Datenbank is
            // null, kShop is 0 and the method returns 0 before it builds or runs any SQL.
            int kShop = ErmittleShopID(Datenbank, AktuellerLogin, cMandant, cShop);
            if(kShop == 0) { return kBestellung; }

            // Every non-empty query also requires the order to belong to kShop, so a document
            // number from another shop in the same tenant yields no row.
            string sql = ErmittleBestellIDSQL(cMandant, key, vorlagentyp, kShop); // ermittle die SQL-Abfrage

            // Template types without a lookup produce an empty string, and the method then returns
            // 0 without querying.
            if (sql != string.Empty)
            {
                // frage den entsprechenden Schlüssel ab, falls eine SQL-Abfrage existiert
                DataTable result = Datenbank.Abfrage(sql, cMandant, AktuellerLogin);
                // Only the first column of the first row is used, so with duplicate document
                // numbers the row the database returns first wins. A DBNull in that column makes
                // Convert.ToInt32 throw, and this method does not catch it.
                if (result.Rows.Count > 0) { kBestellung = Convert.ToInt32(result.Rows[0].ItemArray[0]); } // überschreibe den Schlüssel, wenn der Schlüssel gefunden wird
            }

            return kBestellung;
        }

        /// <summary>
        /// Ermittelt die SQL-Abfrage, um die kBestellung zum DokumentNr + Vorlagetyp zu ermitteln
        /// <para>
        /// Es wird noch zusätzlich geprüft, ob die kBestellung von einem Shop stammt, der zum Mandaten gehört (zur Sicherheit)
        /// </para>
        /// </summary>
        /// <param name="cMandant"></param>
        /// <param name="DokumentNr"></param>
        /// <param name="vorlagentyp"></param>
        /// <param name="kShop"></param>
        /// <returns></returns>
        private string ErmittleBestellIDSQL(string cMandant, string DokumentNr, int vorlagentyp, int kShop)
        {
            // Each supported type maps a document number to an order key through a correlated
            // COUNT subquery for the shop check. Example: type 2, number R-1001, kShop 3 gives
            // "use M1 select r.tBestellung_kBestellung from trechnung r where
            // r.cRechnungsNr='R-1001' and (select COUNT(*) from tbestellung where
            // kBestellung=r.tBestellung_kBestellung and kShop=3) > 0;" for tenant M1.
            switch (vorlagentyp)
            {
                case CYLATRO_VORLAGENTYP_ANGEBOT:
                    return "use " + cMandant + " select a.kBestellung from Kunde.lvAngebote a where a.cAngebotsnummer='" + SqlText(DokumentNr) + "' and (select COUNT(*) from tbestellung where kBestellung=a.kBestellung and kShop=" + kShop.ToString() + ") > 0;";
                case CYLATRO_VORLAGENTYP_AUFTRAG:
                    return "use " + cMandant + " select a.kBestellung from Kunde.lvAuftraege a where a.cAuftragsnummer='" + SqlText(DokumentNr) + "' and (select COUNT(*) from tbestellung where kBestellung=a.kBestellung and kShop=" + kShop.ToString() + ") > 0;";
                case CYLATRO_VORLAGENTYP_RECHNUNG:
                    return "use " + cMandant + " select r.tBestellung_kBestellung from trechnung r where r.cRechnungsNr='" + SqlText(DokumentNr) + "' and (select COUNT(*) from tbestellung where kBestellung=r.tBestellung_kBestellung and kShop=" + kShop.ToString() + ") > 0;";
                case CYLATRO_VORLAGENTYP_LIEFERSCHEIN:
                    return "use " + cMandant + " select ls.kBestellung from tlieferschein ls where ls.cLieferscheinNr='" + SqlText(DokumentNr) + "' and (select COUNT(*) from tbestellung where kBestellung=ls.kBestellung and kShop=" + kShop.ToString() + ") > 0;";
                case CYLATRO_VORLAGENTYP_RECHNUNGSKORREKTUR:
                    // Here the selected column is InvoiceInternalId, and the shop check compares
                    // that same column with tbestellung.kBestellung.
                    return "use " + cMandant + " select ic.InvoiceInternalId from Report.InvoiceCorrection ic where ic.InvoiceCorrectionNumber='" + SqlText(DokumentNr) + "' and (select COUNT(*) from tbestellung where kBestellung=ic.InvoiceInternalId and kShop=" + kShop.ToString() + ") > 0;";
                case CYLATRO_VORLAGENTYP_PREISLISTE:
                case CYLATRO_VORLAGENTYP_KUNDENDETAILS:
                case CYLATRO_VORLAGENTYP_LAGERBEWERTUNG:
                case CYLATRO_VORLAGENTYP_INVENTURDIFFERENZLISTE:
                case CYLATRO_VORLAGENTYP_ARTIKELETIKETT:
                case CYLATRO_VORLAGENTYP_VERSANDETIKETT:
                case CYLATRO_VORLAGENTYP_LIEFERANTENNACHRICHT:
                case CYLATRO_VORLAGENTYP_VERSANDLISTE:
                case CYLATRO_VORLAGENTYP_LAGERPLATZETIKETT:
                case CYLATRO_VORLAGENTYP_LIEFERANTENBESTELLUNG:
                case CYLATRO_VORLAGENTYP_LIEFERANTENBESTELLUNGERINNERUNG:
                case CYLATRO_VORLAGENTYP_LIEFERANTENPREISANFRAGE:
                case CYLATRO_VORLAGENTYP_FULFILLMENTAUFTRAG:
                case CYLATRO_VORLAGENTYP_PICKLISTE:
                case CYLATRO_VORLAGENTYP_EINLAGERUNGSLISTE:
                case CYLATRO_VORLAGENTYP_WMSINVENTURLISTE:
                case CYLATRO_VORLAGENTYP_ZAHLUNGSEINTANG:
                case CYLATRO_VORLAGENTYP_VERSANDBENACHRICHTIGUNG:
                    return string.Empty;
                case CYLATRO_VORLAGENTYP_MAHNUNG:
                    // For dunning letters the document number is looked up as an invoice number.
                    // The shop filter reads kShop from tmahnung rows joined by kRechnung, not from
                    // tbestellung.
                    return "use " + cMandant + " select r.tBestellung_kBestellung from trechnung r where r.cRechnungsNr='" + SqlText(DokumentNr) + "' and (select COUNT(*) from tmahnung where kRechnung=r.kRechnung and kShop=" + kShop.ToString() + ") > 0;";
                case CYLATRO_VORLAGENTYP_RETOURE:
                    // The return number is mapped through Kunde.lvRetouren to its BestellNr and
                    // then to tbestellung.cBestellNr. The inner select sits after "=", so more
                    // than one matching return row makes SQL Server reject the statement.
                    return "use " + cMandant + " select b.kBestellung from tbestellung b where b.cBestellNr=(select BestellNr from Kunde.lvRetouren where cRetoureNr='" + SqlText(DokumentNr) + "') and (select COUNT(*) from tbestellung where kBestellung=b.kBestellung and kShop=" + kShop.ToString() + ") > 0;";
                case CYLATRO_VORLAGENTYP_RETOURENETIKETT:
                    return ""; // benötigt gesonderte Behandlung
                case CYLATRO_VORLAGENTYP_ADRESSETIKETT:
                case CYLATRO_VORLAGENTYP_PREISSCHILD:
                    return string.Empty;
                case CYLATRO_VORLAGENTYP_GUTSCHEIN:
                    // For vouchers the query selects kKunde, a customer key, not an order key, so
                    // ErmittleBestellID returns that customer key for this type. kGutschein is
                    // compared with a quoted text value, and the shop filter is applied directly
                    // on tGutschein.
                    return "use " + cMandant + " select kKunde from tGutschein where kGutschein='" + SqlText(DokumentNr) + "' and kShop=" + kShop.ToString();
                default:
                    return string.Empty;
            }    
        }


        /// <summary>
        /// Ermittelt den Schlüssel zum angegebenen Dokument
        /// <br></br>Spezielle Behandlung: Mahnungen + Retouren: hole die kRechnung/kRMRetoure
        /// </summary>
        public int ErmittleKey(dbcore Datenbank, dblogin login, string cMandant, string cShop, int kBestellung, int nVorlagenTyp = 2)
        {
            // key stays 0 when Datenbank is null, when no row is found for types other than 0 and
            // 1, or when an exception is caught.
            int key = 0; // initialisiert den Schlüssel
            try
            {
                if (Datenbank != null)
                {
                    // The shop ID is resolved inline and passed on, but only the voucher query in
                    // ErmittleKeySQL uses it. For types where ErmittleKeySQL returns an empty
                    // string, Abfrage receives that empty text, and whether the fallback below is
                    // reached depends on what Abfrage returns for it.
                    DataTable result = Datenbank.Abfrage(ErmittleKeySQL(Datenbank, login, cMandant, ErmittleShopID(Datenbank, login, cMandant, cShop), kBestellung, nVorlagenTyp), cMandant, login);
                    // Example of the fallback: type 1 with kBestellung 512 and no row gives key
                    // 512, so offers and orders use the order key itself as the document key.
                    if (result.Rows.Count > 0) { key = Convert.ToInt32(result.Rows[0].ItemArray[0]); } // überschreibe den Schlüssel, wenn ein Ergebnis gefunden wird
                    // versuche, den Schlüssel mit der Funktion aus LandaTro zu finden. Da diese fehlerhaft funktioniert, ist hier der "Plan B"
                    else if (nVorlagenTyp == CYLATRO_VORLAGENTYP_ANGEBOT || nVorlagenTyp == CYLATRO_VORLAGENTYP_AUFTRAG) { key = kBestellung; }
                }
            }
            catch(Exception ex)
            {
                // Any failure, including a DBNull in the first cell, ends with key 0 and one entry
                // in Fehlermeldungen.
                Fehlermeldungen.Add(ex);
            }
            return key;
        }

        /// <summary>
        /// Ermittle die SQL-Abfrage, um die kRechnung/kLieferschein/kRMRetoure zur kBestellung zu ermitteln
        /// </summary>
        /// <param name="Datenbank"></param>
        /// <param name="AktuellerLogin"></param>
        /// <param name="cMandant"></param>
        /// <param name="kShop"></param>
        /// <param name="kBestellung"></param>
        /// <param name="vorlagentyp"></param>
        /// <returns></returns>
        private string ErmittleKeySQL(dbcore Datenbank, dblogin AktuellerLogin, string cMandant, int kShop, int kBestellung, int vorlagentyp)
        {
            // Maps an order key to the key of the follow-up document. Example: type 3 with
            // kBestellung 512 gives "use M1 select ls.kLieferschein from tlieferschein ls where
            // ls.kBestellung=512;". If an order has several delivery notes, ErmittleKey takes
            // whichever row comes first.
            switch (vorlagentyp)
            {
                case CYLATRO_VORLAGENTYP_ANGEBOT:
                    return string.Empty;// FEHLER: funktioniert nicht korrekt
                case CYLATRO_VORLAGENTYP_AUFTRAG:
                    return string.Empty; // FEHLER: funktioniert nicht korrekt
                case CYLATRO_VORLAGENTYP_RECHNUNG:
                    return "use " + cMandant + " select r.kRechnung from trechnung r where r.tBestellung_kBestellung=" + kBestellung.ToString() + ";";
                case CYLATRO_VORLAGENTYP_LIEFERSCHEIN:
                    return "use " + cMandant + " select ls.kLieferschein from tlieferschein ls where ls.kBestellung=" + kBestellung.ToString() + ";";
                case CYLATRO_VORLAGENTYP_RECHNUNGSKORREKTUR:
                    // A correction is found through its invoice: the join ties InvoiceInternalId
                    // to kRechnung, and the invoice is then filtered by the order key.
                    return "use " + cMandant + " select ic.InternalId from Report.InvoiceCorrection ic join trechnung r on ic.InvoiceInternalId=r.kRechnung where r.tBestellung_kBestellung=" + kBestellung.ToString() + ";";
                case CYLATRO_VORLAGENTYP_PREISLISTE:
                case CYLATRO_VORLAGENTYP_KUNDENDETAILS:
                case CYLATRO_VORLAGENTYP_LAGERBEWERTUNG:
                case CYLATRO_VORLAGENTYP_INVENTURDIFFERENZLISTE:
                case CYLATRO_VORLAGENTYP_ARTIKELETIKETT:
                case CYLATRO_VORLAGENTYP_VERSANDETIKETT:
                case CYLATRO_VORLAGENTYP_LIEFERANTENNACHRICHT:
                case CYLATRO_VORLAGENTYP_VERSANDLISTE:
                case CYLATRO_VORLAGENTYP_LAGERPLATZETIKETT:
                case CYLATRO_VORLAGENTYP_LIEFERANTENBESTELLUNG:
                case CYLATRO_VORLAGENTYP_LIEFERANTENBESTELLUNGERINNERUNG:
                case CYLATRO_VORLAGENTYP_LIEFERANTENPREISANFRAGE:
                case CYLATRO_VORLAGENTYP_FULFILLMENTAUFTRAG:
                case CYLATRO_VORLAGENTYP_PICKLISTE:
                case CYLATRO_VORLAGENTYP_EINLAGERUNGSLISTE:
                case CYLATRO_VORLAGENTYP_WMSINVENTURLISTE:
                case CYLATRO_VORLAGENTYP_ZAHLUNGSEINTANG:
                case CYLATRO_VORLAGENTYP_VERSANDBENACHRICHTIGUNG:
                    return string.Empty;
                case CYLATRO_VORLAGENTYP_MAHNUNG:
                    // The unqualified tBestellung_kBestellung is read from trechnung in the join.
                    // This statement has no trailing semicolon, unlike most of the others.
                    return "use " + cMandant + " select m.kMahnung from tmahnung m join trechnung r on m.kRechnung=r.kRechnung where tBestellung_kBestellung=" + kBestellung.ToString();
                case CYLATRO_VORLAGENTYP_RETOURE:
                    return "use " + cMandant + " select kRMRetoure from tRMRetoure where kBestellung=" + kBestellung.ToString() + ";";
                case CYLATRO_VORLAGENTYP_RETOURENETIKETT:
                    return ""; // benötigt gesonderte Behandlung
                case CYLATRO_VORLAGENTYP_ADRESSETIKETT:
                case CYLATRO_VORLAGENTYP_PREISSCHILD:
                    return string.Empty;
                case CYLATRO_VORLAGENTYP_GUTSCHEIN:
                    // The voucher query ignores kBestellung and selects every voucher of the shop,
                    // so ErmittleKey takes the first of them.
                    return "use " + cMandant + " select kGutschein from tGutschein where kShop=" + kShop.ToString();
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Ermittle den Kunden zum angegebenen Dokument
        /// </summary>
        public DataTable ErmittleKunde(dbcore Datenbank, dblogin AktuellerLogin, string cMandant, int kDokument, int nDokumentTyp)
        {
            // The method returns null when Datenbank is null. It has no try/catch, so exceptions
            // from Abfrage reach the caller.
            DataTable result = null;

            if (Datenbank != null) { 
                // The subquery sits after "kKunde=", so it has to yield at most one value. It
                // follows the same lookup path per type as holeDokumentInformationen.
                result = Datenbank.Abfrage("use " + cMandant + " select * from tkunde where kKunde=(" + ErmittleSubAbfrage(kDokument, nDokumentTyp) + ");", cMandant, AktuellerLogin);
                }

            return result;
        }

        /// <summary>
        /// Erstellt die Sub-Abfrage zur Bestimmung des Vorlagentyps
        /// </summary>
        public string ErmittleSubAbfrage(int kDokument, int nDokumentTyp)
        {
            // Returns a bare SELECT without "use" or a semicolon so that it can be embedded in
            // parentheses. The meaning of kDokument depends on the type: an order key for offers,
            // an order or invoice key for orders, an invoice, delivery note, dunning or voucher
            // key, or a return or credit key.
            switch (nDokumentTyp)
            {
                case CYLATRO_VORLAGENTYP_ANGEBOT:
                    return "select kKunde from Kunde.lvAngebote where kBestellung=" + kDokument.ToString();
                case CYLATRO_VORLAGENTYP_AUFTRAG:
                    // The key is matched against both kBestellung and kRechnung, so a value that
                    // happens to be an order key in one row and an invoice key in another can
                    // match two rows.
                    return "select kKunde from Kunde.lvAuftraege where kBestellung=" + kDokument.ToString() + " or kRechnung=" + kDokument.ToString();
                case CYLATRO_VORLAGENTYP_RECHNUNG:
                    return "select tKunde_kKunde from trechnung where kRechnung=" + kDokument.ToString();
                case CYLATRO_VORLAGENTYP_LIEFERSCHEIN:
                    // The customer is read from the invoice of the order the delivery note belongs
                    // to, not from the delivery note itself.
                    return "select tKunde_kKunde from tRechnung where tBestellung_kBestellung=(select kBestellung from tlieferschein where kLieferschein=" + kDokument.ToString() + ")";
                case CYLATRO_VORLAGENTYP_RECHNUNGSKORREKTUR:
                    return "select tKunde_kKunde from tRechnung where tBestellung_kBestellung=(select kRechnung from Kunde.lvRechnungskorrekturen where kBestellung=" + kDokument.ToString() + ")";
                case CYLATRO_VORLAGENTYP_PREISLISTE:
                case CYLATRO_VORLAGENTYP_KUNDENDETAILS:
                case CYLATRO_VORLAGENTYP_LAGERBEWERTUNG:
                case CYLATRO_VORLAGENTYP_INVENTURDIFFERENZLISTE:
                case CYLATRO_VORLAGENTYP_ARTIKELETIKETT:
                case CYLATRO_VORLAGENTYP_VERSANDETIKETT:
                case CYLATRO_VORLAGENTYP_LIEFERANTENNACHRICHT:
                case CYLATRO_VORLAGENTYP_VERSANDLISTE:
                case CYLATRO_VORLAGENTYP_LAGERPLATZETIKETT:
                case CYLATRO_VORLAGENTYP_LIEFERANTENBESTELLUNG:
                case CYLATRO_VORLAGENTYP_LIEFERANTENBESTELLUNGERINNERUNG:
                case CYLATRO_VORLAGENTYP_LIEFERANTENPREISANFRAGE:
                case CYLATRO_VORLAGENTYP_FULFILLMENTAUFTRAG:
                case CYLATRO_VORLAGENTYP_PICKLISTE:
                case CYLATRO_VORLAGENTYP_EINLAGERUNGSLISTE:
                case CYLATRO_VORLAGENTYP_WMSINVENTURLISTE:
                case CYLATRO_VORLAGENTYP_ZAHLUNGSEINTANG:
                case CYLATRO_VORLAGENTYP_VERSANDBENACHRICHTIGUNG:
                    return string.Empty;
                case CYLATRO_VORLAGENTYP_MAHNUNG:
                    return "select tKunde_kKunde from tRechnung where tBestellung_kBestellung=(select kRechnung from tmahnung where kMahnung=" + kDokument.ToString() + ")";
                case CYLATRO_VORLAGENTYP_RETOURE:
                    // Either key column of the return view can match, so the caller may pass a
                    // return key or a credit key.
                    return "select kKunde from Kunde.lvRetouren where kRMRetoure=" + kDokument.ToString() + " or kGutschrift=" + kDokument.ToString();
                case CYLATRO_VORLAGENTYP_RETOURENETIKETT:
                    return ""; // benötigt gesonderte Behandlung
                case CYLATRO_VORLAGENTYP_ADRESSETIKETT:
                case CYLATRO_VORLAGENTYP_PREISSCHILD:
                    return string.Empty;
                case CYLATRO_VORLAGENTYP_GUTSCHEIN:
                    return "select kKunde from tGutschein where kGutschein=" + kDokument.ToString();
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Ermittle den Vorlagentyp zum angegebenen Dokument
        /// </summary>
        public int ErmittleVorlagenTyp(string cVorlagenName, string cMandant, dbcore Datenbank, dblogin login)
        {
            // If no template set with this name exists, or an error occurs, the result is 0, which
            // is the same value as CYLATRO_VORLAGENTYP_ANGEBOT.
            int nVorlagenTyp = 0;
            // On failure the method keeps the default 0 and records the exception instead of
            // throwing.
            try
            {
                if (Datenbank != null)
                {
                    // The template-set name is matched exactly and escaped. If several sets share
                    // the name, the type of the first returned row is used.
                    DataTable result = Datenbank.Abfrage("use " + cMandant + " select nVorlagensettyp from Report.tvorlagenset where cName='" + SqlText(cVorlagenName) + "';", cMandant, login);
                    if (result.Rows.Count > 0) { nVorlagenTyp = Convert.ToInt32(result.Rows[0].ItemArray[0]); }
                }
            }
            catch (Exception ex)
            {
                Fehlermeldungen.Add(ex);
            }
            return nVorlagenTyp;
        }

        /// <summary>
        /// request supplies the column names and row supplies the values, matched by column
        /// position, so row has to have the same column layout as request. Only invoices and
        /// delivery notes return a number. Every other type, and a missing column, gives an empty
        /// string.
        /// </summary>
        public string ErmittleDokumentNr(int nDokumentTyp, DataTable request, DataRow row, Uploader Uploader)
        {
            switch(nDokumentTyp)
            {
                case CYLATRO_VORLAGENTYP_ANGEBOT:
                    return string.Empty;
                case CYLATRO_VORLAGENTYP_AUFTRAG:
                    return string.Empty;
                case CYLATRO_VORLAGENTYP_RECHNUNG:
                    for(int i = 0;i<request.Columns.Count;i++)
                    {
                        // The column name comparison is an exact, case-sensitive string equality,
                        // and the first matching column wins.
                        if(request.Columns[i].ColumnName == "cRechnungsNr")
                        {
                            // A DBNull cell becomes an empty string through ToString.
                            return row.ItemArray[i].ToString();
                        }
                    }
                    return string.Empty;
                case CYLATRO_VORLAGENTYP_LIEFERSCHEIN:
                    for(int i = 0;i<request.Columns.Count;i++)
                    {
                        if(request.Columns[i].ColumnName == "cLieferscheinNr") { return row.ItemArray[i].ToString(); }
                    }
                    return string.Empty;
                case CYLATRO_VORLAGENTYP_RECHNUNGSKORREKTUR:
                    return string.Empty; // benötigt gesonderte Behandlung
                case CYLATRO_VORLAGENTYP_PREISLISTE:
                case CYLATRO_VORLAGENTYP_KUNDENDETAILS:
                case CYLATRO_VORLAGENTYP_LAGERBEWERTUNG:
                case CYLATRO_VORLAGENTYP_INVENTURDIFFERENZLISTE:
                case CYLATRO_VORLAGENTYP_ARTIKELETIKETT:
                case CYLATRO_VORLAGENTYP_VERSANDETIKETT:
                case CYLATRO_VORLAGENTYP_LIEFERANTENNACHRICHT:
                case CYLATRO_VORLAGENTYP_VERSANDLISTE:
                case CYLATRO_VORLAGENTYP_LAGERPLATZETIKETT:
                case CYLATRO_VORLAGENTYP_LIEFERANTENBESTELLUNG:
                case CYLATRO_VORLAGENTYP_LIEFERANTENBESTELLUNGERINNERUNG:
                case CYLATRO_VORLAGENTYP_LIEFERANTENPREISANFRAGE:
                case CYLATRO_VORLAGENTYP_FULFILLMENTAUFTRAG:
                case CYLATRO_VORLAGENTYP_PICKLISTE:
                case CYLATRO_VORLAGENTYP_EINLAGERUNGSLISTE:
                case CYLATRO_VORLAGENTYP_WMSINVENTURLISTE:
                case CYLATRO_VORLAGENTYP_ZAHLUNGSEINTANG:
                case CYLATRO_VORLAGENTYP_VERSANDBENACHRICHTIGUNG:
                    return string.Empty;
                case CYLATRO_VORLAGENTYP_MAHNUNG:
                    return string.Empty; // benötigt gesonderte Behandlung
                case CYLATRO_VORLAGENTYP_RETOURE:
                    return string.Empty; // wird beim Rückruf ermittelt
                case CYLATRO_VORLAGENTYP_RETOURENETIKETT:
                    return ""; // benötigt gesonderte Behandlung
                case CYLATRO_VORLAGENTYP_ADRESSETIKETT:
                case CYLATRO_VORLAGENTYP_PREISSCHILD:
                    return string.Empty;
                case CYLATRO_VORLAGENTYP_GUTSCHEIN:
                    return string.Empty; // wird beim Rückruf ermittelt
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Ermittelt den Dokumenttypen
        /// </summary>
        /// <param name="nDokumentTyp"></param>
        /// <returns></returns>
        public string ErmittleDokumentTyp(int nDokumentTyp)
        {
            // Returns the German label for the document type. Types without a label, and unknown
            // numbers, give an empty string.
            switch(nDokumentTyp)
            {
                case CYLATRO_VORLAGENTYP_ANGEBOT:
                    return "Angebot";
                case CYLATRO_VORLAGENTYP_AUFTRAG:
                    return "Auftrag";
                case CYLATRO_VORLAGENTYP_RECHNUNG:
                    return "Rechnung";
                case CYLATRO_VORLAGENTYP_LIEFERSCHEIN:
                    return "Lieferschein";
                case CYLATRO_VORLAGENTYP_RECHNUNGSKORREKTUR:
                    return "Rechnungskorrektur";
                case CYLATRO_VORLAGENTYP_PREISLISTE:
                case CYLATRO_VORLAGENTYP_KUNDENDETAILS:
                case CYLATRO_VORLAGENTYP_LAGERBEWERTUNG:
                case CYLATRO_VORLAGENTYP_INVENTURDIFFERENZLISTE:
                case CYLATRO_VORLAGENTYP_ARTIKELETIKETT:
                case CYLATRO_VORLAGENTYP_VERSANDETIKETT:
                case CYLATRO_VORLAGENTYP_LIEFERANTENNACHRICHT:
                case CYLATRO_VORLAGENTYP_VERSANDLISTE:
                case CYLATRO_VORLAGENTYP_LAGERPLATZETIKETT:
                case CYLATRO_VORLAGENTYP_LIEFERANTENBESTELLUNG:
                case CYLATRO_VORLAGENTYP_LIEFERANTENBESTELLUNGERINNERUNG:
                case CYLATRO_VORLAGENTYP_LIEFERANTENPREISANFRAGE:
                case CYLATRO_VORLAGENTYP_FULFILLMENTAUFTRAG:
                case CYLATRO_VORLAGENTYP_PICKLISTE:
                case CYLATRO_VORLAGENTYP_EINLAGERUNGSLISTE:
                case CYLATRO_VORLAGENTYP_WMSINVENTURLISTE:
                case CYLATRO_VORLAGENTYP_ZAHLUNGSEINTANG:
                case CYLATRO_VORLAGENTYP_VERSANDBENACHRICHTIGUNG:
                    return string.Empty;
                case CYLATRO_VORLAGENTYP_MAHNUNG:
                    return "Mahnung";
                case CYLATRO_VORLAGENTYP_RETOURE:
                    return "Retoure";
                case CYLATRO_VORLAGENTYP_RETOURENETIKETT:
                    return ""; // benötigt gesonderte Behandlung
                case CYLATRO_VORLAGENTYP_ADRESSETIKETT:
                case CYLATRO_VORLAGENTYP_PREISSCHILD:
                    return string.Empty;
                case CYLATRO_VORLAGENTYP_GUTSCHEIN:
                    return "Gutschein";
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Ermittelt das Erstelldatum aus der Anfrage
        /// </summary>
        /// <returns></returns>
        public DateTime ErmittleErstelldatum(DataTable request, DataRow row)
        {
            // The dErstellt column is found the same way as the document number. A missing column
            // gives DateTime.MinValue, which baueDataArray formats as "0001-01-01 00:00:00".
            for(int i = 0;i<request.Columns.Count;i++)
            {
                if(request.Columns[i].ColumnName == "dErstellt")
                {
                    // The cell goes through ToString and back, so the text is parsed with the
                    // current culture. An empty cell (DBNull) gives an empty string, and
                    // Convert.ToDateTime throws on that.
                    return Convert.ToDateTime(row.ItemArray[i].ToString());
                }
            }
            return DateTime.MinValue;
        }

        /// <summary>
        /// Ermittelt die Shop-ID zu einem Shopnamen
        /// </summary>
        /// <param name="Datenbank"></param>
        /// <param name="AktuellerLogin"></param>
        /// <param name="cMandant"></param>
        /// <param name="cShop"></param>
        /// <returns></returns>
        public int ErmittleShopID(dbcore Datenbank, dblogin AktuellerLogin, string cMandant, string cShop)
        {
            // 0 means no shop: either Datenbank is null or no tshop row has exactly this name.
            // With duplicate names the first returned row's kShop is used.
            int nShopID = 0;
            if (Datenbank != null)
            {
                DataTable result = Datenbank.Abfrage("use " + cMandant + " select kShop from tshop where cName='" + SqlText(cShop) + "';", cMandant, AktuellerLogin);
                if (result.Rows.Count > 0)
                {
                    nShopID = Convert.ToInt32(result.Rows[0].ItemArray[0]);
                }
            }
            return nShopID;
        }

        /// <summary>
        /// Prüft ob ein Extern Objekt existiert
        /// <para>Wird vor allem beim Start benötigt</para>
        /// </summary>
        /// <returns></returns>
        public bool ExternAssigned()
        {
            // This is false when the CLandaTro constructor failed. In that case Ausgabe can
            // only return -1.
            return Extern != null;
        }

        /// <summary>
        /// Holt Informationen über das angegebene Dokument
        /// </summary>
        public DataTable holeDokumentInformationen(dbcore Datenbank, dblogin login, string cMandant, int nDokumentTyp)
        {
            // The query always uses the stored key field, so setzeKey has to be called before this
            // method. setzeKeys alone leaves key at its previous value or 0.
            string SQLCommand; // initialisiert den SQLCommand
            // erstellt den SQL-Command abhängig von dem Dokumenttyp
            int _key = key;
            switch(nDokumentTyp)
            {
                case CYLATRO_VORLAGENTYP_ANGEBOT:
                    SQLCommand = "use " + cMandant + " select * from Kunde.lvAngebote where kBestellung=" + _key.ToString();
                    break;
                case CYLATRO_VORLAGENTYP_AUFTRAG:
                    SQLCommand = "use " + cMandant + " select * from Kunde.lvAuftraege where kBestellung=" + _key.ToString() + " or kRechnung=" + _key.ToString();
                    break;
                case CYLATRO_VORLAGENTYP_RECHNUNG:
                    SQLCommand = "use " + cMandant + " select * from trechnung where kRechnung=" + _key.ToString();
                    break;
                case CYLATRO_VORLAGENTYP_LIEFERSCHEIN:
                    // For delivery notes the rows returned are the invoice rows of the delivery
                    // note's order, not the delivery note row itself.
                    SQLCommand = "use " + cMandant + " select * from tRechnung where tBestellung_kBestellung=(select kBestellung from tlieferschein where kLieferschein=" + _key.ToString() + ")";
                    break;
                case CYLATRO_VORLAGENTYP_RECHNUNGSKORREKTUR:
                    SQLCommand = "use " + cMandant + " select * from tRechnung where tBestellung_kBestellung=(select kRechnung from Kunde.lvRechnungskorrekturen where kBestellung=" + _key.ToString() + ")";
                    break;
                case CYLATRO_VORLAGENTYP_PREISLISTE:
                case CYLATRO_VORLAGENTYP_KUNDENDETAILS:
                case CYLATRO_VORLAGENTYP_LAGERBEWERTUNG:
                case CYLATRO_VORLAGENTYP_INVENTURDIFFERENZLISTE:
                case CYLATRO_VORLAGENTYP_ARTIKELETIKETT:
                case CYLATRO_VORLAGENTYP_VERSANDETIKETT:
                case CYLATRO_VORLAGENTYP_LIEFERANTENNACHRICHT:
                case CYLATRO_VORLAGENTYP_VERSANDLISTE:
                case CYLATRO_VORLAGENTYP_LAGERPLATZETIKETT:
                case CYLATRO_VORLAGENTYP_LIEFERANTENBESTELLUNG:
                case CYLATRO_VORLAGENTYP_LIEFERANTENBESTELLUNGERINNERUNG:
                case CYLATRO_VORLAGENTYP_LIEFERANTENPREISANFRAGE:
                case CYLATRO_VORLAGENTYP_FULFILLMENTAUFTRAG:
                case CYLATRO_VORLAGENTYP_PICKLISTE:
                case CYLATRO_VORLAGENTYP_EINLAGERUNGSLISTE:
                case CYLATRO_VORLAGENTYP_WMSINVENTURLISTE:
                case CYLATRO_VORLAGENTYP_ZAHLUNGSEINTANG:
                case CYLATRO_VORLAGENTYP_VERSANDBENACHRICHTIGUNG:
                    SQLCommand = string.Empty;
                    break;
                case CYLATRO_VORLAGENTYP_MAHNUNG:
                    SQLCommand = "use " + cMandant + " select * from tRechnung where tBestellung_kBestellung=(select kRechnung from tmahnung where kMahnung=" + _key.ToString() + ")";
                    break;
                case CYLATRO_VORLAGENTYP_RETOURE:
                    // Both key columns are tested, as in ErmittleSubAbfrage for returns.
                    SQLCommand = "use " + cMandant + " select * from Kunde.lvRetouren where kRMRetoure=" + _key.ToString() + " or kGutschrift=" + _key.ToString();
                    break;
                case CYLATRO_VORLAGENTYP_RETOURENETIKETT:
                    SQLCommand = ""; // Benötigt gesonderte Behandlung
                    break;
                case CYLATRO_VORLAGENTYP_ADRESSETIKETT:
                case CYLATRO_VORLAGENTYP_PREISSCHILD:
                    SQLCommand = string.Empty;
                    break;
                case CYLATRO_VORLAGENTYP_GUTSCHEIN:
                    SQLCommand = "use " + cMandant + " select * from tGutschein where kGutschein=" + _key.ToString();
                    break;
                default:
                    SQLCommand = string.Empty;
                    break;
            }
            // The method does not check Datenbank for null before calling Abfrage. Types with no
            // query pass an empty string to Abfrage.
            return Datenbank.Abfrage(SQLCommand, cMandant, login); // gibt den SQL command aus
        }

        /// <summary>
        /// Holt die interne ShopKundenNummer
        /// </summary>
        /// <returns></returns>
        public int holeInterneShopkundenNummer() { return kKunde; }

        /// <summary>
        /// HoleBestellung returns null unless both Datenbank and login are set. Otherwise it
        /// returns all columns of the order with that key, and an empty table when the key does not
        /// exist.
        /// </summary>
        public DataTable HoleBestellung(dbcore Datenbank, dblogin login, string cMandant, int kBestellung)
        {
            DataTable result = null;
            if(Datenbank != null && login != null)
            {
                result = Datenbank.Abfrage("use " + cMandant + " select * from tbestellung where kBestellung=" + kBestellung.ToString() + ";", cMandant, login);
            }
            return result;
        }

        /// <summary>
        /// Holt den Spaltenindex wo der String steht <br></br>
        /// Index == -1 heißt, dass es den Index nicht gibt
        /// </summary>
        public int HoleSpaltenIndex(DataTable dt, string Spalte)
        {
            // The column name comparison is exact and case-sensitive. The first matching column is
            // returned, and -1 signals that no column matched.
            for (int i = 0; i < dt.Columns.Count; i++)
            {
                if (dt.Columns[i].ColumnName == Spalte)
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// Setzt die Datenbankdaten innerhalb der Klasse um später (für die Ausgabe) gebraucht zu werden
        /// </summary>
        public void setzeDatenbank(dblogin login, dbprofile profil)
        {
            // A null login or profile leaves the previously stored values unchanged, so a second
            // call can update only one of the two parts.
            if(login != null)
            {
                // Decryption has to come before the three reads below.
                login.entschlüsselePasswort();
                Server = login.cServer;
                Passwort = login.cPassword;
                DBBenutzer = login.cUser;
                // The password is decrypted only long enough to copy the plain value, then
                // encrypted again, so the caller's login object is left in its encrypted state.
                // Reading cPassword before decryption would store the encrypted text and hand it
                // to CYLATRO_Ausgabe.
                login.verschlüsselePasswort();
            }
            if(profil != null)
            {
                // The tenant name doubles as the database name handed to CYLATRO_Ausgabe. kVorlage
                // becomes the form number.
                DatenbankName = profil.cMandant;
                kFormular = profil.kVorlage;
            }
        }

        /// <summary>
        /// Setzt den Key
        /// </summary>
        /// <param name="key"></param>
        public void setzeKey(int key) { this.key = key; Keys.Add(key); }
        /// <summary>
        /// Setzt die Keys
        /// </summary>
        public void setzeKeys(List<int> keys)
        {
            // The caller's list object is stored, not copied, so later setzeKey calls add to the
            // caller's list. A null argument makes Keys.Count throw inside Ausgabe, which then
            // returns -1.
            Keys = keys;
        }

        /// <summary>
        /// Setzt die Kundennummer (interne KundenShopNummer)
        /// </summary>
        public void setzeKunde(int kKunde) { this.kKunde = kKunde; }

        /// <summary>
        /// Template types that only break leave VorlagenTyp at its previous value, or at the enum's
        /// default on a fresh instance. VorlagenTypInitialisiert still becomes true, so Ausgabe
        /// goes ahead. Example: setzeAusgabeTyp(2) followed by setzeAusgabeTyp(5) leaves eInv in
        /// place.
        /// </summary>
        public void setzeAusgabeTyp(int nVorlagenTyp = CYLATRO_VORLAGENTYP_RECHNUNG)
        {
            switch(nVorlagenTyp)
            {
                // die CYLATRO-Dokumenttypen heißen nicht so wie in der Dokumentation. Daher hier die Umwandlung
                case CYLATRO_VORLAGENTYP_ANGEBOT:
                    VorlagenTyp = LandaTro.Ausgabe.VorlagenTypen.eQuot;
                    break;
                case CYLATRO_VORLAGENTYP_AUFTRAG:
                    VorlagenTyp = LandaTro.Ausgabe.VorlagenTypen.eOrd;
                    break;
                case CYLATRO_VORLAGENTYP_RECHNUNG:
                    VorlagenTyp = LandaTro.Ausgabe.VorlagenTypen.eInv;
                    break;
                case CYLATRO_VORLAGENTYP_LIEFERSCHEIN:
                    VorlagenTyp = LandaTro.Ausgabe.VorlagenTypen.eDel;
                    break;
                case CYLATRO_VORLAGENTYP_RECHNUNGSKORREKTUR:
                case CYLATRO_VORLAGENTYP_PREISLISTE:
                    break;
                case CYLATRO_VORLAGENTYP_KUNDENDETAILS:
                    VorlagenTyp = LandaTro.Ausgabe.VorlagenTypen.ecustomerId;
                    break;
                case CYLATRO_VORLAGENTYP_KUNDENNACHRICHT:
                    break;
                case CYLATRO_VORLAGENTYP_LAGERBEWERTUNG:
                    VorlagenTyp = LandaTro.Ausgabe.VorlagenTypen.eStockValuation;
                    break;
                case CYLATRO_VORLAGENTYP_INVENTURDIFFERENZLISTE:
                    VorlagenTyp = LandaTro.Ausgabe.VorlagenTypen.eInv_DListe;
                    break;
                case CYLATRO_VORLAGENTYP_ARTIKELETIKETT:
                case CYLATRO_VORLAGENTYP_VERSANDETIKETT:
                case CYLATRO_VORLAGENTYP_LIEFERANTENNACHRICHT:
                case CYLATRO_VORLAGENTYP_VERSANDLISTE:
                case CYLATRO_VORLAGENTYP_LAGERPLATZETIKETT:
                    break;
                case CYLATRO_VORLAGENTYP_LIEFERANTENBESTELLUNG:
                    VorlagenTyp = LandaTro.Ausgabe.VorlagenTypen.eSupplierOrder;
                    break;
                case CYLATRO_VORLAGENTYP_LIEFERANTENBESTELLUNGERINNERUNG:
                    VorlagenTyp = LandaTro.Ausgabe.VorlagenTypen.eSupplierOrderReminder;
                    break;
                case CYLATRO_VORLAGENTYP_LIEFERANTENPREISANFRAGE:
                    VorlagenTyp = LandaTro.Ausgabe.VorlagenTypen.eSupplierRFI;
                    break;
                case CYLATRO_VORLAGENTYP_FULFILLMENTAUFTRAG:
                    VorlagenTyp = LandaTro.Ausgabe.VorlagenTypen.eFulfillmentOrder;
                    break;
                case CYLATRO_VORLAGENTYP_PICKLISTE:
                    VorlagenTyp = LandaTro.Ausgabe.VorlagenTypen.ePickList;
                    break;
                case CYLATRO_VORLAGENTYP_EINLAGERUNGSLISTE:
                case CYLATRO_VORLAGENTYP_WMSINVENTURLISTE:
                case CYLATRO_VORLAGENTYP_ZAHLUNGSEINTANG:
                case CYLATRO_VORLAGENTYP_VERSANDBENACHRICHTIGUNG:
                    break;
                case CYLATRO_VORLAGENTYP_MAHNUNG:
                    VorlagenTyp = LandaTro.Ausgabe.VorlagenTypen.ePayIn;
                    break;
                case CYLATRO_VORLAGENTYP_RETOURE:
                    VorlagenTyp = LandaTro.Ausgabe.VorlagenTypen.eRMA;
                    break;
                case CYLATRO_VORLAGENTYP_RETOURENETIKETT:
                    VorlagenTyp = LandaTro.Ausgabe.VorlagenTypen.eRMA_Label;
                    break;
                case CYLATRO_VORLAGENTYP_ADRESSETIKETT:
                case CYLATRO_VORLAGENTYP_PREISSCHILD:
                    break;
                case CYLATRO_VORLAGENTYP_GUTSCHEIN:
                    VorlagenTyp = LandaTro.Ausgabe.VorlagenTypen.eBill;
                    break;
                default:
                    break;
            }
            // The flag is set after every call, whatever the number, including unknown numbers
            // that hit default.
            VorlagenTypInitialisiert = true;
        }

        /// <summary>
        /// Prüft ob die angegebene Vorlage durch die Software unterstützt wird.<br></br>
        /// Die boolean wird benutzt um herauszufinden, ob die momentane Vorlage überhaupt funktioniert
        /// </summary>
        public static bool VorlageVerfügbar(int nVorlagenTyp = CYLATRO_VORLAGENTYP_RECHNUNG)
        {
            // The method is static and needs no instance state. It returns true only for 0, 1, 2,
            // 3, 4 and 32. Every other listed type and every unlisted number is reported as
            // unsupported.
            switch (nVorlagenTyp)
            {
                // sortiert, wie im Programm registriert
                case CYLATRO_VORLAGENTYP_ANGEBOT:
                    return true;
                case CYLATRO_VORLAGENTYP_AUFTRAG:
                    return true;
                case CYLATRO_VORLAGENTYP_RECHNUNG:
                    return true;
                case CYLATRO_VORLAGENTYP_LIEFERSCHEIN:
                    return true;
                case CYLATRO_VORLAGENTYP_RECHNUNGSKORREKTUR:
                    return true;
                case CYLATRO_VORLAGENTYP_PREISLISTE:
                case CYLATRO_VORLAGENTYP_KUNDENDETAILS:
                case CYLATRO_VORLAGENTYP_KUNDENNACHRICHT:
                case CYLATRO_VORLAGENTYP_LAGERBEWERTUNG:
                case CYLATRO_VORLAGENTYP_INVENTURDIFFERENZLISTE:
                case CYLATRO_VORLAGENTYP_ARTIKELETIKETT:
                case CYLATRO_VORLAGENTYP_VERSANDETIKETT:
                case CYLATRO_VORLAGENTYP_LIEFERANTENNACHRICHT:
                case CYLATRO_VORLAGENTYP_VERSANDLISTE:
                case CYLATRO_VORLAGENTYP_LAGERPLATZETIKETT:
                case CYLATRO_VORLAGENTYP_LIEFERANTENBESTELLUNG:
                case CYLATRO_VORLAGENTYP_LIEFERANTENBESTELLUNGERINNERUNG:
                case CYLATRO_VORLAGENTYP_LIEFERANTENPREISANFRAGE:
                case CYLATRO_VORLAGENTYP_FULFILLMENTAUFTRAG:
                case CYLATRO_VORLAGENTYP_PICKLISTE:
                case CYLATRO_VORLAGENTYP_EINLAGERUNGSLISTE:
                case CYLATRO_VORLAGENTYP_WMSINVENTURLISTE:
                case CYLATRO_VORLAGENTYP_ZAHLUNGSEINTANG:
                case CYLATRO_VORLAGENTYP_VERSANDBENACHRICHTIGUNG:
                case CYLATRO_VORLAGENTYP_MAHNUNG:
                    // MAHNUNG oder andere nocht nicht unterstützte Layouts müssen deaktiviert werden
                    return false;
                case CYLATRO_VORLAGENTYP_RETOURE:
                    return true;
                case CYLATRO_VORLAGENTYP_RETOURENETIKETT:
                case CYLATRO_VORLAGENTYP_ADRESSETIKETT:
                case CYLATRO_VORLAGENTYP_GUTSCHEIN:
                case CYLATRO_VORLAGENTYP_PREISSCHILD:
                    return false;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Setzt die Ausgabe abhängig von dem kPluginAdminMenu
        /// </summary>
        public void setzeAusgabeMethode(int nAusgabeMethode = CYLATRO_AUSGABETYP_SPEICHERN)
        {
            // The numbers are the CYLATRO_AUSGABETYP constants written out as literals.
            switch(nAusgabeMethode)
            {
                // Values outside 1 to 7 match no case and leave AusgabeModus unchanged.
                case 1:
                    AusgabeModus = LandaTro.Ausgabe.AusgabeModus.ePreview;
                    break;
                case 2:
                    AusgabeModus = LandaTro.Ausgabe.AusgabeModus.ePdf;
                    break;
                case 3:
                    AusgabeModus = LandaTro.Ausgabe.AusgabeModus.eFax;
                    break;
                case 4:
                    AusgabeModus = LandaTro.Ausgabe.AusgabeModus.eMail;
                    break;
                case 5:
                    AusgabeModus = LandaTro.Ausgabe.AusgabeModus.eNone;
                    break;
                case 6:
                    AusgabeModus = LandaTro.Ausgabe.AusgabeModus.eSave;
                    break;
                case 7:
                    // 7 ORs five mode flags together, so one Ausgabe call asks the library for
                    // preview, fax, save, mail and PDF at once.
                    AusgabeModus = LandaTro.Ausgabe.AusgabeModus.ePreview | LandaTro.Ausgabe.AusgabeModus.eFax | LandaTro.Ausgabe.AusgabeModus.eSave | LandaTro.Ausgabe.AusgabeModus.eMail | LandaTro.Ausgabe.AusgabeModus.ePdf;
                    break;
            }
        }
        /// <summary>
        /// Gibt das Dokument gemäß dem nVorlagenTyp und nAusgabenTyp an QuadeDors Export
        /// </summary>
        public Task<int> Ausgabe()
        {
            // The work runs synchronously and the result is wrapped in a completed Task. The
            // checks run in a fixed order: template, then mode, then keys. Example: a fresh
            // instance with keys and mode set but no setzeAusgabeTyp call returns -100.
            int status = -1;
            try
            {
                if (!VorlagenTypInitialisiert) { return Task.FromResult(SHOPRECHNUNGEN_AUSGABE_KEINEVORLAGE); }
                if (AusgabeModus == LandaTro.Ausgabe.AusgabeModus.eNone) { return Task.FromResult(SHOPRECHNUNGEN_AUSGABE_KEINEAUSGABE); }
                if (Keys.Count == 0) { return Task.FromResult(SHOPRECHNUNGEN_AUSGABE_KEINEKEYS); }
                // Any exception here ends in -1 through the catch block. That includes Extern
                // being null, which makes this call throw a NullReferenceException. Otherwise the
                // library's status is returned unchanged.
                status = Extern.CYLATRO_Ausgabe(Server, DatenbankName, DBBenutzer, Passwort, Benutzer, kFormular, Keys, VorlagenTyp, AusgabeModus);
            }
            catch(Exception ex)
            {
                Fehlermeldungen.Add(ex);
                status = -1;
            }
            return Task.FromResult(status);
        }

        /// <summary>
        /// Bereitet die bData für die Übertragung vor
        /// </summary>
        /// <param name="kInetKunde"></param>
        /// <param name="cDokumentNr"></param>
        /// <param name="dDokumentErstellDatum"></param>
        /// <param name="cDokumentTyp"></param>
        /// <param name="cBestellNr"></param>
        /// <returns></returns>
        public List<string> baueDataArray(int kInetKunde, string cDokumentNr, DateTime dDokumentErstellDatum, string cDokumentTyp, string cBestellNr)
        {
            // The field order is fixed: customer, document number, creation date, type label,
            // order number. TransferData appends the file name as a sixth entry and joins them
            // with commas, so the values should not contain commas.
            List<string> bData = new List<string>();

            bData.Add(kInetKunde.ToString());
            bData.Add(cDokumentNr);
            // The date is written with a 24-hour clock and no time zone.
            bData.Add(dDokumentErstellDatum.ToString("yyyy-MM-dd HH:mm:ss"));
            bData.Add(cDokumentTyp);
            bData.Add(cBestellNr);

            return bData;
        }

        /// <summary>
        /// Senden Sie die Rechnung per API über generische Handler
        /// </summary>
        public Task<bool> SendDataAsync(out bool bSuccess, string cSecretkey, string cURL, List<string> bData, byte[] file, string filename, string filepath)
        {            
            // bool is a value type, so TransferData receives a copy. The out value is therefore
            // always false when this method returns, and the actual outcome is only available by
            // awaiting the returned task.
            bSuccess = false;
            return TransferData(cSecretkey, cURL, bData, bSuccess, file, filename, filepath);
        }

        /// <summary>
        /// Holt anhand des DbProfils die ShopURL
        /// </summary>
        public string holeShopURL(dbcore Datenbank, dbprofile AktuellesProfil, dblogin AktuellerLogin) { return Datenbank.holeShopAttribut(AktuellesProfil.kShop, AktuellesProfil.cMandant, AktuellerLogin, "cServerWeb") + PLUGIN_SHOP_URL; }

        /// <summary>
        /// Überträgt die Daten zum Shop
        /// </summary>
        private async Task<bool> TransferData(string cSecretKey, string cURL, List<string> sData, bool bSuccess, byte[] file, string filename, string filepath)
        {
            try
            {
                // The file name is added to the caller's list itself, so calling twice with the
                // same list sends the name twice.
                sData.Add(filename);
                // Example: the entries "17", "R-1001", the date, "Rechnung", "B-55" and "r.pdf"
                // become one comma-joined string, which is UTF-8 encoded and then Base64 encoded
                // below.
                var myArrayAsBytes = System.Text.Encoding.UTF8.GetBytes(string.Join(",", sData.ToArray())); // verwendet String.Join und ToArra
                string cData = Convert.ToBase64String(myArrayAsBytes);
                // The secret key is also Base64 encoded. Both Base64 values go into the query
                // string without URL encoding.
                string url = cURL + "?cKey=" + Convert.ToBase64String(Encoding.UTF8.GetBytes(cSecretKey)) + "&bData=" + cData;
                // A URL that is not absolute, or not http or https, ends the method with false
                // before any request is made.
                if (!Uri.TryCreate(url, UriKind.Absolute, out var uriResult) || (uriResult.Scheme != Uri.UriSchemeHttp && uriResult.Scheme != Uri.UriSchemeHttps)) { return bSuccess; }
                if (cData.Length == 0) { return bSuccess; }
                // A new HttpClient is created for each transfer and disposed when both posts are
                // done.
                using (var client = new HttpClient())
                {
                    try
                    {
                        // The first post carries the Base64 data as its body, with a JSON content
                        // type, and also in the query string. The file is sent only if this post
                        // succeeds.
                        var response = await client.PostAsync(url, new StringContent(cData, Encoding.UTF8, "application/json"));
                        if (response.IsSuccessStatusCode){
                            bSuccess = true;
                            // The multipart boundary is built from a fixed prefix and the current
                            // time, formatted with the invariant culture.
                            var fileresponse = new MultipartFormDataContent("Upload----" + DateTime.Now.ToString(System.Globalization.CultureInfo.InvariantCulture));
                            // The whole file is wrapped in memory. A null file makes MemoryStream
                            // throw an ArgumentNullException, which the inner catch records while
                            // bSuccess still holds true from the first post.
                            var fileupload = new StreamContent(new MemoryStream(file));
                            string mimedata = "application/unknown";
                            fileupload.Headers.ContentType = new MediaTypeHeaderValue(mimedata);
                            fileupload.Headers.ContentDisposition = new ContentDispositionHeaderValue("form-data") { Name = "upload", FileName = filename };
                            fileresponse.Add(fileupload);
                            // The file is posted to the same URL, with the same query string, as a
                            // form field named "upload".
                            response = await client.PostAsync(url, fileresponse);
                            // The final result reflects only the second post, so a rejected file
                            // upload returns false even though the data post succeeded.
                            bSuccess = response.IsSuccessStatusCode;
                        }
                    }
                    catch (Exception ex)
                    {
                        // Every exception from the request block is shown in a message box. Only
                        // ArgumentNullException and HttpRequestException are also added to
                        // Fehlermeldungen, so, for example, a TaskCanceledException from a timeout
                        // is shown but not recorded.
                        MessageBox.Show(ex.Message);
                        if (ex is ArgumentNullException || ex is HttpRequestException)
                        {
                            Fehlermeldungen.Add(ex);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The outer catch covers the steps before the request, such as a null sData or a
                // null secret key passed to GetBytes. The method then returns false.
                Fehlermeldungen.Add(ex);
            }
            return bSuccess;
        }

        /// <summary>
        /// Ladet die Dokumente herunter
        /// </summary>
        /// <param name="nAusgabenTyp">der CYLATRO AusgabeModus</param>
        /// <returns>Rückgabewert der Ausgabe-Methode</returns>
        public async Task<int> starteAusgabe(int nVorlagenTyp, int nAusgabenTyp)
        {   
            // The mode is set before the template type. Both are overwritten on every call, while
            // the keys and the connection data have to come from earlier setzeKey or setzeKeys and
            // setzeDatenbank calls. Example: starteAusgabe(2, 6) sets eInv and eSave and then
            // calls Ausgabe.
            setzeAusgabeMethode(nAusgabenTyp);
            setzeAusgabeTyp(nVorlagenTyp);

            return await Ausgabe();
        }
    }
}
