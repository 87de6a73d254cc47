/*
 * Declares one contract of a few hundred methods whose parameters are only strings, primitive
 * numbers, chars, bools and IntPtr, so implementer and caller share no custom types. Most members
 * begin with the four strings SRV, DBN, DBU, DBP and then usually kBenutzer, with member-specific
 * keys after them. All but two members return an int, and any further result travels back through
 * out or ref parameters. The interface holds no state and enforces no call order, so such rules
 * rest with implementers and callers. Some signatures do line up, with a value returned by one
 * member matching an input of another.
 */
using System;

namespace QuadeDor
{
    /// <summary>
    /// Every member is implicitly public and abstract, so an implementing class must supply a body
    /// for each one. Adding a member without a default body stops every existing implementer from
    /// compiling.
    /// </summary>
    public interface IQuadeDor
    {
        /// <summary>
        /// Takes none of the connection strings or kBenutzer, so a caller can invoke it without
        /// holding any of those values.
        /// </summary>
        int CYLATRO_WawiActivationChanged(int nState);
        /// <summary>
        /// Both out strings must be assigned by the implementer before any normal return. The main
        /// form handle arrives as a plain int, unlike the ref IntPtr hWnd taken by other members,
        /// so a caller holding an IntPtr must convert it first.
        /// </summary>
        int CYLATRO_TestDLL(out string sTest, int nMainFormHandle, out string cVersion, int nIstWorker);
        int CYLATRO_EntwicklerTools(string SRV, string DBN, string DBU, string DBP, int kBenutzer);
        /// <summary>
        /// hWnd is passed by ref, so the caller must assign it before the call and should read it
        /// again afterwards, because the implementer may overwrite it. The same ref IntPtr hWnd
        /// pattern recurs in the other view-opening members further down.
        /// </summary>
        int CYLATRO_NeueWawi(string SRV, string DBN, string DBU, string DBP, int kBenutzer, ref IntPtr hWnd);
        int CYLATRO_ArtikelVerwaltung(string SRV, string DBN, string DBU, string DBP, int kBenutzer, ref IntPtr hWnd);
        int CYLATRO_BetaHinweis();
        /// <summary>
        /// Returns two strings through out parameters, and both are assigned on every normal
        /// return. CYLATRO_KundenFilter below has exactly the same shape, so code handling one pair
        /// of outputs can be reused for the other.
        /// </summary>
        int CYLATRO_ArtikelFilter(string SRV, string DBN, string DBU, string DBP, int kBenutzer, out string sSQL, out string sSQLCount);
        int CYLATRO_Preisliste(string SRV, string DBN, string DBU, string DBP, int kBenutzer);
        int CYLATRO_Lagerbewertung(string SRV, string DBN, string DBU, string DBP, int kBenutzer);
        int CYLATRO_KundenFilter(string SRV, string DBN, string DBU, string DBP, int kBenutzer, out string sSQL, out string sSQLCount);
        /// <summary>
        /// kBenutzer and kKategorie are both int and sit next to each other, so swapping them still
        /// compiles. Named arguments make that kind of mistake visible.
        /// </summary>
        int CYLATRO_KategorieLoeschen(string SRV, string DBN, string DBU, string DBP, int kBenutzer, int kKategorie);
        int CYLATRO_Plattformverwaltung(string SRV, string DBN, string DBU, string DBP, int kBenutzer, ref IntPtr hWnd);
        /// <summary>
        /// Unlike its neighbours this member has no CYLATRO_ prefix, so a search on that prefix
        /// misses it. ValbeRexRefresh further down shares its stem and takes no arguments at all.
        /// </summary>
        int ValbeRex(string SRV, string DBN, string DBU, string DBP, int kBenutzer, ref IntPtr hWnd);
        /// <summary>
        /// Here kBenutzer comes before kArtikel and kKategorie. In CYLATRO_Konfig and several later
        /// members kArtikel comes first instead, so each signature has to be read on its own.
        /// </summary>
        int CYLATRO_ArtikelDetails(string SRV, string DBN, string DBU, string DBP, int kBenutzer, int kArtikel, int kKategorie);
        /// <summary>
        /// kShop, kBestellung and kBenutzer are all int, and kBenutzer comes last here, against the
        /// usual position right after the four strings. Passing the arguments in the common order
        /// compiles without error and silently swaps the values.
        /// </summary>
        int CYLATRO_Uploads(string SRV, string DBN, string DBU, string DBP, int kShop, int kBestellung, int kBenutzer);
        /// <summary>
        /// kBenutzer is last again, after kArtikel and kDownload. All three are int, so only named
        /// arguments or careful reading keep them apart.
        /// </summary>
        int CYLATRO_Downloads(string SRV, string DBN, string DBU, string DBP, int kArtikel, int kDownload, int kBenutzer);
        /// <summary>
        /// The bool select sits between the connection strings and kBenutzer. cOut must be assigned
        /// by the implementer whatever select holds.
        /// </summary>
        int CYLATRO_DownloadSearchDlg(string SRV, string DBN, string DBU, string DBP, bool select, int kBenutzer, out string cOut);
        int CYLATRO_MahnstufenKonfigurieren(string SRV, string DBN, string DBU, string DBP, int kBenutzer);
        int CYLATRO_MahnwesenOffenePosten(string SRV, string DBN, string DBU, string DBP, int kBenutzer);
        int CYLATRO_MahnwesenMahnlauf(string SRV, string DBN, string DBU, string DBP, int kBenutzer);
        /// <summary>
        /// kArtikel precedes kBenutzer here and in CYLATRO_KonfigSelect. CYLATRO_KonfigGroup and
        /// CYLATRO_KonfigItemList also put their own keys before kBenutzer.
        /// </summary>
        int CYLATRO_Konfig(string SRV, string DBN, string DBU, string DBP, int kArtikel, int kBenutzer);
        int CYLATRO_KonfigSelect(string SRV, string DBN, string DBU, string DBP, int kArtikel, int kBenutzer);
        /// <summary>
        /// Sends one string in as cXml and receives another through cOutXml. The interface fixes no
        /// format for either string; the names alone do not bind the implementer.
        /// </summary>
        int CYLATRO_KonfigOrder(string SRV, string DBN, string DBU, string DBP, string cXml, int kBenutzer, out string cOutXml);
        int CYLATRO_KonfigGroup(string SRV, string DBN, string DBU, string DBP, int kArtikel, int kKonfiggruppe, int kBenutzer);
        int CYLATRO_KonfigGroupsToShop(string SRV, string DBN, string DBU, string DBP, int kShop, int kBenutzer);
        int CYLATRO_KonfigItemList(string SRV, string DBN, string DBU, string DBP, int kKonfiggruppe, int kBenutzer);
        int CYLATRO_ImageConverter(string SRV, string DBN, string DBU, string DBP, int kBenutzer);
        /// <summary>
        /// Four input strings follow kBenutzer, and all four are plain strings in a row, so their
        /// order can only be checked by name. The result comes back through sHTMLOut, not through
        /// the int return.
        /// </summary>
        int CYLATRO_HTMLEdit(string SRV, string DBN, string DBU, string DBP, int kBenutzer, string sHTML, string sCssURL, string sCssURL2, string sBaseUrl, out string sHTMLOut);
        int CYLATRO_CheckConnection(string SRV, string DBN, string DBU, string DBP, int kBenutzer, string sData);
        int CYLATRO_DBRestore(string SRV, string DBN, string DBU, string DBP, int kBenutzer);
        int CYLATRO_DBBackup(string SRV, string DBN, string DBU, string DBP, int kBenutzer);
        int CYLATRO_DBCompleteBackup(string SRV, string DBN, string DBU, string DBP, int kBenutzer);
        int CYLATRO_Preiskalkulation_Wawi(string SRV, string DBN, string DBU, string DBP, string cArtikel, int kBenutzer);
        /// <summary>
        /// This member and the next return void, unlike every other member, so a caller gets no int
        /// result from them and cannot branch on one.
        /// </summary>
        void CYLATRO_ArtikelWareneingangLog(string SRV, string DBN, string DBU, string DBP, int kArtikel, int kBenutzer);
        void CYLATRO_ArtikelSerienNrHistorie(string SRV, string DBN, string DBU, string DBP, int kArtikel, int kBenutzer);
        int CYLATRO_CheckProcessID(int id);
        int CYLATRO_AmazonArtikelImport(string SRV, string DBN, string DBU, string DBP, int kBenutzer, string cArtikel, out string cRetValue);
        int CYLATRO_AmazonArtikelLoeschen(string SRV, string DBN, string DBU, string DBP, string cSellerSKU, int kBenutzer);
        /// <summary>
        /// kUser and kBenutzer are adjacent ints with similar roles in their names, so swapping
        /// them compiles silently. CYLATRO_AmazonAPAUsersettings puts nPlattform between them, and
        /// CYLATRO_AmazonFbaKommentare puts pfUser after kBenutzer.
        /// </summary>
        int CYLATRO_AmazonRepricingFreischalten(string SRV, string DBN, string DBU, string DBP, int kUser, int kBenutzer);
        int CYLATRO_AmazonAPAUsersettings(string SRV, string DBN, string DBU, string DBP, int kUser, int nPlattform, int kBenutzer);
        /// <summary>
        /// kBenutzer sits between two int parameters, nBestellungenUebernehmen and
        /// nRetourGutschriftenErstellen. A positional call has to keep all three in exactly this
        /// order.
        /// </summary>
        int CYLATRO_AmazonAbgleich(string SRV, string DBN, string DBU, string DBP, int nBestellungenUebernehmen, int kBenutzer, int nRetourGutschriftenErstellen);
        int CYLATRO_AmazonEUAccountUpdate(string SRV, string DBN, string DBU, string DBP, int kBenutzer);
        int CYLATRO_LoescheArtikelAusAmazon(string SRV, string DBN, string DBU, string DBP, int kBenutzer, int kArtikel);
        /// <summary>
        /// The process id comes back as a string, while CYLATRO_CheckProcessID takes an int. A
        /// caller linking the two has to convert between them.
        /// </summary>
        int CYLATRO_Repricer(string SRV, string DBN, string DBU, string DBP, int kBenutzer, out string cProcessId);
        int CYLATRO_AmazonListing_config_values(string SRV, string DBN, string DBU, string DBP, int kBenutzer);
        int CYLATRO_AmazonListing_config_variation(string SRV, string DBN, string DBU, string DBP, int kBenutzer);
        int CYLATRO_AmazonListing_config_Kategorie_Visibility(string SRV, string DBN, string DBU, string DBP, int kBenutzer);
        int CYLATRO_AmazonListing_delete_Mappings_in_group(string SRV, string DBN, string DBU, string DBP, int kBenutzer);
        int CYLATRO_EbayGetCategorySpecifics(string SRV, string DBN, string DBU, string DBP, int kBenutzer, int kEbayUser, int CategoryId);
        int CYLATRO_EbayXXMetadatenUpdate(string SRV, string DBN, string DBU, string DBP, int kBenutzer);
        int CYLATRO_EbaySellerProfilesUpdate(string SRV, string DBN, string DBU, string DBP, int kBenutzer);
        int CYLATRO_EbayShippingDiscountProfilesUpdate(string SRV, string DBN, string DBU, string DBP, int kBenutzer);
        int CYLATRO_ErstEinrichtungsAssistentWPF(string SRV, string DBN, string DBU, string DBP, int kBenutzer, int modus);
        int CYLATRO_VersanddatenExport(string SRV, string DBN, string DBU, string DBP, int kAdressExportVorlage, int kBenutzer);
        int CYLATRO_VersanddatenImport(string SRV, string DBN, string DBU, string DBP, int kBenutzer);
        int CYLATRO_VersanddatenImportIloxx(string SRV, string DBN, string DBU, string DBP, int kBenutzer);
        int CYLATRO_Sonderpreisverwaltung(string SRV, string DBN, string DBU, string DBP, int kBenutzer);
        /// <summary>
        /// bWorker is an int, not a bool, so any int value is accepted. The interface itself sets
        /// no range on it.
        /// </summary>
        int CYLATRO_WaehrungsUpdate(string SRV, string DBN, string DBU, string DBP, int kBenutzer, int bWorker);
        int CYLATRO_LieferantenArtikelZuordnen(string SRV, string DBN, string DBU, string DBP, int kBenutzer, int kArtikel);
        int CYLATRO_ZahlungsartenVerwalten(string SRV, string DBN, string DBU, string DBP, int kBenutzer);
        int CYLATRO_WarenLagerBestandArtikel(string SRV, string DBN, string DBU, string DBP, int kBenutzer, int kArtikel);
        int CYLATRO_CheckDomain(string sDomain);
        int CYLATRO_ComboBoxCustoms(string SRV, string DBN, string DBU, string DBP, int kBenutzer);
        int CYLATRO_Versandarten(string SRV, string DBN, string DBU, string DBP, int kBenutzer);
        int CYLATRO_WarenLagerMigration(string SRV, string DBN, string DBU, string DBP, int kBenutzer);
        int CYLATRO_WarenLager(string SRV, string DBN, string DBU, string DBP, int kBenutzer);
        int CYLATRO_LieferantenVerwaltung(string SRV, string DBN, string DBU, string DBP, int kBenutzer, ref IntPtr hWnd);
        /// <summary>
        /// kBestellung is a string here, while most members take it as int, and hWnd is a by-value
        /// int rather than ref IntPtr. sUnique must be assigned by the implementer before a normal
        /// return.
        /// </summary>
        int CYLATRO_Lieferschein(string SRV, string DBN, string DBU, string DBP, int kBenutzer, string kBestellung, out string sUnique, int hWnd);
        int CYLATRO_Lieferscheinverwaltung(string SRV, string DBN, string DBU, string DBP, int kBenutzer, ref IntPtr hWnd);
        int CYLATRO_Wareneingang(string SRV, string DBN, string DBU, string DBP, int kBenutzer);
        /// <summary>
        /// kGutschrift is a long, whereas the Gutschrift-related members near the end take int
        /// keys. A value read from those members widens to long implicitly, but the reverse
        /// direction needs an explicit cast.
        /// </summary>
        int CYLATRO_WareneingangGutschrift(string SRV, string DBN, string DBU, string DBP, int kBenutzer, long kGutschrift);
        int CYLATRO_WareneingangArtikel(string SRV, string DBN, string DBU, string DBP, int kBenutzer, int kArtikel);
        int CYLATRO_WareneingangArtikelListe(string SRV, string DBN, string DBU, string DBP, int kBenutzer, string cArtikel);
        int CYLATRO_CreateNextMahnungForRechnung(string SRV, string DBN, string DBU, string DBP, int kBenutzer, int kRechnung, int ausgabe);
        int CYLATRO_WarenLagerPlatzSelect(string SRV, string DBN, string DBU, string DBP, int kBenutzer);
        /// <summary>
        /// The amount asked for (dAnzahl) and the amount reported back (dAnzahlGebucht) are
        /// separate parameters, so the caller reads the second after the call instead of reusing
        /// the first. CYLATRO_WarenLagerBestandErhoehen below has no such out value and takes
        /// kWarenLager.
        /// </summary>
        int CYLATRO_WarenLagerBestandVermindern(string SRV, string DBN, string DBU, string DBP, int kBenutzer, int kArtikel, double dAnzahl, out double dAnzahlGebucht, int kPlattform);
        int CYLATRO_WarenLagerBestandErhoehen(string SRV, string DBN, string DBU, string DBP, int kBenutzer, int kArtikel, double dAnzahl, int kWarenLager, int kPlattform);
        int CYLATRO_ArtikelHistory(string SRV, string DBN, string DBU, string DBP, int kBenutzer, int kArtikel);
        int CYLATRO_WarenLagerEingangHistory(string SRV, string DBN, string DBU, string DBP, int kBenutzer);
        int CYLATRO_NachrichtVerschicken(string SRV, string DBN, string DBU, string DBP, int kBenutzer, string cData);
        int CYLATRO_NachrichtAnsehen(string SRV, string DBN, string DBU, string DBP, int kBenutzer, int kKunde, int kLieferant);
        int CYLATRO_TesteAmazonBevorArtikelGeloeschtWird(string SRV, string DBN, string DBU, string DBP, int kBenutzer, int kArtikel);
        int CYLATRO_Kategorieverwaltung(string SRV, string DBN, string DBU, string DBP, int kBenutzer, int kKategorie, int kOberKategorie);
        int CYLATRO_Statistikverwaltung_Deprecated(string SRV, string DBN, string DBU, string DBP, int kBenutzer);
        int CYLATRO_Artikelstatistik(string SRV, string DBN, string DBU, string DBP, int kBenutzer, int kArtikel);
        /// <summary>
        /// The new number comes back as a string through newArtikelnr, not as an int key.
        /// </summary>
        int CYLATRO_ArtikelDuplizieren(string SRV, string DBN, string DBU, string DBP, int kBenutzer, int kArtikel, out string newArtikelnr);
        int CYLATRO_Kundenstatistik(string SRV, string DBN, string DBU, string DBP, int kBenutzer, int kKunde);
        int CYLATRO_Versandverwaltung(string SRV, string DBN, string DBU, string DBP, int kBenutzer, ref IntPtr hWnd);
        int CYLATRO_VersandverwaltungFocus(string SRV, string DBN, string DBU, string DBP, int kBenutzer);
        int CYLATRO_Retourenverwaltung(string SRV, string DBN, string DBU, string DBP, int kBenutzer, ref IntPtr hWnd);
        int CYLATRO_RechnungErstellen(string SRV, string DBN, string DBU, string DBP, int kBenutzer, int kBestellung);
        int CYLATRO_Korrekturbuchungen(string SRV, string DBN, string DBU, string DBP, int kBenutzer);
        /// <summary>
        /// kArtikel is a long here and in several members below, while most members take it as int.
        /// Callers holding an int widen implicitly, but passing a long to the int members needs a
        /// cast.
        /// </summary>
        int CYLATRO_KorrekturbuchungenMitArtikel(string SRV, string DBN, string DBU, string DBP, int kBenutzer, long kArtikel);
        int CYLATRO_ArtikelAufEinkaufsListeSetzen(string SRV, string DBN, string DBU, string DBP, int kBenutzer, string cArrArtikel);
        int CYLATRO_BestellungsArtikelAufEinkaufsListeSetzen(string SRV, string DBN, string DBU, string DBP, int kBenutzer, string cArrBestellung);
        /// <summary>
        /// The new value is returned through the out double nGLDNeu and is assigned on every normal
        /// return, separately from the int return.
        /// </summary>
        int CYLATRO_ArtikelGLDAendern(string SRV, string DBN, string DBU, string DBP, int kArtikel, int kBenutzer, out double nGLDNeu);
        int CYLATRO_ArtikelEinkaufsListeAddArtikel(string SRV, string DBN, string DBU, string DBP, int kBenutzer, int kArtikel, double fAnzahl);
        int CYLATRO_ArtikelBestandErhoehen(string SRV, string DBN, string DBU, string DBP, int kBenutzer, int kArtikel, double dAnzahl, string cKommentar);
        int CYLATRO_GebindeverwaltungArtikel(string SRV, string DBN, string DBU, string DBP, int kBenutzer, long kArtikel);
        int CYLATRO_WarenlagerFuerNeuenTorsatorn(string SRV, string DBN, string DBU, string DBP, int kBenutzer);
        int CYLATRO_ArtikelInStuecklisten(string SRV, string DBN, string DBU, string DBP, int kBenutzer, long kArtikel);
        /// <summary>
        /// Takes no parameters at all, so it can be called without any connection data.
        /// </summary>
        int CYLATRO_VERSIONPRUEFEN();
        int CYLATRO_ArtikelKontoDrucken(string SRV, string DBN, string DBU, string DBP, int kBenutzer, string cKArtikel);
        int CYLATRO_LaenderVerwaltung(string SRV, string DBN, string DBU, string DBP, int kBenutzer);
        int CYLATRO_BestellLieferInfos(string SRV, string DBN, string DBU, string DBP, int kBenutzer, int kBestellung);
        int CYLATRO_AuftragSplitten(string SRV, string DBN, string DBU, string DBP, int kBenutzer, long kBestellung);
        int CYLATRO_MHD_Verwaltung(string SRV, string DBN, string DBU, string DBP, int kBenutzer);
        int CYLATRO_VersanddatenImportIntraship(string SRV, string DBN, string DBU, string DBP, int kBenutzer);
        int CYLATRO_AuftragVersandBearbeiten(string SRV, string DBN, string DBU, string DBP, int kBenutzer, string cKBestellungen);
        int CYLATRO_Nummerneinstellungen(string SRV, string DBN, string DBU, string DBP, int kBenutzer);
        int CYLATRO_RepairNullValuesInCustomers(string SRV, string DBN, string DBU, string DBP, int kBenutzer);
        int CYLATRO_ReservierungenVollstaendigAktualisieren(string SRV, string DBN, string DBU, string DBP, int kBenutzer);
        /// <summary>
        /// The next number is handed back as a string in cNeueEAN. CYLATRO_gebeEANWiederFrei below
        /// takes the same kind of string back.
        /// </summary>
        int CYLATRO_GetNextEAN(string SRV, string DBN, string DBU, string DBP, int kBenutzer, out string cNeueEAN);
        int CYLATRO_EANVerwaltung(string SRV, string DBN, string DBU, string DBP, int kBenutzer);
        int CYLATRO_gebeEANWiederFrei(string SRV, string DBN, string DBU, string DBP, int kBenutzer, string cEAN);
        int CYLATRO_checkDB(string SRV, string DBN, string DBU, string DBP, int kBenutzer);
        int CYLATRO_AddWarenLagerKommentare(string SRV, string DBN, string DBU, string DBP, int kBenutzer);
        int CYLATRO_Inventur(string SRV, string DBN, string DBU, string DBP, int kBenutzer);
        int CYLATRO_AmazonFbaKommentare(string SRV, string DBN, string DBU, string DBP, int kBenutzer, int pfUser);
        int CYLATRO_WareneingangVariationen(string SRV, string DBN, string DBU, string DBP, int kBenutzer, string kArtikel);
        /// <summary>
        /// Takes the command text cSQL as a plain string after the usual leading parameters. The
        /// int return is the only result it hands back.
        /// </summary>
        int CYLATRO_ExecuteSQLCommand(string SRV, string DBN, string DBU, string DBP, int kBenutzer, string cSQL);
        int CYLATRO_Obfuscatestring(string cInput, out string cOutput);
        int CYLATRO_Deobfuscatestring(string cInput, out string cOutput);
        int CYLATRO_VersandklassenBearbeiten(string SRV, string DBN, string DBU, string DBP, int kBenutzer);
        int CYLATRO_FormulartexteBearbeiten(string SRV, string DBN, string DBU, string DBP, int kBenutzer);
        int CYLATRO_RechteVerwaltung(string SRV, string DBN, string DBU, string DBP, int kBenutzer);
        /// <summary>
        /// nFormHandle is an int, as in CYLATRO_TestDLL, rather than the ref IntPtr hWnd used by
        /// the view-opening members.
        /// </summary>
        int CYLATRO_SQLUpdater(string SRV, string DBN, string DBU, string DBP, int kBenutzer, int nFormHandle);
        int CYLATRO_VersandkonfigurationUebersicht(string SRV, string DBN, string DBU, string DBP, int kBenutzer);
        int CYLATRO_VersanddatenImportVorlagenVerwaltung(string SRV, string DBN, string DBU, string DBP, int kBenutzer);
        int CYLATRO_VersanddatenExportVorlagenVerwaltung(string SRV, string DBN, string DBU, string DBP, int kBenutzer);
        int CYLATRO_LogistikerVerwaltung(string SRV, string DBN, string DBU, string DBP, int kBenutzer);
        int CYLATRO_KonfigruppenKopieren(string SRV, string DBN, string DBU, string DBP, int kBenutzer, int kArtikel);
        int CYLATRO_EbayKategorienSetzen(string SRV, string DBN, string DBU, string DBP, int kBenutzer, string cEbayItemPks, int siteId, int nLaufend);
        int CYLATRO_GlobaleTexteVerwaltung(string SRV, string DBN, string DBU, string DBP, int kBenutzer);
        int CYLATRO_AttributVerwaltung(string SRV, string DBN, string DBU, string DBP, int kBenutzer);
        int CYLATRO_FreifeldVerwaltung(string SRV, string DBN, string DBU, string DBP, int kBenutzer);
        /// <summary>
        /// Has the four connection strings but no kBenutzer, so the usual argument pattern does not
        /// fit here. cTableName is the only added input.
        /// </summary>
        int CYLATRO_NotifyDatabaseTableChanged(string SRV, string DBN, string DBU, string DBP, string cTableName);
        /// <summary>
        /// nFormType, nAusgabeTyp and bShowDialog are all int, with two strings between them.
        /// bShowDialog is typed int, not bool, so any int value compiles.
        /// </summary>
        int CYLATRO_Drucke(string SRV, string DBN, string DBU, string DBP, int kBenutzer, int nFormType, string cPrimaryKeys, string cAdditionalData, int nAusgabeTyp, int bShowDialog);
        int CYLATRO_FormularVerwaltung(string SRV, string DBN, string DBU, string DBP, int kBenutzer);
        int CYLATRO_HintergrundprozessVerwaltung(string SRV, string DBN, string DBU, string DBP, int kBenutzer);
        int CYLATRO_ValidateClosing(string SRV, string DBN, string DBU, string DBP, int kBenutzer);
        int CYLATRO_ValidateStarting(string SRV, string DBN, string DBU, string DBP, int kBenutzer, int nIstWorker);
        int CYLATRO_WaehrungsVerwaltung(string SRV, string DBN, string DBU, string DBP, int kBenutzer);
        int CYLATRO_FirmenEinstellungen(string SRV, string DBN, string DBU, string DBP, int kBenutzer);
        int CYLATRO_Seriennummernverfolgung(string SRV, string DBN, string DBU, string DBP, int kBenutzer, int kArtikel);
        int CYLATRO_LizenzVerwaltung(string SRV, string DBN, string DBU, string DBP, int kBenutzer);
        /// <summary>
        /// Both the return value and nHatLizenz are ints, so a caller must not read one in place of
        /// the other. nHatLizenz is assigned on every normal return.
        /// </summary>
        int CYLATRO_HatLizenz(string SRV, string DBN, string DBU, string DBP, int kBenutzer, int kApplikation, out int nHatLizenz);
        int CYLATRO_Druckerverwaltung(string SRV, string DBN, string DBU, string DBP, int kBenutzer);
        int CYLATRO_AuftragSortierungAktualisieren(string SRV, string DBN, string DBU, string DBP, int kBenutzer, int kBestellung);
        int CYLATRO_StarteWorkflow(string SRV, string DBN, string DBU, string DBP, int kBenutzer, int nTyp, int nPK, int nAktion);
        int CYLATRO_GlobaleEinstellungen(string SRV, string DBN, string DBU, string DBP, int kBenutzer);
        int CYLATRO_WorkflowsBearbeiten(string SRV, string DBN, string DBU, string DBP, int kBenutzer);
        /// <summary>
        /// to, bcc, subject, bodyPlain, bodyHtml and attachments are six strings in a row, so a
        /// wrong order compiles silently. Named arguments keep them apart.
        /// </summary>
        int CYLATRO_SendMail(string SRV, string DBN, string DBU, string DBP, int kBenutzer, int kFirma, string to, string bcc, string subject, string bodyPlain, string bodyHtml, string attachments);
        int CYLATRO_IBANVerwaltung(string SRV, string DBN, string DBU, string DBP, int kBenutzer);
        int CYLATRO_CheckForHangingWorker(string SRV, string DBN, string DBU, string DBP, int kBenutzer);
        int CYLATRO_EinheitenVerwalten(string SRV, string DBN, string DBU, string DBP, int kBenutzer);
        int CYLATRO_HerstellerVerwalten(string SRV, string DBN, string DBU, string DBP, int kBenutzer);
        int CYLATRO_EbayLeecher(string SRV, string DBN, string DBU, string DBP, int kBenutzer);
        /// <summary>
        /// The answer comes back through the out int nSollteBeendetWerden, separately from the int
        /// return.
        /// </summary>
        int CYLATRO_AbgleichWatchdog(string SRV, string DBN, string DBU, string DBP, int kBenutzer, out int nSollteBeendetWerden);
        /// <summary>
        /// Only this member of the three Timer members takes the sekunden value. The interface
        /// enforces no order among Init, Start and Stop, so any required sequence has to be kept by
        /// the caller.
        /// </summary>
        int CYLATRO_TimerInit(string SRV, string DBN, string DBU, string DBP, int kBenutzer, int sekunden);
        int CYLATRO_TimerStart(string SRV, string DBN, string DBU, string DBP, int kBenutzer);
        int CYLATRO_TimerStop(string SRV, string DBN, string DBU, string DBP, int kBenutzer);
        /// <summary>
        /// Takes no connection strings and returns its string through the out cPassword, assigned
        /// on every normal return.
        /// </summary>
        int CYLATRO_ReadSAFromRegistry(out string cPassword);
        int CYLATRO_VorBenutzerWechsel();
        int ValbeRexRefresh();
        /// <summary>
        /// Identifies its target through four ints, while CYLATRO_ExecuteCustomWorkflow below takes
        /// a string objektPks and a single int, so the two cannot be swapped for one another.
        /// </summary>
        int CYLATRO_ExecuteWorkflow(string SRV, string DBN, string DBU, string DBP, int kBenutzer, int nObjektId, int nObjektPk, int nEventId, int nApplikation);
        int CYLATRO_ExecuteCustomWorkflow(string SRV, string DBN, string DBU, string DBP, int kBenutzer, string objektPks, int nId);
        int CYLATRO_VersanddatenHermesNeu(string SRV, string DBN, string DBU, string DBP, int kBenutzer);
        int CYLATRO_InitialisiereStatistik(string SRV, string DBN, string DBU, string DBP, int kBenutzer);
        int CYLATRO_EbayVorlageAngebotErstellenBearbeiten(string SRV, string DBN, string DBU, string DBP, int kBenutzer, int kArtikel, int kItem, int kCategory, int kEbayUser, int nTyp, int nAktion);
        int CYLATRO_Kundengruppenverwaltung(string SRV, string DBN, string DBU, string DBP, int kBenutzer);
        int CYLATRO_KundenDrucktextverwaltung(string SRV, string DBN, string DBU, string DBP, int kBenutzer);
        int CYLATRO_KundenDrucktextAuswahl(string SRV, string DBN, string DBU, string DBP, int kBenutzer, int kKunde);
        int CYLATRO_AmazonListing(string SRV, string DBN, string DBU, string DBP, int kBenutzer, int kArtikel);
        int CYLATRO_AmazonListingMultipleArtikels(string SRV, string DBN, string DBU, string DBP, int kBenutzer, string kArtikels);
        int CYLATRO_RefreshEbayPlattformVerwaltung(string SRV, string DBN, string DBU, string DBP, int kBenutzer);
        int CYLATRO_EbayGlobaleVorlagenVerwaltung(string SRV, string DBN, string DBU, string DBP, int kBenutzer);
        int CYLATRO_EbayErstelleAuftragAusCheckout(string SRV, string DBN, string DBU, string DBP, int kBenutzer, int kEbayCheckout);
        int CYLATRO_CopyEbayItem(string SRV, string DBN, string DBU, string DBP, int kBenutzer, int kItemOld, int kArtikelNew);
        int CYLATRO_ShowError(string SRV, string DBN, string DBU, string DBP, int kBenutzer, string cMessage);
        int CYLATRO_StartWorkflowWorker(string SRV, string DBN, string DBU, string DBP, int kBenutzer);
        int CYLATRO_StartFulfillmentNetworkWorker(string SRV, string DBN, string DBU, string DBP, int kBenutzer);
        /// <summary>
        /// The out cRetValue sits in the middle of the list, before the int
        /// nUpdateBilderBeschreibung. A positional call must write out at that position, not at the
        /// end.
        /// </summary>
        int CYLATRO_EbayAbgleich(string SRV, string DBN, string DBU, string DBP, int kBenutzer, int nGuiMode, out string cRetValue, int nUpdateBilderBeschreibung);
        int CYLATRO_EbayDesignVorlagenSync(string SRV, string DBN, string DBU, string DBP, int kBenutzer);
        int CYLATRO_EbayBilderSync(string SRV, string DBN, string DBU, string DBP, int kBenutzer);
        int CYLATRO_EbayRenderAngebot(string SRV, string DBN, string DBU, string DBP, int kBenutzer, int kEbay_item, out string cHtmlCode);
        int CYLATRO_EbayDesignVorlagenVerwaltung(string SRV, string DBN, string DBU, string DBP, int kBenutzer);
        int CYLATRO_VersanddatenexportvorlagenKonvertieren(string SRV, string DBN, string DBU, string DBP, int kBenutzer, int kAdressExportVorlage);
        int CYLATRO_MediendateienAktualisierenBeendet(string SRV, string DBN, string DBU, string DBP, int kBenutzer);
        int CYLATRO_ArtikelDetailsKopieren(string SRV, string DBN, string DBU, string DBP, int kBenutzer, int kQuellArtikel, string cZielArtikelListe);
        int CYLATRO_VariationsKombinationenErstellen(string SRV, string DBN, string DBU, string DBP, int kBenutzer, int kArtikel);
        int CYLATRO_MerkmalBearbeitung(string SRV, string DBN, string DBU, string DBP, int kBenutzer);
        int CYLATRO_MerkmalGruppenBearbeitung(string SRV, string DBN, string DBU, string DBP, int kBenutzer);
        int CYLATRO_SprachenVerwaltung(string SRV, string DBN, string DBU, string DBP, int kBenutzer);
        int CYLATRO_ArtikelWebshopVerwaltung(string SRV, string DBN, string DBU, string DBP, int kBenutzer, string cArtikel);
        /// <summary>
        /// Takes only cProfil and none of the usual connection strings or kBenutzer.
        /// </summary>
        int CYLATRO_DatenbankVerwaltung(string cProfil);
        /// <summary>
        /// The input cCSV and the output cImported are both strings, so the only thing separating
        /// them is the out modifier.
        /// </summary>
        int CYLATRO_ConnectorArtikelImport(string SRV, string DBN, string DBU, string DBP, int kBenutzer, string cCSV, out string cImported);
        int CYLATRO_AuftragsprioritaetAendern(string SRV, string DBN, string DBU, string DBP, int kBenutzer, int kBestellung);
        int CYLATRO_DatenbankPerformance(string SRV, string DBN, string DBU, string DBP, int kBenutzer);
        int CYLATRO_ArtikelbilderLoeschen(string SRV, string DBN, string DBU, string DBP, int kBenutzer, int kArtikel);
        int CYLATRO_ArtikelMerkmaleZuweisen(string SRV, string DBN, string DBU, string DBP, int kBenutzer, int kArtikel);
        int CYLATRO_ArtikelLoeschen(string SRV, string DBN, string DBU, string DBP, int kBenutzer, string products);
        int CYLATRO_VersanddatenexportVorlagenBearbeitungBeendet(string SRV, string DBN, string DBU, string DBP, int kBenutzer, int kAdressexportVorlage);
        int CYLATRO_KundenLieferadressenverwaltung(string SRV, string DBN, string DBU, string DBP, int kBenutzer, int kKunde);
        int CYLATRO_IstMultiShop2ModulAktiv(string SRV, string DBN, string DBU, string DBP, int kBenutzer, out int nErfolg);
        /// <summary>
        /// The order differs from the usual pattern: dbName comes second, there is no DBN, and SRV,
        /// DBU, DBP follow showGui. Two outs come before passwordEncrypted, which is an int. Most
        /// arguments are strings, so a call copied positionally from another member compiles but
        /// sends values to the wrong parameters.
        /// </summary>
        int CYLATRO_Login(string dbProfil, string dbName, string wawiUsername, string wawiPassword, bool showGui, string SRV, string DBU, string DBP, out string status, out string connection, int passwordEncrypted);
        int CYLATRO_XMLImportvorlagenVerwaltung(string SRV, string DBN, string DBU, string DBP, int kBenutzer);
        int CYLATRO_XMLImport(string SRV, string DBN, string DBU, string DBP, int kBenutzer);
        int CYLATRO_MassenVariationsKombinationenErstellenByKategorie(string SRV, string DBN, string DBU, string DBP, int kBenutzer, int kKategorie);
        int CYLATRO_MassenVariationsKombinationenErstellenByArtikelList(string SRV, string DBN, string DBU, string DBP, int kBenutzer, string artikelKeys);
        /// <summary>
        /// Parameterless, like CYLATRO_VorBenutzerWechsel and ValbeRexRefresh.
        /// </summary>
        int CYLATRO_ApplicationIdle();
        int CYLATRO_ArtikelInaktivSetzenUndAusShopEntfernen(string SRV, string DBN, string DBU, string DBP, int kBenutzer, string semicolonSeperatedkArtikelList);
        int CYLATRO_Komplettabgleich(string SRV, string DBN, string DBU, string DBP, int kBenutzer);
        /// <summary>
        /// Returns two strings, cShopTyp and cError, both of which must be assigned by the
        /// implementer on every normal return. They are separate from the int return.
        /// </summary>
        int CYLATRO_ConnectorInit(string SRV, string DBN, string DBU, string DBP, int kBenutzer, string cShopUrl, string token, out string cShopTyp, out string cError);
        int CYLATRO_PruefeRecht(string SRV, string DBN, string DBU, string DBP, int kBenutzer, int nRecht, out int bRechtGesetzt);
        int CYLATRO_WebShopSortimentverwaltung(string SRV, string DBN, string DBU, string DBP, int kBenutzer);
        int CYLATRO_ConnectorKundenPush(string SRV, string DBN, string DBU, string DBP, int kBenutzer, int kShop, int kKunde);
        int CYLATRO_DBProtocolCleanUp(string SRV, string DBN, string DBU, string DBP, int kBenutzer);
        int CYLATRO_ConnectorKundenAktivieren(string SRV, string DBN, string DBU, string DBP, int kBenutzer, string xml, int kShop);
        /// <summary>
        /// The out int result comes before nFormHandle. CYLATRO_ConnectorAbgleich below follows the
        /// same layout, with openForm and an out sProtokoll before its own nFormHandle.
        /// </summary>
        int CYLATRO_ConnectorKonfiguration(string SRV, string DBN, string DBU, string DBP, int kBenutzer, int kShop, out int result, int nFormHandle);
        int CYLATRO_ConnectorAbgleich(string SRV, string DBN, string DBU, string DBP, int kBenutzer, int kShop, int openForm, out string sProtokoll, int nFormHandle);
        int CYLATRO_Steuerverwaltung(string SRV, string DBN, string DBU, string DBP, int kBenutzer);
        int CYLATRO_Steuerklassenverwaltung(string SRV, string DBN, string DBU, string DBP, int kBenutzer);
        int CYLATRO_Steuerschluesselverwaltung(string SRV, string DBN, string DBU, string DBP, int kBenutzer);
        /// <summary>
        /// Gives back three values at once: a double rate, an int mark and the string cUstId. The
        /// inputs include three adjacent strings, cVersandlandIso, cLandIso and cBundeslandKuerzel,
        /// which only their names tell apart.
        /// </summary>
        int CYLATRO_GetSteuersatz(string SRV, string DBN, string DBU, string DBP, int kBenutzer, int kFirma, string cVersandlandIso, int kKunde, string cLandIso, string cBundeslandKuerzel, int kSteuerklasse, out double dSteuersatz, out int steuerkennzeichen, out string cUstId);
        int CYLATRO_ErstelleEbayVorlageAusGlobalUndKategorie(string SRV, string DBN, string DBU, string DBP, int kBenutzer, int kKategorie);
        int CYLATRO_ErstelleEbayVorlageAusGlobalUndArtikelList(string SRV, string DBN, string DBU, string DBP, int kBenutzer, string kArtikelList);
        int CYLATRO_SetGlobalDataForShop(string SRV, string DBN, string DBU, string DBP, int kBenutzer, int kShop);
        int CYLATRO_ErstelleGlobaleVorlageAusStandardVorlage(string SRV, string DBN, string DBU, string DBP, int kBenutzer, int kEbayItem);
        int CYLATRO_GetICSRootURL(string SRV, string DBN, string DBU, string DBP, int kBenutzer, out string rootUrl);
        int CYLATRO_ICSStoreImage(string SRV, string DBN, string DBU, string DBP, int kBenutzer, string cHash, out int bSuccess);
        int CYLATRO_ICSDeleteImage(string SRV, string DBN, string DBU, string DBP, int kBenutzer, string cHash, out int bSuccess);
        /// <summary>
        /// bExists and bSuccess are separate out ints, so the caller receives both and reads each
        /// on its own. The two neighbouring ICS members return only bSuccess.
        /// </summary>
        int CYLATRO_ICSImageExists(string SRV, string DBN, string DBU, string DBP, int kBenutzer, string cHash, out int bExists, out int bSuccess);
        /// <summary>
        /// The trailing ref int kBestellpos has the same name as the by-value kBestellpos of
        /// CYLATRO_BestellPosAendern and CYLATRO_BestellPosLoeschen, so the value left here can
        /// feed those calls. Being ref, it must be assigned before the call.
        /// </summary>
        int CYLATRO_BestellposAnlegen(string SRV, string DBN, string DBU, string DBP, int kBenutzer, int kArtikel, int kBestellung, double fVKPreis, double fMwSt, double nAnzahl, double fRabatt, string cstring, double fVKNetto, string cArtNr, byte nType, string cHinweis, int nHatUpload, string cUnique, int kKonfigitem, byte nDropshipping, double fEkNetto, string cOrderItemId, string cItemId, string cTransactionID, int kAmazonBestellungPos, int nSort, int kBestellStueckliste, ref int kBestellpos);
        int CYLATRO_BestellPosLoeschen(string SRV, string DBN, string DBU, string DBP, int kBenutzer, int kBestellpos, int kBestellStueckliste);
        int CYLATRO_ShopAuftragLoeschen(string SRV, string DBN, string DBU, string DBP, int kBenutzer, int kInetbestellung, int kShop);
        /// <summary>
        /// Repeats the field list of CYLATRO_BestellposAnlegen but moves kBestellpos to the front
        /// as an input and adds cstringStandard at the end. Positional arguments therefore cannot
        /// be copied over from one call to the other.
        /// </summary>
        int CYLATRO_BestellPosAendern(string SRV, string DBN, string DBU, string DBP, int kBenutzer, int kBestellpos, int kArtikel, int kBestellung, double fVKPreis, double fMwSt, double nAnzahl, double fRabatt, string cstring, double fVKNetto, string cArtNr, byte nType, string cHinweis, int nHatUpload, string cUnique, int kKonfigitem, byte nDropshipping, double fEkNetto, string cOrderItemId, string cItemId, string cTransactionID, int kAmazonBestellungPos, int nSort, int kBestellStueckliste, string cstringStandard);
        /// <summary>
        /// The parameter Stauts_eBayPaymentStatus is spelled exactly this way, here and in
        /// CYLATRO_EbayTransactionAendern, and named-argument calls must use that spelling. The ref
        /// kTransaction at the end matches the leading kTransaction input of the Aendern member.
        /// </summary>
        int CYLATRO_EbayTransactionAnlegen(string SRV, string DBN, string DBU, string DBP, int kBenutzer, int kBuyer, double AdjustmentAmount, double AmountPaid, byte BestOfferSale, string BuyerPaidStatus, double ConvertedAdjustmentAmount, double ConvertedAmountPaid, double ConvertedTransactionPrice, string CreateDate, string FL_CommentText, string FL_CommentType, string FL_TargetUser, string FR_CommentText, string FR_CommentType, string FR_TargetUser, double FinalValueFee, string PaidTime, int QuantityPurchased, string ShippedTime, byte SSS_ExpeditedService, double SSS_ShippingInsuranceCost, string SSS_ShippingService, double SSS_ShippingServiceAdditionalCost, double SSS_ShippingServiceCost, byte Status_BuyerSelectedShipping, string Status_CheckoutStatus, string Status_CompleteStatus, string Stauts_eBayPaymentStatus, string Status_LastTimeModified, string Status_PaymentMethodUsed, string TransactionID, double TransactionPrice, byte Status, string ItemID, string dZahlungsdatum, int kBestellung, byte kAlien, double VAT, byte nCheckout, string cDispute, string cDisputeInfo, int kEigenschaftKombi, string VariationTitle, string SKU, int SiteID, byte nKonflikt, string Currency, ref int kTransaction);
        int CYLATRO_EbayTransactionAendern(string SRV, string DBN, string DBU, string DBP, int kBenutzer, int kTransaction, int kBuyer, double AdjustmentAmount, double AmountPaid, byte BestOfferSale, string BuyerPaidStatus, double ConvertedAdjustmentAmount, double ConvertedAmountPaid, double ConvertedTransactionPrice, string CreateDate, string FL_CommentText, string FL_CommentType, string FL_TargetUser, string FR_CommentText, string FR_CommentType, string FR_TargetUser, double FinalValueFee, string PaidTime, int QuantityPurchased, string ShippedTime, byte SSS_ExpeditedService, double SSS_ShippingInsuranceCost, string SSS_ShippingService, double SSS_ShippingServiceAdditionalCost, double SSS_ShippingServiceCost, byte Status_BuyerSelectedShipping, string Status_CheckoutStatus, string Status_CompleteStatus, string Stauts_eBayPaymentStatus, string Status_LastTimeModified, string Status_PaymentMethodUsed, string TransactionID, double TransactionPrice, byte Status, string ItemID, string dZahlungsdatum, int kBestellung, byte kAlien, double VAT, byte nCheckout, string cDispute, string cDisputeInfo, int kEigenschaftKombi, string VariationTitle, string SKU, int SiteID, byte nKonflikt, string Currency);
        int CYLATRO_GutschriftposAendern(string SRV, string DBN, string DBU, string DBP, int kBenutzer, int kGutschriftpos, int kArtikel, int kGutschrift, double fVKPreis, double fMwSt, double nAnzahl, double fRabatt, string cstring, double fVkNetto, string cArtNr, int nLager, int kBestellpos, int kGutschriftStueckliste);
        /// <summary>
        /// Mirrors CYLATRO_GutschriftposAendern above, but the key moves to the trailing ref
        /// kGutschriftpos. CYLATRO_GutschriftposLoeschen takes that same name as a by-value input.
        /// </summary>
        int CYLATRO_GutschriftposAnlegen(string SRV, string DBN, string DBU, string DBP, int kBenutzer, int kArtikel, int kGutschrift, double fVKPreis, double fMwSt, double nAnzahl, double fRabatt, string cstring, double fVKNetto, string cArtNr, int nLager, int kBestellpos, int kGutschriftStueckliste, ref int kGutschriftpos);
        int CYLATRO_GutschriftposLoeschen(string SRV, string DBN, string DBU, string DBP, int kBenutzer, int kGutschriftpos, int kGutschriftStueckliste);
        /// <summary>
        /// Takes only the parent key kBestellung, not a kBestellpos.
        /// CYLATRO_GutschriftposVonGutschriftLoeschen does the same with kGutschrift.
        /// </summary>
        int CYLATRO_BestellposVonBestellungLoeschen(string SRV, string DBN, string DBU, string DBP, int kBenutzer, int kBestellung);
        int CYLATRO_GutschriftposVonGutschriftLoeschen(string SRV, string DBN, string DBU, string DBP, int kBenutzer, int kGutschrift);
        /// <summary>
        /// nStorno and, in the next member, nKomplettausgeliefert are int parameters, not bool, so
        /// the interface places no limit on their values.
        /// </summary>
        int CYLATRO_BestellungStorno(string SRV, string DBN, string DBU, string DBP, int kBenutzer, int kBestellung, int nStorno);
        int CYLATRO_BestellungKomplettausgeliefert(string SRV, string DBN, string DBU, string DBP, int kBenutzer, int kBestellung, int nKomplettausgeliefert);
        /// <summary>
        /// Of the two members, only this one takes kSplitBestellung, nGesperrt and nPrio. It places
        /// kBestellBenutzer before cVersandlandIso and ends with ref kBestellung, which
        /// CYLATRO_BestellungAendern takes as a plain input.
        /// </summary>
        int CYLATRO_BestellungAnlegen(string SRV, string DBN, string DBU, string DBP, int kBenutzer, int kRechnung, string dErstellt, int kAdresse, int kText, int kKunde, string cBestellNr, char cType, string cAnmerkung, int nZahlungsziel, int kVersandArt, double fVersandBruttoPreis, double fRabatt, int kInetBestellung, string cVersandInfo, string cIdentCode, char cBeschreibung, char cInet, string dLieferdatum, int kBestellHinweis, string cErloeskonto, string cWaehrung, double fFaktor, int kShop, int kFirma, int kLogistik, int nPlatform, int kSprache, double fGutschein, string cInetBestellnr, int kZahlungsArt, int kLieferAdresse, int kRechnungsAdresse, int nIGL, int nUStFrei, string cStatus, string cUserName, string cVerwendungszweck, double fSkonto, int kColor, int nStorno, string cModulID, int nZahlungsTyp, int nHatUpload, double fZusatzGewicht, int nKomplettAusgeliefert, int kSplitBestellung, int nGesperrt, string cPUIZahlungsdaten, int nPrio, int kBestellBenutzer, string cVersandlandIso, string cUstId, ref int kBestellung);
        /// <summary>
        /// Leaves out kSplitBestellung, nGesperrt and nPrio and moves kBestellBenutzer to the end.
        /// The argument list of CYLATRO_BestellungAnlegen therefore cannot be reused position for
        /// position.
        /// </summary>
        int CYLATRO_BestellungAendern(string SRV, string DBN, string DBU, string DBP, int kBenutzer, int kBestellung, int kRechnung, string dErstellt, int kAdresse, int kText, int kKunde, string cBestellNr, char cType, string cAnmerkung, int nZahlungsziel, int kVersandArt, double fVersandBruttoPreis, double fRabatt, int kInetBestellung, string cVersandInfo, string cIdentCode, char cBeschreibung, char cInet, string dLieferdatum, int kBestellHinweis, string cErloeskonto, string cWaehrung, double fFaktor, int kShop, int kFirma, int kLogistik, int nPlatform, int kSprache, double fGutschein, string cInetBestellnr, int kZahlungsArt, int kLieferAdresse, int kRechnungsAdresse, int nIGL, int nUStFrei, string cStatus, string cUserName, string cVerwendungszweck, double fSkonto, int kColor, int nStorno, string cModulID, int nZahlungsTyp, int nHatUpload, double fZusatzGewicht, int nKomplettAusgeliefert, string cPUIZahlungsdaten, string cVersandlandIso, string cUstId, int kBestellBenutzer);
        int CYLATRO_Wareneingangsarchiv(string SRV, string DBN, string DBU, string DBP, int kBenutzer);
        int CYLATRO_BestellungLoeschen(string SRV, string DBN, string DBU, string DBP, int kBenutzer, int kBestellung);
        /// <summary>
        /// Returns two doubles through out parameters, versandgewicht first and then
        /// artikelgewicht, both assigned on every normal return.
        /// </summary>
        int CYLATRO_GetGewichte(string SRV, string DBN, string DBU, string DBP, int kBenutzer, int kBestellung, out double versandgewicht, out double artikelgewicht);
        int CYLATRO_Shipping_Benutzerkontenverwaltung(string SRV, string DBN, string DBU, string DBP, int kBenutzer);
        int CYLATRO_Mahnhistorie(string SRV, string DBN, string DBU, string DBP, int kBenutzer, int kRechnung);
        int CYLATRO_Versandliste(string SRV, string DBN, string DBU, string DBP, int kBenutzer);
        int CYLATRO_MerkmaleMengenBerarbeitung(string SRV, string DBN, string DBU, string DBP, int kBenutzer, string products);
        int CYLATRO_XSellinggruppenverwaltung(string SRV, string DBN, string DBU, string DBP, int kBenutzer);
        int CYLATRO_EbayMarktplatzSprachverwaltung(string SRV, string DBN, string DBU, string DBP, int kBenutzer);
        /// <summary>
        /// Takes the ref IntPtr hWnd pattern. CYLATRO_VerkaufverwaltungFocus below shares its stem,
        /// but without the trailing s in Verkaufs, and takes no hWnd.
        /// </summary>
        int CYLATRO_Verkaufsverwaltung(string SRV, string DBN, string DBU, string DBP, int kBenutzer, ref IntPtr hWnd);
        int CYLATRO_Statistikverwaltung(string SRV, string DBN, string DBU, string DBP, int kBenutzer, ref IntPtr hWnd);
        int CYLATRO_Lagerverwaltung(string SRV, string DBN, string DBU, string DBP, int kBenutzer, ref IntPtr hWnd);
        int CYLATRO_VerkaufverwaltungFocus(string SRV, string DBN, string DBU, string DBP, int kBenutzer);
        int CYLATRO_ZahlungsabgleichZahlungsanbieter(string SRV, string DBN, string DBU, string DBP, int kBenutzer);
        int CYLATRO_Zahlungsabgleich(string SRV, string DBN, string DBU, string DBP, int kBenutzer, ref IntPtr hWnd);
        int CYLATRO_ZahlungsabgleichFocus(string SRV, string DBN, string DBU, string DBP, int kBenutzer);
        /// <summary>
        /// Like the other Focus members, this drops the hWnd parameter from its stem counterpart
        /// and keeps only the connection strings and kBenutzer.
        /// </summary>
        int CYLATRO_LagerverwaltungFocus(string SRV, string DBN, string DBU, string DBP, int kBenutzer);
        int CYLATRO_RetourenverwaltungFocus(string SRV, string DBN, string DBU, string DBP, int kBenutzer);
        int CYLATRO_RetourenGruendeEinstellungen(string SRV, string DBN, string DBU, string DBP, int kBenutzer);
        int CYLATRO_RetourenStatusEinstellungen(string SRV, string DBN, string DBU, string DBP, int kBenutzer);
        int CYLATRO_ArtikelZustandEinstellungen(string SRV, string DBN, string DBU, string DBP, int kBenutzer);
        int CYLATRO_Warengruppenverwaltung(string SRV, string DBN, string DBU, string DBP, int kBenutzer);
        int CYLATRO_RueckhaltegruendeBearbeiten(string SRV, string DBN, string DBU, string DBP, int kBenutzer);
        int CYLATRO_ZahlungSetzen(string SRV, string DBN, string DBU, string DBP, int kBenutzer, int kBestellung);
        int CYLATRO_MarktplatzVerwaltung(string SRV, string DBN, string DBU, string DBP, int kBenutzer, ref IntPtr hWnd);
        /// <summary>
        /// Like the other Focus members, this drops the hWnd parameter of
        /// CYLATRO_MarktplatzVerwaltung and keeps only the connection strings and kBenutzer.
        /// </summary>
        int CYLATRO_MarktplatzVerwaltungFocus(string SRV, string DBN, string DBU, string DBP, int kBenutzer);
        int CYLATRO_ActivatePicturesForEbayUser(string SRV, string DBN, string DBU, string DBP, int kBenutzer, int kEbayUser);
        int CYLATRO_StartTrackingWorker(string SRV, string DBN, string DBU, string DBP, int kBenutzer);
        int CYLATRO_Verfuegbarkeitsanfragen(string SRV, string DBN, string DBU, string DBP, int kBenutzer);
        /// <summary>
        /// ebayAmazonShop and startStop are plain ints, and the interface fixes no valid values for
        /// either. The answer comes back through the out int canStart, separately from the int
        /// return.
        /// </summary>
        int CYLATRO_StartStopEbayAmazonShopSync(string SRV, string DBN, string DBU, string DBP, int kBenutzer, int ebayAmazonShop, int startStop, string info, out int canStart);
    }
}
