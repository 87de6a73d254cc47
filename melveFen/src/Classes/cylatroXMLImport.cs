/*
 * Reads one XML document, given as a file path or as raw XML text, and turns each child of its
 * root element into database records. createGutschriften builds credit notes with positions,
 * variations, stock receipts and billing addresses. createAuftraege builds orders with positions,
 * variations, stock exits, addresses, bank data and payments. The created objects are kept in
 * lazily created lists (Gutschriften, Bestellungen, Lieferscheine), which the later steps read. So
 * load must run before either create method, createAuftraege before createLieferscheine,
 * createRechnungen and their print methods, and createLieferscheine before druckeLieferscheine.
 * Values from child elements pass through loadMember, which converts them by the member's SQL type
 * after unsetMembers has reset numeric and VarChar members.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Runtime.CompilerServices;
using System.Xml;
using melveFen.Classes.Ausgabe;
using melveFen.Classes.Ausgabe.Elemente;
using melveFen.Classes.solsaTecEx;
using prireTec;
using prireTec.Attributes;
using prireTec.classes;
using prireTec.classes.solsaTec;
using prireTec.classes.Models.Ausgabe;
using prireTec.classes.Models.Ausgabe.Einstellungen;

namespace melveFen.Classes
{
    /// <summary>
    /// Holds one loaded XML document and the records created from it. Each public step reads state
    /// that an earlier step stored in the fields below, so one instance is used in the order load,
    /// create, then create follow-up documents or print.
    /// </summary>
    public class cylatroXMLImport
    {
        /// <summary>
        ///     Textkonstante zur Warnung an Nutzer, wenn vermutete externe Software im Einsatz ist
        /// </summary>
        private const string cTEXT_WARNING_EXTERNAL_USAGE =
            "Achtung, es wurde erkannt, dass eine externe Software zum Einsatz kommt, die die neuen Druckprozesse der CYLATRO-Wawi nicht unterstützt. Bitte kontaktieren Sie den Hersteller bzgl. eines Updates.";

        /// <summary>
        ///     Liste geladener Gutschriften
        /// </summary>
        private cylatroGutschriftList _importGutschriften;

        /// <summary>
        /// Session number shared by every stock receipt created in one createGutschriften call. It
        /// is set once at the start of that call to the highest kSessionID in tGutschriftPos plus
        /// one. For example, a stored maximum of 41 gives 42 for all receipts of this import.
        /// </summary>
        private long _nPostSessionID;

        /// <summary>
        /// Holds the argument of load as given, whether it was a file path or the XML text itself.
        /// </summary>
        private string _sFilename;
        /// <summary>
        /// Document read by load; both create methods walk the children of its root, so calling
        /// them before load fails on the null reference.
        /// </summary>
        private XmlDocument _xmlDoc;

        /// <summary>
        /// Stays null until the Bestellungen getter first runs. createLieferscheine,
        /// createRechnungen and the order and invoice print methods return false in that case, for
        /// example when createAuftraege found no child elements.
        /// </summary>
        private cylatroBestellungList _importBestellungen;

        /// <summary>
        ///     Liste geladener Lieferscheine
        /// </summary>
        private cylatroLieferscheinList _importLieferscheine;

        /// <summary>
        ///     Importiert Gutschriften aus einem XML
        /// </summary>
        /// <returns>erfoglreich ? </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool createGutschriften()
        {
            // The text returned for the query is parsed into the shared session field. If it does
            // not parse as a number, TryParse sets the field to 0, and that value is then used for
            // every receipt.
            long.TryParse(DB.getScalar("SELECT MAX(kSessionID) + 1 FROM tGutschriftPos"), out _nPostSessionID);

            // Normal completion returns true; a failing note leaves the method by exception
            // instead, after the notes before it have already been written.
            var bret = true;

            var root = _xmlDoc.DocumentElement;
            // Each child of the root is one credit note. Its attributes carry header fields, and
            // its child elements carry further fields, the positions and the billing address.
            foreach (XmlNode xgutschrift in root.ChildNodes)
            {
                // The object is reset by unsetMembers before attributes are applied, so numeric
                // members start at 0 and VarChar members at an empty string. The later checks
                // kGutschrift > 0 and cGutschriftNr.Length == 0 rely on these starting values.
                var igutschrift = new cylatroGutschrift();
                // Gutschrift erzeugen
                unsetMembers(igutschrift);
                // Set before the attributes are copied, so an attribute named kBenutzer in the XML
                // overrides the logged-in user.
                igutschrift.kBenutzer = DB.kAngemeldeterBenutzer;
                // Attribute values are stored as raw strings through addOrSetMember, without the
                // type conversion that loadMember applies to child elements.
                foreach (XmlAttribute atrri in xgutschrift.Attributes)
                {
                    igutschrift.addOrSetMember(atrri.Name, atrri.Value);
                }
                // The header row is written before the children are read because positions need
                // kGutschrift as their foreign key. A positive kGutschrift after this call is the
                // condition for processing the children.
                igutschrift.insertInDB();

                // The customer is looked up by the kKunde taken from the attributes. Its key and
                // customer number prefill a billing address given in the XML.
                var IKunde = new cylatroKunde();
                IKunde.fillFromDB(igutschrift.kKunde);

                if (igutschrift.kGutschrift > 0)
                {
                    foreach (XmlNode subEntry in xgutschrift.ChildNodes)
                    {
                        // A child with exactly one child node, such as an element holding only
                        // text, is a plain value. Elements with several or no child nodes go to
                        // the structured branch, where unmatched names, including empty elements,
                        // are ignored.
                        if (subEntry.ChildNodes.Count == 1 && subEntry.FirstChild != null)
                        {
                            switch (subEntry.Name)
                            {
                                // The fFaktor element holds a currency name or ISO code rather
                                // than a number. The currency is looked up by name first and then
                                // by ISO code, and its stored factor and name replace the
                                // element's content.
                                case "fFaktor":
                                    var sWaehrung = subEntry.FirstChild.Value;

                                    var objWaehrung = new cylatroWaehrung();
                                    objWaehrung.fillByName(sWaehrung);
                                    if (objWaehrung.kWaehrung == 0)
                                        objWaehrung.fillByISO(sWaehrung);
                                    // An unknown currency aborts the whole import; notes processed
                                    // before this one remain in the database and in Gutschriften.
                                    if (objWaehrung.kWaehrung == 0)
                                        throw new Exception("Wechselkurs konnte nicht ermittelt werden! (FALSCHE WÄHRUNG)");
                                    igutschrift.fFaktor = objWaehrung.fFaktor;
                                    igutschrift.cWaehrung = objWaehrung.cName;
                                    break;

                                // Any other plain value is converted by the target member's SQL
                                // type in loadMember.
                                default:
                                    // FirstChild.Value
                                    loadMember(igutschrift, subEntry);
                                    break;
                            }
                        }
                        else
                        {
                            switch (subEntry.Name)
                            {
                                // Each Gutschriftpositionen element becomes one position, so
                                // several such elements produce several positions of the same
                                // note.
                                case "Gutschriftpositionen":
                                    // Position Daten
                                    var ipos = new cylatroGutschriftpos();
                                    // Member setzen
                                    unsetMembers(ipos);
                                    // Position vom Gutschrift
                                    ipos.tGutschrift_kGutschrift = igutschrift.kGutschrift;

                                    foreach (XmlNode subPos in subEntry.ChildNodes)
                                    {
                                        // Plain values of the position are loaded directly; nested
                                        // elements are matched by name in the switch below.
                                        if (subPos.ChildNodes.Count == 1 && subPos.FirstChild != null)
                                        {
                                            // Pos unterpunkte
                                            loadMember(ipos, subPos);
                                        }
                                        else
                                        {
                                            switch (subPos.Name)
                                            {
                                                // Each child of a VariationenIntern element is
                                                // loaded into one property record. The record is
                                                // only kept in memory here and is written after the
                                                // position has its key.
                                                case "VariationenIntern":
                                                    // Variationen
                                                    var iVar = new cylatroGutschrifteigenschaft();
                                                    // Member setzen
                                                    unsetMembers(iVar);
                                                    // Attribute
                                                    foreach (XmlNode subVar in subPos.ChildNodes)
                                                    {
                                                        loadMember(iVar, subVar);
                                                    }
                                                    ipos.VariationenIntern.Add(iVar);
                                                    break;

                                                // Builds a stock receipt from a WarenlagerEingaenge
                                                // element. It is booked in the second pass below,
                                                // once the position key is known.
                                                case "WarenlagerEingaenge":
                                                    var iItem = new cylatroWarenlagereingang();
                                                    // Member setzen
                                                    unsetMembers(iItem);
                                                    iItem.unset("EK_Brutto");
                                                    iItem.kBenutzer = DB.kAngemeldeterBenutzer;
                                                    // All receipts of one import share this session
                                                    // number, taken once at the start of the method.
                                                    iItem.kSessionID = _nPostSessionID;
                                                    foreach (XmlNode subinfo in subPos.ChildNodes)
                                                    {
                                                        loadMember(iItem, subinfo);
                                                    }
                                                    // A missing purchase price (0 after unsetMembers)
                                                    // falls back to the article's fEKNetto, but only
                                                    // when an article key is set. A receipt with price 0
                                                    // and no article keeps 0.
                                                    if (iItem.fEKEinzel == 0d && iItem.kArtikel > 0)
                                                    {
                                                        iItem.fEKEinzel = iItem.Artikel.fEKNetto;
                                                    }
                                                    // DateTime members are not reset by unsetMembers, so
                                                    // DateTime.MinValue means no valid date was given.
                                                    // Both creation and delivery date then fall back to
                                                    // the current time.
                                                    if (iItem.dErstellt == DateTime.MinValue)
                                                        iItem.dErstellt = DateTime.Now;
                                                    if (iItem.dGeliefertAM == DateTime.MinValue)
                                                        iItem.dGeliefertAM = DateTime.Now;
                                                    ipos.WarenlagerEingaenge.Add(iItem);
                                                    break;

                                                default:
                                                    break;
                                            }
                                        }
                                    }
                                    // Gutschrift Position erstellen
                                    ipos.insertInDB();
                                    // Position im Gutschrfit
                                    igutschrift.Positionen.Add(ipos);
                                    break;

                                // Builds a new billing address, prefilled with the customer's key
                                // and number. Child elements with content override these values;
                                // the inserted address's key is stored on the note.
                                case "oRechnungsadresse":
                                    var iDeliveryAddress = new cylatroRechnungsadresse();
                                    iDeliveryAddress.kKunde = IKunde.kKunde;
                                    iDeliveryAddress.cKundenNr = IKunde.cKundenNr;
                                    iDeliveryAddress.kKunde = IKunde.kKunde;

                                    // Lieferadresse
                                    foreach (XmlNode subva in subEntry.ChildNodes)
                                    {
                                        // Empty child elements have no first child and are
                                        // skipped, so they leave any prefilled value in place.
                                        if (subva.FirstChild != null)
                                        {
                                            iDeliveryAddress.addOrSetMember(subva.Name, subva.FirstChild.Value);
                                        }
                                    }
                                    iDeliveryAddress.insertInDB();
                                    igutschrift.kRechnungsAdresse = (int) iDeliveryAddress.kRechnungsAdresse;
                                    break;
                            }
                        }
                    }
                    // A number is generated only when none came from the XML. kFirma is inserted
                    // into the query text by string.Format; for example, kFirma 2 gives the
                    // arguments (kBenutzer, 3, 2).
                    if (igutschrift.cGutschriftNr.Length == 0)
                        igutschrift.cGutschriftNr = DB.getScalar(String.Format(
                            "SELECT IxtenexCoreFunction_create_CreditNoteNumber(kBenutzer, 3, {0}) FROM tGutschrift  WHERE cGutschriftNr=''", igutschrift.kFirma));
                }
                else
                {
                    bret = false;
                    // A header insert that did not yield a positive key aborts the import with
                    // this exception; earlier notes stay written.
                    throw new FormatException("Import fehlgeschlagen!\nkein Gutschriftname!!!");
                }

                // Sonst Paket kaputt
                igutschrift.nErweitert = 1;

                // Without an oRechnungsadresse element, a billing address is built from the note's
                // customer and inserted. This happens only when that customer object exists.
                if (igutschrift.kRechnungsAdresse == 0 && igutschrift.Kunde != null)
                {
                    var address = new cylatroRechnungsadresse(igutschrift.Kunde);
                    address.insertInDB();
                    igutschrift.kRechnungsAdresse = (int) address.kRechnungsAdresse;
                }

                // The header is updated once, after all plain values, the currency, the number and
                // the address key have been set on it.
                igutschrift.updateInDB();

                long IDummyTest;
                // Second pass over the positions already inserted: it writes variations and stock
                // receipts, which need kGutschriftPos, and corrects gross prices.
                foreach (var pos in igutschrift.Positionen)
                {
                    foreach (var iVarPos in pos.VariationenIntern)
                    {
                        // The variation receives the position key here because the key did not
                        // exist when the variation was read.
                        iVarPos.kGutschriftPos = pos.kGutschriftPos;
                        iVarPos.insertInDB();
                    }
                    foreach (var iItem in pos.WarenlagerEingaenge)
                    {
                        iItem.kGutschriftPos = pos.kGutschriftPos;
                        // kLagerArtikel is read through getSafe and parsed. A missing or non-numeric
                        // value leaves 0, and that value is passed on as the stock-article key.
                        long.TryParse(iItem.getSafe("kLagerArtikel"), out IDummyTest);
                        var ilager = new bririLia(IDummyTest);

                        // When the parsed key names an existing stock article, its order and
                        // delivery-note position links are reset to 0 before the receipt is
                        // booked.
                        if (ilager.kLagerArtikel > 0)
                        {
                            ilager.kBestellPos = 0;
                            ilager.kLieferscheinPos = 0;
                            ilager.updateInDB();
                        }
                        if (iItem.memberExists("cMHD") && iItem.getSafe("cMHD").Length > 0)
                        {
                            var bMhd = iItem.getSafe("cMHD");
                        }

                        // Books the receipt against the credit-note position. The MHD and delivery
                        // dates are passed as text through ToString in the current culture, and an
                        // empty comment is replaced by "siehe ".
                        WarenLagerBestandsBuchung.erzeugeWareneingang(iItem.kArtikel, iItem.fAnzahl, iItem.kWarenLagerPlatz, iItem.dMHD.ToString(),
                            iItem.cChargenNr, iItem.cKommentar.Length > 0 ? iItem.cKommentar : "siehe ",
                            iItem.kSessionID, iItem.kLieferantenBestellungPos, iItem.kGutschriftPos, iItem.kBenutzer,
                            iItem.fEKEinzel, iItem.cLieferscheinNr, iItem.dGeliefertAM.ToString());
                    }

                    // The gross price is recomputed only when the net price exceeds the stored
                    // gross price. It uses fVKNetto * (1 + fMwSt / 100); for example, 10 net at 19
                    // gives 11.9. A rate of 0 or less makes gross equal to net.
                    if (pos.fVKNetto > pos.fVKPreis)
                    {
                        pos.fVKPreis = pos.fVKNetto * (1 + (pos.fMwSt > 0 ? (pos.fMwSt / 100) : 0));
                        pos.updateInDB();
                    }
                }

                // Creates the list on first use through the getter, so Gutschriften is never null
                // afterwards.
                Gutschriften.Add(igutschrift);
            }

            return bret;
        }

        /// <summary>
        ///     Druckt die geladenen Gutschriften
        /// </summary>
        /// <returns>alle erledigt ?</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool druckeGutschriften()
        {
            // False only when no credit note was ever collected; skipped notes do not change the
            // result.
            var vr = true;
            if (_importGutschriften != null)
            {
                foreach (var gutschrift in _importGutschriften)
                {
                    // A cDruckmodus member on any note aborts printing with an exception,
                    // including for the notes after it in the list.
                    if (gutschrift.memberExists("cDruckmodus"))
                    {
                        throw new Exception("wieder eingebaut tHotFolder.cDruckmodus wird nicht mehr benutzt, stattdessen in der CYLATRO-Wawi im XML-Template (Eigenschaften) die Ausgabemodi angeben");
                    }
                    // Bestellung Drucken oder Exportieren
                    if (gutschrift.getSafe("cAbgeholt") == "Y" &&
                        gutschrift.memberExists("kStandardAbgabeModus") &&
                        gutschrift.getInt("kStandardAbgabeModus") > 0)
                    {
                        // Only notes marked with cAbgeholt "Y" and a positive kStandardAbgabeModus
                        // reach this point; the output element is built from the note key narrowed
                        // to int.
                        var output = new GutschriftAusgabeElement((int) gutschrift.kGutschrift);
                        Ausgabe(output, gutschrift.getInt("kStandardAbgabeModus"));
                    }
                }
            }
            else
            {
                vr = false;
            }
            return vr;
        }

        /// <summary>
        ///     Liefert die geladenen Gutschriften in Form einer Liste von Gutschriften zurück
        /// </summary>
        public cylatroGutschriftList Gutschriften
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Lazy creation means callers always get a list. createGutschriften adds to the
                // same instance that druckeGutschriften later reads.
                if (_importGutschriften == null)
                {
                    _importGutschriften = new cylatroGutschriftList();
                }
                return _importGutschriften;
            }
        }

        /// <summary>
        ///     Läd ein bestimmtes XML
        /// </summary>
        /// <param name="cXML">Dateipfad</param>
        /// <returns>erfolgreich ?</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool load(string cXML)
        {
            Debug.WriteLine(cXML);
            var loaded = true;

            // The argument is stored as the file name even when it turns out to be XML text.
            _sFilename = cXML;

            // A fresh document replaces any earlier one, so after a failed load the create methods
            // see a document without a root element.
            _xmlDoc = new XmlDocument();
            // With no resolver, external resources referenced by the document, such as external
            // DTDs, are not fetched.
            _xmlDoc.XmlResolver = null;
            try
            {
                // The argument is tried as a path first. If no such file exists, it is parsed as
                // XML text, so "<Root>...</Root>" loads directly, while a missing file path fails
                // as malformed XML.
                if (File.Exists(_sFilename))
                {
                    _xmlDoc.Load(_sFilename);
                }
                else
                {
                    _xmlDoc.Load(new StringReader(cXML));
                }
            }
            catch (Exception ex)
            {
                // Load errors are passed on to the caller, so the method only returns when loading
                // succeeded, and then it returns true.
                loaded = false;
                throw ex;
            }
            return loaded;
        }

        /// <summary>
        ///     Erstellt Aufträge aus einem XML
        /// </summary>
        /// <returns>erfolgreich ?</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool createAuftraege()
        {
            var bret = true;

            var root = _xmlDoc.DocumentElement;
            foreach (XmlNode xauftrag in root.ChildNodes)
            {
                // Every order starts from fixed defaults: a description, the logged-in user, zero
                // keys, type "XML", factor 1, platform 5 and the Komplett delivery status.
                // Attributes with the same names override these defaults below.
                var iauftrag = new prireTec.classes.virtualDBClasses.cylatroAuftrag();
                // Auftrag erzeugen
                unsetMembers(iauftrag);
                iauftrag.cBeschreibung = "Selrotra Import";
                iauftrag.tBenutzer_kBenutzer = DB.kAngemeldeterBenutzer;
                iauftrag.tText_kText = 0;
                iauftrag.tKunde_kKunde = 0;
                iauftrag.cType = "XML";
                iauftrag.fFaktor = 1;
                iauftrag.kFirma = 0;
                iauftrag.nStorno = 0;
                iauftrag.nKomplettAusgeliefert = cylatroBestellung.KomplettAusgeliefertStatus.Komplett;
                iauftrag.nPlatform = 5;
                iauftrag.kSprache = 0;

                foreach (XmlAttribute atrri in xauftrag.Attributes)
                {
                    iauftrag.addOrSetMember(atrri.Name, atrri.Value);
                }
                // The header is inserted before the children are read so positions, payments and
                // addresses can use kBestellung.
                iauftrag.insertInDB();

                var IKunde = new cylatroKunde();
                // The customer is read by tKunde_kKunde, which stays 0 unless an attribute sets
                // it; its key and number prefill the addresses and bank data.
                IKunde.fillFromDB(iauftrag.tKunde_kKunde);

                // Children are processed only when the insert produced a positive order key;
                // otherwise the import aborts below.
                if (iauftrag.kBestellung > 0)
                {
                    foreach (XmlNode subEntry in xauftrag.ChildNodes)
                    {
                        if (subEntry.ChildNodes.Count == 1 && subEntry.FirstChild != null)
                        {
                            switch (subEntry.Name)
                            {
                                // Same currency resolution as for credit notes: the text is looked
                                // up as a name, then as an ISO code, and an unknown currency
                                // aborts the import.
                                case "fWaehrungsFaktor":
                                    var sWaehrung = subEntry.FirstChild.Value;

                                    var objWaehrung = new cylatroWaehrung();
                                    objWaehrung.fillByName(sWaehrung);
                                    if (objWaehrung.kWaehrung == 0)
                                        objWaehrung.fillByISO(sWaehrung);
                                    if (objWaehrung.kWaehrung == 0)
                                        throw new Exception("Wechselkurs konnte nicht ermittelt werden! (FALSCHE WÄHRUNG)");
                                    iauftrag.fFaktor = objWaehrung.fFaktor;
                                    iauftrag.cWaehrung = objWaehrung.cName;
                                    break;

                                default:
                                    // FirstChild.Value
                                    loadMember(iauftrag, subEntry);
                                    break;
                            }
                        }
                        else
                        {
                            switch (subEntry.Name)
                            {
                                // Each BestellPos element becomes one position. The position is
                                // collected in memory and inserted only after the order header has
                                // been updated.
                                case "BestellPos":
                                    // Position Daten
                                    var ipos = new cylatroBestellpos();
                                    // Member setzen
                                    unsetMembers(ipos);
                                    // Position vom Auftrag
                                    ipos.tBestellung_kBestellung = iauftrag.kBestellung;

                                    foreach (XmlNode subPos in subEntry.ChildNodes)
                                    {
                                        Debug.WriteLine(subPos.Name);
                                        if (subPos.ChildNodes.Count == 1 && subPos.FirstChild != null)
                                        {
                                            // BestellPosVariation is matched only in this
                                            // single-child branch, so a variation element whose
                                            // only child is kEigenschaftWert is read here. A
                                            // variation element with several child nodes reaches
                                            // the switch below, which has no case for it.
                                            switch (subPos.Name)
                                            {
                                                case "BestellPosVariation":

                                                    // Variationen
                                                    var iVar = new cylatroBestelleigenschaft();
                                                    // Member setzen
                                                    unsetMembers(iVar);
                                                    // Attribute
                                                    foreach (XmlNode subVar in subPos.ChildNodes)
                                                    {
                                                        if (subVar.FirstChild != null)
                                                        {
                                                            switch (subVar.Name)
                                                            {
                                                                case "kEigenschaftWert":
                                                                    // Variation holen
                                                                    long kEigenschaftWert;
                                                                    // A value that does not parse leaves 0 and is
                                                                    // skipped. The variation is still added, keeping the
                                                                    // values unsetMembers gave it.
                                                                    var retVal = long.TryParse(subVar.FirstChild.Value, out kEigenschaftWert);

                                                                    if (kEigenschaftWert > 0)
                                                                    {
                                                                        var eigwert = new cylatroEigenschaftwert(kEigenschaftWert);
                                                                        // Article, value name, surcharge and property name
                                                                        // and key are copied from the stored property value
                                                                        // only when that value exists.
                                                                        if (eigwert.kEigenschaftWert > 0)
                                                                        {
                                                                            iVar.kEigenschaftWert = eigwert.kEigenschaftWert;
                                                                            iVar.kArtikel = eigwert.Eigenschaft.kArtikel;
                                                                            iVar.cWert = eigwert.cName;
                                                                            iVar.fNettoPreis = eigwert.fAufpreisNetto;
                                                                            iVar.cName = eigwert.Eigenschaft.cName;
                                                                            iVar.kEigenschaft = eigwert.Eigenschaft.kEigenschaft;
                                                                        }
                                                                    }
                                                                    break;

                                                                default:
                                                                    break;
                                                            }
                                                        }
                                                    }
                                                    ipos.VariationenIntern.Add(iVar);
                                                    break;

                                                default:
                                                    loadMember(ipos, subPos);
                                                    break;
                                            }
                                        }
                                        else
                                        {
                                            switch (subPos.Name)
                                            {
                                                // A WarenLager element becomes one stock exit. Only
                                                // children with content are loaded, and the exit is
                                                // not reset by unsetMembers before that.
                                                case "WarenLager":
                                                    // IA
                                                    var iα = new cylatroWarenlagerausgang();
                                                    foreach (XmlNode subα in subPos.ChildNodes)
                                                    {
                                                        if (subα.FirstChild != null)
                                                        {
                                                            loadMember(iα, subα);
                                                        }
                                                    }
                                                    // The order date is taken as it stands at this
                                                    // point, that is from the attributes or from
                                                    // children that appear before this position.
                                                    iα.dErstellt = iauftrag.dErstellt;
                                                    iα.kBenutzer = DB.kAngemeldeterBenutzer;
                                                    ipos.WarenLagerAusgaenge.Add(iα);
                                                    break;

                                                default:
                                                    break;
                                            }
                                        }
                                    }
                                    // Position im Auftrfit
                                    iauftrag.Positionen.Add(ipos);
                                    break;

                                // The same children fill a delivery address, a billing address and
                                // a customer address. The delivery address is always inserted,
                                // while the other two are inserted only when the order has no such
                                // key yet.
                                case "oLieferadresse":
                                    var iDeliveryAddress = new cylatroLieferadresse();
                                    var iRechnungsadresse = new cylatroRechnungsadresse();
                                    var iAdresse_KV = new cylatroAdresse();

                                    // Lieferadresse
                                    iAdresse_KV.kKunde = IKunde.kKunde;
                                    iRechnungsadresse.kKunde = IKunde.kKunde;
                                    iRechnungsadresse.cKundenNr = IKunde.cKundenNr;
                                    iDeliveryAddress.kKunde = IKunde.kKunde;
                                    foreach (XmlNode subdl in subEntry.ChildNodes)
                                    {
                                        if (subdl.FirstChild != null)
                                        {
                                            iDeliveryAddress.addOrSetMember(subdl.Name, subdl.FirstChild.Value);
                                            iRechnungsadresse.addOrSetMember(subdl.Name, subdl.FirstChild.Value);
                                            iAdresse_KV.addOrSetMember(subdl.Name, subdl.FirstChild.Value);
                                        }
                                    }
                                    iDeliveryAddress.insertInDB();
                                    iauftrag.kLieferAdresse = (int) iDeliveryAddress.kLieferAdresse;
                                    // An oRechnungsadresse element earlier in the XML therefore
                                    // wins here. One that appears later is inserted in its own
                                    // case and replaces the key set here.
                                    if (iauftrag.kRechnungsAdresse == 0)
                                    {
                                        iRechnungsadresse.insertInDB();
                                        iauftrag.kRechnungsAdresse = (int) iRechnungsadresse.kRechnungsAdresse;
                                    }
                                    if (iauftrag.tAdresse_kAdresse == 0)
                                    {
                                        iAdresse_KV.insertInDB();
                                        iauftrag.tAdresse_kAdresse = iAdresse_KV.kAdresse;
                                    }
                                    break;

                                case "oRechnungsadresse":
                                    var iRechnung = new cylatroRechnungsadresse();
                                    iRechnung.kKunde = IKunde.kKunde;
                                    iRechnung.cKundenNr = IKunde.cKundenNr;
                                    foreach (XmlNode subre in subEntry.ChildNodes)
                                    {
                                        if (subre.FirstChild != null)
                                        {
                                            iRechnung.addOrSetMember(subre.Name, subre.FirstChild.Value);
                                        }
                                    }
                                    iRechnung.insertInDB();
                                    iauftrag.kRechnungsAdresse = (int) iRechnung.kRechnungsAdresse;
                                    break;

                                // Bank data is inserted only when none of the customer's accounts
                                // has exactly the same cKontoNr string; existing entries are never
                                // updated.
                                case "oKontodaten":
                                    var iBanken = new cylatroKontodaten();
                                    iBanken.kKunde = IKunde.kKunde;
                                    foreach (XmlNode subba in subEntry.ChildNodes)
                                    {
                                        if (subba.FirstChild != null)
                                        {
                                            iBanken.addOrSetMember(subba.Name, subba.FirstChild.Value);
                                        }
                                    }
                                    //nur einfügen wenn noch nicht WaWi vorhanden
                                    var exists = false;
                                    foreach (var Konto in IKunde.Banken)
                                    {
                                        if (Konto.cKontoNr == iBanken.cKontoNr)
                                        {
                                            exists = true;
                                        }
                                    }

                                    if (!exists)
                                    {
                                        iBanken.insertInDB();
                                    }
                                    break;

                                case "oZahlung":
                                    var ipay = new cylatroZahlung();
                                    ipay.kBenutzer = DB.kAngemeldeterBenutzer;
                                    // The payment is dated with the order date when one was set
                                    // and with the current time otherwise.
                                    ipay.dDatum = iauftrag.dErstellt > DateTime.MinValue ? iauftrag.dErstellt : DateTime.Now;

                                    ipay.kBestellung = (int) iauftrag.kBestellung;
                                    ipay.cHinweis = "Auftrag Call Center";
                                    foreach (XmlNode subpay in subEntry.ChildNodes)
                                    {
                                        if (subpay.FirstChild != null)
                                        {
                                            if (subpay.Name == "cName")
                                            {
                                                // A payment type is looked up by name and created if
                                                // it does not exist. The order's payment type is
                                                // then set to it.
                                                if (ipay.kZahlungsart <= 0 && subpay.FirstChild.Value.Length > 0)
                                                {
                                                    var iZahlungsart = new ixdaZa();
                                                    iZahlungsart.fillByName(subpay.FirstChild.Value);
                                                    if (iZahlungsart.kZahlungsart <= 0)
                                                    {
                                                        iZahlungsart.insertInDB();
                                                    }
                                                    iauftrag.kZahlungsArt = (int) (ipay.kZahlungsart = iZahlungsart.kZahlungsart);
                                                    ipay.Zahlungsart = iZahlungsart;
                                                }
                                            }
                                            else
                                            {
                                                // Writes the SQL type of the member to debug output
                                                // before the value is loaded.
                                                Debug.WriteLine(ipay.getMember(subpay.Name).getSqlDbTyp());

                                                loadMember(ipay, subpay);
                                            }
                                        }
                                    }
                                    // The payment name is copied from the payment type set in the
                                    // cName branch above.
                                    ipay.cName = ipay.Zahlungsart.cName;

                                    ipay.insertInDB();
                                    break;
                            }
                        }
                    }

                    // An order number is generated only when none came from the XML, with kFirma
                    // inserted into the query the same way as for credit notes.
                    if (string.IsNullOrEmpty(iauftrag.cBestellNr))
                    {
                        iauftrag.cBestellNr = DB.getScalar(String.Format(
                            "SELECT IxtenexCoreFunction_create_OrderNumber(kBenutzer, 3, {0}) FROM tBestellung WHERE cBestellNr=''", iauftrag.kFirma));
                    }
                }
                else
                {
                    bret = false;
                    // A header insert without a positive key aborts the import; orders processed
                    // earlier stay written and collected.
                    throw new FormatException("Import fehlgeschlagen!\nkein Auftragsname!!!");
                }

                // The header update comes before the positions are inserted, so they are written
                // against the completed header.
                iauftrag.updateInDB();

                foreach (var pos in iauftrag.Positionen)
                {
                    // Unlike the credit-note path, the gross price is always recomputed from net
                    // and tax here. For example, 20 net at 7 gives 21.4.
                    pos.fVKPreis = pos.fVKNetto * (1 + (pos.fMwSt / 100));
                    pos.insertInDB();
                    foreach (var ieigenschaft in pos.VariationenIntern)
                    {
                        // The variation receives the key produced by the position insert just
                        // above.
                        ieigenschaft.kBestellPos = pos.kBestellPos;
                        ieigenschaft.insertInDB();
                    }
                }

                // Collected for createLieferscheine, createRechnungen and the print methods, all
                // of which read this same list.
                Bestellungen.Add(iauftrag);
            }

            return bret;
        }

        /// <summary>
        ///     Druckt die geladenen Aufträge
        /// </summary>
        /// <returns>alle erledigt ?</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool druckeAuftraege()
        {
            var vr = true;

            if (_importBestellungen != null)
            {
                // Each element is cast to the order type, so an element of another type in the
                // list throws InvalidCastException.
                foreach (prireTec.classes.virtualDBClasses.cylatroAuftrag auftrag in _importBestellungen)
                {
                    if (auftrag.memberExists("cDruckmodus"))
                    {
                        throw new Exception("wieder eingebaut tHotFolder.cDruckmodus wird nicht mehr benutzt, stattdessen in der CYLATRO-Wawi im XML-Template (Eigenschaften) die Ausgabemodi angeben");
                    }
                    // Bestellung Drucken oder Exportieren
                    if (auftrag.getSafe("cAbgeholt") == "Y" &&
                        auftrag.memberExists("kStandardAbgabeModus") &&
                        auftrag.getInt("kStandardAbgabeModus") > 0)
                    {
                        // Only collected orders (cAbgeholt "Y") with a positive
                        // kStandardAbgabeModus are sent to output.
                        var output = new AuftragAusgabeElement(auftrag);
                        Ausgabe(output, auftrag.getInt("kStandardAbgabeModus"));
                    }
                }
            }
            else
            {
                vr = false;
            }

            return vr;
        }

        /// <summary>
        /// Creates a delivery note for each collected order, splits positions by storage place and
        /// writes a shipping record. It then books every collected stock exit out FIFO. Returns
        /// false only when no order list exists.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool createLieferscheine()
        {
            var bret = true;
            if (_importBestellungen != null)
            {
                // Es gibt bisher immer nur 1 Lieferschein, da die Positionen im xml nur aggregiert gelistet werden und somit maximal komplett verpackt sind
                foreach (var auftrag in _importBestellungen)
                {
                    // Orders not marked with cAbgeholt "Y" get no delivery note, shipping record
                    // or stock booking.
                    if (auftrag.getSafe("cAbgeholt") == "Y")
                    {
                        // Lieferschein
                        var ils = new cylatroLieferschein();
                        ils.kBestellung = (int) auftrag.kBestellung;
                        ils.kBenutzer = DB.kAngemeldeterBenutzer;
                        ils.cLieferscheinNr = ils.getLieferscheinNummer((int) auftrag.kBestellung);
                        ils.dErstellt = auftrag.dErstellt;
                        ils.nFulfillment = 0;
                        ils.kLieferantenBestellung = 0;
                        ils.addOrSetMember("cTracking", auftrag.getSafe("cTracking"));
                        ils.addOrSetMember("cLogistik", auftrag.getSafe("cLogistik"));
                        // The value returned by the insert is used as the delivery note key that
                        // positions and the shipping record need.
                        ils.kLieferschein = ils.insertInDB();

                        // Positionen
                        foreach (var pos in auftrag.Positionen)
                        {
                            // In Position die Anzahl an Regaltypen holen, die qntl. Teil der Position sind
                            var RegalIDs = getRegalIDs_per_BestellungsPosition(pos);

                            //wenn Bestellposition aus mehreren Regaltypen genommen wird : Lieferschein Positionen aufteilen
                            if (RegalIDs.Count > 1)
                            {
                                //pro Regaltyp eine LS-Pos anlegen

                                foreach (var rid in RegalIDs)
                                {
                                    double anzahl = 0;
                                    //Lieferschein anlegen
                                    var ilsp = new cylatroLieferscheinpos();
                                    ils.PositionenAlt.Add(ilsp);

                                    ilsp.kLieferschein = ils.kLieferschein;
                                    ilsp.kBestellPos = (int) pos.kBestellPos;
                                    // Inserted before its quantity is known so exits can be linked
                                    // to its key; the summed quantity is written by the update
                                    // after the loop.
                                    ilsp.kLieferscheinPos = ilsp.insertInDB();

                                    //wareneingänge zu bestellposition finden
                                    foreach (var wa in pos.WarenLagerAusgaenge)
                                    {
                                        //nur wenn von korrektem kWarenlager

                                        if (wa.kWarenLagerPlatz == rid)
                                        {
                                            anzahl += wa.fAnzahl;
                                            wa.kLieferscheinPos = ilsp.kLieferscheinPos;


                                            ilsp.WarenLagerAusgaengeAlt.Add(wa);

                                            // A stock article named by the exit gets the
                                            // delivery-note position and the order position, but
                                            // only when it exists in the database.
                                            if (wa.memberExists("kLagerArtikel") && wa.getInt64("kLagerArtikel") > 0)
                                            {
                                                var ilagerartikel = new bririLia();
                                                ilagerartikel.fillFromDB(wa.getInt64("kLagerArtikel"));
                                                ilagerartikel.kLieferscheinPos = ilsp.kLieferscheinPos;
                                                ilagerartikel.kBestellPos = pos.kBestellPos;
                                                if (ilagerartikel.kLagerArtikel > 0)
                                                {
                                                    ilagerartikel.updateInDB();
                                                }
                                            }
                                        }
                                    }
                                    ilsp.fAnzahl = anzahl;
                                    ilsp.updateInDB();
                                }
                            }
                            else
                            {
                                // Position
                                var ilsp = new cylatroLieferscheinpos();
                                ils.PositionenAlt.Add(ilsp);
                                ilsp.kLieferschein = ils.kLieferschein;
                                ilsp.kBestellPos = (int) pos.kBestellPos;

                                double dAnzahl = 0;
                                foreach (var WA in pos.WarenLagerAusgaenge)
                                {
                                    dAnzahl += WA.fAnzahl;
                                }
                                // Without stock exits, the quantity falls back to the ordered
                                // nAnzahl. For example, 5 ordered and no exits gives 5; exits of 2
                                // and 1 give 3.
                                ilsp.fAnzahl = pos.WarenLagerAusgaenge.Count == 0 ? pos.nAnzahl : dAnzahl;
                                ilsp.kLieferscheinPos = ilsp.insertInDB();

                                foreach (var wa in pos.WarenLagerAusgaenge)
                                {
                                    wa.kLieferscheinPos = ilsp.kLieferscheinPos;

                                    ilsp.WarenLagerAusgaengeAlt.Add(wa);

                                    if (wa.memberExists("kLagerArtikel") && wa.getInt64("kLagerArtikel") > 0)
                                    {
                                        var ilagerartikel = new bririLia();
                                        ilagerartikel.fillFromDB(wa.getInt64("kLagerArtikel"));
                                        ilagerartikel.kLieferscheinPos = ilsp.kLieferscheinPos;
                                        ilagerartikel.kBestellPos = pos.kBestellPos;
                                        if (ilagerartikel.kLagerArtikel > 0)
                                        {
                                            ilagerartikel.updateInDB();
                                        }
                                    }
                                }
                            }
                        }
                        // Versandliste erzeugen
                        var ivl = new cylatroVersand();
                        // The shipping record links the delivery note to the order's logistics key
                        // and creation date.
                        ivl.kLieferschein = ils.kLieferschein;
                        ivl.kBenutzer = DB.kAngemeldeterBenutzer;
                        ivl.kLogistik = auftrag.kLogistik;
                        ivl.dErstellt = auftrag.dErstellt;

                        ivl.insertInDB();

                        //Bestand abbuchen
                        foreach (var lsp in ils.PositionenAlt)
                        {
                            foreach (var wa in lsp.WarenLagerAusgaengeAlt)
                            {
                                // Each exit is booked FIFO from its storage place. The text names
                                // the delivery note number, and the exit's receipt and
                                // delivery-note position keys are passed along.
                                WarenLagerBestandsBuchung.ausbuchenFiFo((int) wa.kArtikel, wa.kWarenLagerPlatz, "", wa.fAnzahl,
                                    WarenLagerBestandsBuchung.WarenLagerBestandsBuchungAusbuchungsTyp.Ausbuchung, string.Format("für Lieferschein Nr {0}", ils.cLieferscheinNr),
                                    cylatroBuchungsart.Buchungsart.VersandAusbuchung, "", wa.kWarenLagerEingang, wa.kLieferscheinPos);
                            }
                        }

                        // Collected for druckeLieferscheine, which reads only this list.
                        Lieferscheine.Add(ils);
                    }
                }
            }
            else
            {
                bret = false;
            }

            return bret;
        }

        /// <summary>
        ///     Druckt die geladenen Lieferscheine
        /// </summary>
        /// <returns>alle erledigt ?</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool druckeLieferscheine()
        {
            var vr = true;

            // False only when no delivery note was ever collected.
            if (_importLieferscheine != null)
            {
                foreach (var lieferschein in _importLieferscheine)
                {
                    if (lieferschein.memberExists("cDruckmodus"))
                    {
                        throw new Exception("wieder eingebaut tHotFolder.cDruckmodus wird nicht mehr benutzt, stattdessen in der CYLATRO-Wawi im XML-Template (Eigenschaften) die Ausgabemodi angeben");
                    }
                    // Bestellung Drucken oder Exportieren
                    if (lieferschein.getSafe("cAbgeholt") == "Y" &&
                        lieferschein.memberExists("kStandardAbgabeModus") &&
                        lieferschein.getInt("kStandardAbgabeModus") > 0)
                    {
                        // Delivery notes pass the same cDruckmodus, cAbgeholt and
                        // kStandardAbgabeModus checks as orders before output.
                        var output = new LieferscheinAusgabeElement(lieferschein);
                        Ausgabe(output, lieferschein.getInt("kStandardAbgabeModus"));
                    }
                }
            }
            else
            {
                vr = false;
            }

            return vr;
        }

        /// <summary>
        ///     Erstellt für die Bestellungen die Rechnungen
        /// </summary>
        /// <param name="cKRechnungen"></param>
        /// <returns>alle erledigt?</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool createRechnungen(out string cKRechnungen)
        {
            // Comma-separated list of invoice keys of all handled orders. For example, keys 101
            // and then 102 give "101, 102".
            cKRechnungen = "";
            var vr = true;
            if (_importBestellungen != null)
            {
                foreach (var auftrag in _importBestellungen)
                {
                    if (auftrag.getSafe("cAbgeholt") == "Y")
                    {
                        // Rechnungserstellung
                        // _________________________________

                        var iRE = new cylatroRechnungEx();

                        // An invoice is created only when the order has none yet. An invoice
                        // number from the XML is passed on; otherwise an empty number is passed.
                        if (auftrag.tRechnung_kRechnung <= 0)
                        {
                            if (auftrag.getSafe("cRechnungsNr").Length > 0)
                            {
                                iRE.ErstelleRechnung((int) auftrag.kBestellung, auftrag.getSafe("cRechnungsNr"));
                            }
                            else
                            {
                                iRE.ErstelleRechnung((int) auftrag.kBestellung, "");
                            }

                            // The new key is stored on the order; druckeRechnungen only prints
                            // orders with a positive invoice key.
                            auftrag.tRechnung_kRechnung = iRE.kRechnung;
                            cKRechnungen += (cKRechnungen.Length > 0 ? ", " + iRE.kRechnung : iRE.kRechnung.ToString());
                        }
                        else
                        {
                            // An existing invoice is not recreated; its key is only added to the
                            // result list.
                            iRE.kRechnung = auftrag.tRechnung_kRechnung;
                            cKRechnungen += (cKRechnungen.Length > 0 ? ", " + iRE.kRechnung : iRE.kRechnung.ToString());
                        }
                    }
                }
            }
            else
            {
                vr = false;
            }
            return vr;
        }

        /// <summary>
        ///     Druckt die geladenen Rechnungen
        /// </summary>
        /// <returns>alle erledigt ?</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool druckeRechnungen()
        {
            var vr = true;
            if (_importBestellungen != null)
            {
                foreach (var auftrag in _importBestellungen)
                {
                    if (auftrag.memberExists("cDruckmodus"))
                    {
                        throw new Exception("wieder eingebaut tHotFolder.cDruckmodus wird nicht mehr benutzt, stattdessen in der CYLATRO-Wawi im XML-Template (Eigenschaften) die Ausgabemodi angeben");
                    }

                    // Bestellung Drucken oder Exportieren
                    if (auftrag.getSafe("cAbgeholt") == "Y" &&
                        auftrag.tRechnung_kRechnung > 0 &&
                        auftrag.memberExists("kStandardAbgabeModus") &&
                        auftrag.getInt("kStandardAbgabeModus") > 0)
                    {
                        // The order is cast to its base order type to reach its invoice for the
                        // output element.
                        var output = new RechnungAusgabeElement(((cylatroBestellung) auftrag).Rechnung);
                        Ausgabe(output, auftrag.getInt("kStandardAbgabeModus"));
                    }
                }
            }
            else
            {
                vr = false;
            }

            return vr;
        }

        #region Hilfsmethoden XML Import

        /// <summary>
        /// Returns the distinct storage places of a position's stock exits in first-seen order. For
        /// example, exits from 4, 7 and 4 give [4, 7]; a position without exits gives an empty
        /// list.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private List<int> getRegalIDs_per_BestellungsPosition(cylatroBestellpos pos)
        {
            var lReturn = new List<int>();

            foreach (var wa in pos.WarenLagerAusgaenge)
            {
                if (!lReturn.Contains(wa.kWarenLagerPlatz))
                {
                    lReturn.Add(wa.kWarenLagerPlatz);
                }
            }
            return lReturn;
        }

        /// <summary>
        ///     Läd Werden aus einem Knoten von DataTable in ein Objekt
        /// </summary>
        /// <param name="target">Ziel</param>
        /// <param name="po">Daten</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void loadMember(cylatroObject target, XmlNode po)
        {
            if (po.FirstChild != null)
            {
                if (target.memberExists(po.Name))
                {
                    switch (target.getMember(po.Name).getSqlDbTyp())
                    {
                        case SqlDbType.DateTime:
                            var dt = DateTime.Now;
                            // A date that fails to parse is stored as DateTime.MinValue, because
                            // TryParse overwrites dt on failure; callers test for that value.
                            DateTime.TryParse(po.FirstChild.Value, out dt);
                            target.set(po.Name, dt);
                            break;

                        case SqlDbType.Decimal:

                        case SqlDbType.Float:

                        case SqlDbType.Money:

                        case SqlDbType.Real:

                        case SqlDbType.SmallMoney:
                            // All decimal-like types are read through
                            // cylatroLocalizer.LocalizeDouble and stored as a double.
                            target.set(po.Name, cylatroLocalizer.LocalizeDouble(po.FirstChild.Value));
                            break;

                        default:
                            target.addOrSetMember(po.Name, po.FirstChild.Value);
                            break;
                    }
                }
                else
                {
                    target.addOrSetMember(po.Name, po.FirstChild.Value);
                }
            }
        }

        #region Erzeugung Rohobjekte zum Import von Auftrag etc.

        /// <summary>
        /// Gives numeric members 0 and VarChar members an empty string; every other type, including
        /// DateTime and NVarChar, keeps its value. The create methods run it before reading XML so
        /// key checks start from 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void unsetMembers(cylatroObject target)
        {
            foreach (var member in target.Members)
            {
                switch (member.Value.getSqlDbTyp())
                {
                    case SqlDbType.BigInt:
                    case SqlDbType.Decimal:
                    case SqlDbType.Float:
                    case SqlDbType.Int:
                    case SqlDbType.Money:
                    case SqlDbType.Real:
                    case SqlDbType.SmallInt:
                    case SqlDbType.SmallMoney:
                    case SqlDbType.TinyInt:
                        Debug.WriteLine(member.Key);
                        target.set(member.Key, 0);
                        break;

                    case SqlDbType.VarChar:
                        target.set(member.Key, "");
                        break;

                    case SqlDbType.Image:
                        break;

                    case SqlDbType.NChar:
                        break;

                    case SqlDbType.NText:
                        break;

                    case SqlDbType.NVarChar:
                        break;

                    case SqlDbType.UniqueIdentifier:
                        break;

                    case SqlDbType.SmallDateTime:
                        break;

                    case SqlDbType.VarBinary:
                        break;

                    default:
                        break;
                }
            }
        }

        #endregion

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Ausgabe(IAusgabeElement output, int nStandardausgabeModus)
        {
            // Every output runs in Preview mode, with a form object built from the mode number
            // taken from the record.
            AusgabeController.Instance.Execute(output, new cylatroAusgabeEinstellungen(output, AusgabeModus.Preview, new cylatroFormular(nStandardausgabeModus)));
        }

        #endregion

        #region Properties

        /// <summary>
        ///     Liste geladener Bestellungen
        /// </summary>
        public cylatroBestellungList Bestellungen
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Lazy creation: createAuftraege adds to the list through this getter, so the
                // field stays null only when the getter was never called.
                if (_importBestellungen == null)
                {
                    _importBestellungen = new cylatroBestellungList();
                }
                return _importBestellungen;
            }
        }


        /// <summary>
        ///     Liste geladener Lieferscheine
        /// </summary>
        public cylatroLieferscheinList Lieferscheine
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // createLieferscheine adds through this getter, so druckeLieferscheine finds null
                // only when no delivery note was ever added.
                if (_importLieferscheine == null)
                {
                    _importLieferscheine = new cylatroLieferscheinList();
                }
                return _importLieferscheine;
            }
        }

        #endregion
    }
}
