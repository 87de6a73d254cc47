/*
 * Imports credit notes (Gutschriften) from XML into the database and can also hand order XML to a
 * separate importer. load must run first: it parses either a file path or raw XML text into
 * oXmlDocument. createGutschriften then treats each child of the root element as one credit note.
 * For each one it inserts the header, builds and stores positions, properties, goods receipts and
 * a billing address, books stock, computes key figures, reloads the note and adds it to
 * Gutschriften. druckeGutschriften afterwards prints from that list the notes whose XML asked for
 * printing.
 */
using CYLATRO.Database;
using CYLATRO.Ausgabe.Elemente;
using CYLATRO.Ausgabe.Einstellungen;
using melveFen.Classes.Ausgabe;
using melveFen.Classes.Auftragsimport;
using cylatroXMLObjects;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Shared.Ioc;
using CYLATRO.Wawi.Stammdaten.Core.Contracts.NumberRanges.ApplicationServices;
using System;
using prireTec;
using CYLATRO.Domain.Base;
using System.Xml;
using prireTec.classes;
using prireTec.classes.solsaTec;
using prireTec.classes.solsaTec.Verkauf;
using System.Reflection;
using prireTec.classes.solsaTec.Kunde;
using CYLATRO.Framework.Core.Tools.Reflection;
using CYLATRO.Framework.Core.Tools.Linq;
using CYLATRO.DMS.Core.Contracts.DMS;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Wawi.Stammdaten.Core.Contracts.NumberRanges.Domain.Keys;
using CYLATRO.Infrastructure.Ioc;
using static CYLATRO.Entities.StoredProcedures;
using CYLATRO.Entities.TableTypes;
using cyteVo;


namespace melveFen.Classes.XML_Importe.LS_POS
{
    public class cylatroXMLImport
    {
        /// <summary>
        /// Holds whatever was passed to load, either a file path or the XML text itself.
        /// </summary>
        private string cXML;
        /// <summary>
        /// Assigned only by load; createGutschriften dereferences it directly, so load must have
        /// been called first.
        /// </summary>
        private XmlDocument oXmlDocument = null!;

        /// <summary>
        /// Thrown by druckeGutschriften as soon as a credit note carries the member
        /// kLLDruckVorlageGutschrift.
        /// </summary>
        private const string cExceptionNachricht =
            "Achtung, es wurde erkannt, dass eine externe Software zum Einsatz kommt, die die neuen Druckprozesse der QuadeDor nicht unterstützt. Bitte kontaktieren Sie den Hersteller bzgl. eines Updates.";

        /// <summary>
        /// Parses the input into a fresh XmlDocument, replacing any earlier one; a parse or I/O
        /// failure reaches the caller as an exception rather than as a false result.
        /// </summary>
        public bool load(string cXML)
        {
            Trace.WriteLine(cXML);
            bool result = true;
            this.cXML = cXML;
            oXmlDocument = new XmlDocument();
            try
            {
                // An argument that names an existing file is loaded from disk; any other string is
                // parsed as XML content.
                if (File.Exists(this.cXML))
                {
                    oXmlDocument.Load(this.cXML);
                }
                else
                {
                    oXmlDocument.Load(new StringReader(cXML));
                }
            }
            catch (Exception exception)
            {
                result = false;
                throw exception;
            }
            return result;
        }

        /// <summary>
        /// Runs the external order import with fixed options (no customer update, identical
        /// external numbers allowed, order numbers checked for existence) and returns the
        /// importer's own success flag.
        /// </summary>
        public bool ImportAuftraege(string xml, out List<cylatroAuftrag> bestellungen)
        {
            var import = _auftragsImporter.TryExternImport(xml, new ImportOptions
                                                                { UpdateCustomer = CustomerUpdateType.None, ImportIdenticalExternalNumber = true, CheckIfOrderNumberExist = true });
            // Any exception collected by the importer turns the call into an AggregateException,
            // so the out list is assigned only when none were recorded.
            if (_auftragsImporter.Exceptions.Any())
            {
                throw new AggregateException(_auftragsImporter.Exceptions);
            }

            bestellungen = _auftragsImporter.Orders;
            return import;
        }

        /// <summary>
        /// Copies the text of an element onto the object under the element's name; elements with no
        /// child node are skipped entirely. For a declared property the property's type class
        /// chooses the conversion; names the object does not declare are added as plain members
        /// with the raw text.
        /// </summary>
        private void addNodeToObject(cylatroObject oObject, XmlNode oNode)
        {
            if (oNode.FirstChild != null)
            {
                if (oObject.memberExists(oNode.Name))
                {
                    switch (oObject.GetProperty(oNode.Name).PropertyType.GetTypeClass())
                    {
                        // String and every type class without its own case take the raw text
                        // unchanged.
                        case TypeClass.String:
                        default:
                            oObject.addOrSetMember(oNode.Name, oNode.FirstChild.Value);
                            break;
                        case TypeClass.Numeric:
                            oObject.SetValue(oNode.Name,cylatroLocalizer.LocalizeDouble(oNode.FirstChild.Value));
                            break;
                        case TypeClass.DateTime:
                            // If TryParse fails it sets dt to DateTime.MinValue, so an unparsable
                            // date is stored as MinValue rather than the current time.
                            var dt = DateTime.Now;
                            DateTime.TryParse(oNode.FirstChild.Value , out dt);
                            oObject.SetValue(oNode.Name,dt);
                            break;

                    }

                }
                else
                {
                    oObject.addOrSetMember(oNode.Name, oNode.FirstChild.Value);
                }
            }
        }

        /// <summary>
        /// Gives every writable string property an empty string and every numeric or decimal
        /// property 0; properties of any other type class, such as dates, keep their current
        /// values.
        /// </summary>
        private void initializeNumericMembers(cylatroObject oObject)
        {
            var props = oObject.GetProperties();
            foreach (var prop in props.Where(prop => prop.CanWrite))
            {
                var type = prop.PropertyType.GetTypeClass();
                switch (type)
                {
                    case TypeClass.String:
                        oObject.SetValue(prop.Name,"");
                        break;
                    case TypeClass.Numeric:
                    case TypeClass.Decimal:
                        oObject.SetValue(prop.Name,0);
                        break;
                }
            }
        }

        /// <summary>
        /// Sends the output element to the output controller in print mode with the given form key.
        /// </summary>
        private void print(IAusgabeElement ausgabeElement , int kFormular)
        {
            AusgabeController.Instance.Execute(
              ausgabeElement , new AusgabeEinstellungen(ausgabeElement , Attributes.AusgabeModus.Druck , kFormular)
                                              );
        }

        /// <summary>
        /// Drawn once per createGutschriften call and written into every goods receipt of that run,
        /// so they all share one session.
        /// </summary>
        private int nSessionId;
        /// <summary>
        /// Stays null until Gutschriften is first read; druckeGutschriften uses this to return
        /// false when no list exists.
        /// </summary>
        private cylatroGutschriftList? lGutschriften = null;

        /// <summary>
        /// Returns the keys of all stored credit notes as a comma list in cKGutschriften, for
        /// example "41,42". Each note is fully written before the next one starts, so an exception
        /// for a later note leaves the earlier notes stored.
        /// </summary>
        public bool createGutschriften(out string cKGutschriften)
        {
            // The stored procedure returns the next session key; if its result is not an integer
            // TryParse leaves nSessionId at 0.
            int.TryParse(DB.getScalar("EXEC spGetAndUpdatePK tWarenLagerEingangSessionID"), out nSessionId);
            var result = true;
            var oGutschriften = oXmlDocument.DocumentElement!;
            cKGutschriften = string.Empty;
            var _spansDomainNumbers = this.GetDependencyResolver().GetInstance<INumberRangeService>();
            
            foreach (XmlNode oGutschrift in oGutschriften.ChildNodes)
            {
                cylatroGutschrift oGutschriftToImport = new cylatroGutschrift();
                initializeNumericMembers(oGutschriftToImport);
                oGutschriftToImport.fVersandlandWaehrungFaktor = 1;
                oGutschriftToImport.kBenutzer = BenutzerManager.Current.kAngemeldeterBenutzer;
                // Attributes of the credit note element are copied as raw strings onto same-named
                // members.
                foreach (XmlAttribute att in oGutschrift.Attributes!)
                {
                    oGutschriftToImport.addOrSetMember(att.Name, att.Value);
                }
                
                // Shipping-country currency and its factor come from the logged-in user's company
                // country, not from the XML.
                oGutschriftToImport.cVersandlandWaehrung = cylatroLandList.FindByISO(BenutzerManager.Current.AngemeldeterBenutzer.Firma.cLandISO).FirstOrEmpty().cWaehrung;
                oGutschriftToImport.fVersandlandWaehrungFaktor = (decimal)cylatroWaehrungList.FindByEAMapping(cylatroLandList.FindByISO(BenutzerManager.Current.AngemeldeterBenutzer.Firma.cLandISO).FirstOrEmpty().cWaehrung).FirstOrEmpty().fFaktor;

                
                // With no usable factor for that currency, the standard currency is used at factor
                // 1.
                if (oGutschriftToImport.fVersandlandWaehrungFaktor <= 0)
                {
                    oGutschriftToImport.cVersandlandWaehrung =
                        cylatroWaehrungList.FindByStandard(true).FirstOrEmpty().cEAMapping;
                    oGutschriftToImport.fVersandlandWaehrungFaktor = 1;
                }
                // fFaktor starts at 0 from initializeNumericMembers; unless an attribute supplied
                // a positive value it becomes 1.
                if (oGutschriftToImport.fFaktor <= 0)
                    oGutschriftToImport.fFaktor = 1;

                // The header is inserted before the child elements are read because positions need
                // kGutschrift as their parent key.
                oGutschriftToImport.insertInDB();
                cKGutschriften += (cKGutschriften.Length > 0 ? "," : "") + oGutschriftToImport.kGutschrift;
                var kKunde = new cylatroKunde();
                // A credit note without a customer loads customer key 0; the loaded customer
                // supplies key and number for a billing address given in the XML.
                kKunde.fillFromDB(oGutschriftToImport.kKunde.GetValueOrDefault());
                // A key of 0 means the insert did not produce a record; the FormatException then
                // stops the whole run.
                if (oGutschriftToImport.kGutschrift > 0)
                {
                    foreach (XmlNode oChildNode in oGutschrift.ChildNodes)
                    {
                        // An element with exactly one child node is treated as a single field;
                        // anything else is read as a nested section.
                        if (oChildNode.ChildNodes.Count == 1 && oChildNode.FirstChild != null)
                        {
                            // The currency text is tried first as a name and then as an ISO code;
                            // when neither matches, the import stops, otherwise the currency's
                            // factor and name replace the values set so far.
                            if (oChildNode.Name == "cWaehrung")
                            {
                                string wahrungsname = oChildNode.FirstChild.Value;
                                cylatroWaehrung wahrung = new cylatroWaehrung();
                                wahrung.fillByName(wahrungsname);
                                if (wahrung.kWaehrung == 0)
                                {
                                    wahrung.fillByISO(wahrungsname);
                                }
                                if (wahrung.kWaehrung == 0)
                                {
                                    throw new Exception("Währung nicht gefunden beim XML-Import");
                                }
                                oGutschriftToImport.fFaktor = (decimal)wahrung.fFaktor;
                                oGutschriftToImport.cWaehrung = wahrung.cName;

                            }
                            else
                            {
                                this.addNodeToObject(oGutschriftToImport, oChildNode);
                            }
                        }
                        else
                        {
                            // Only the sections tgutschriftpos and trechnungsadresse are read
                            // here; any other nested element is ignored.
                            switch (oChildNode.Name)
                            {
                                case "tgutschriftpos":
                                    var oGutschriftPos = new cylatroGutschriftpos();
                                    initializeNumericMembers(oGutschriftPos);
                                    oGutschriftPos.tGutschrift_kGutschrift = oGutschriftToImport.kGutschrift;
                                    foreach (XmlNode oSubChildNode in oChildNode.ChildNodes)
                                    {
                                        if (oSubChildNode.ChildNodes.Count == 1 && oSubChildNode.FirstChild != null)
                                        {
                                            addNodeToObject(oGutschriftPos, oSubChildNode);
                                        }
                                        else
                                        {
                                            // Within a position only tGutschrifteigenschaft and
                                            // twarenlagereingang sections are read; other nested
                                            // elements are ignored.
                                            switch (oSubChildNode.Name)
                                            {
                                                case "tGutschrifteigenschaft":
                                                    var oGutschriftEigenschaft = new cylatroGutschrifteigenschaft();
                                                    initializeNumericMembers(oGutschriftEigenschaft);
                                                    foreach (XmlNode oSubSubChildNode in oSubChildNode.ChildNodes)
                                                    {
                                                        addNodeToObject(oGutschriftEigenschaft, oSubSubChildNode);
                                                    }

                                                    // Properties are only collected here; they are
                                                    // inserted later, once the position has its key.
                                                    oGutschriftPos.VariationenIntern.Add(oGutschriftEigenschaft);
                                                    break;
                                                case "twarenlagereingang":
                                                    var oWareneingang = new cylatroWarenlagereingang();
                                                    initializeNumericMembers(oWareneingang);
                                                    // Each goods receipt is stamped with the current
                                                    // user and the run's session key before the XML
                                                    // fields are applied.
                                                    oWareneingang.kBenutzer = BenutzerManager.Current!.kAngemeldeterBenutzer;
                                                    oWareneingang.kSessionID = nSessionId;
                                                    foreach (XmlNode oSubSubChildNode in oSubChildNode.ChildNodes)
                                                    {
                                                        addNodeToObject(oWareneingang, oSubSubChildNode);
                                                    }
                                                    // Clears any kWarenLagerEingang value taken from the
                                                    // XML, so an imported key is not carried over to the
                                                    // booking.
                                                    oWareneingang.SetValue("kWarenLagerEingang", null);

                                                    // A missing unit purchase price falls back to the
                                                    // article's net purchase price, but only when an
                                                    // article key is set.
                                                    if (oWareneingang.fEKEinzel == 0 && oWareneingang.kArtikel > 0)
                                                        oWareneingang.fEKEinzel = oWareneingang.Artikel.fEKNetto;
                                                    // MinValue comes from a missing or unparsable date
                                                    // element; both dates then default to the current
                                                    // time.
                                                    if (oWareneingang.dErstellt == DateTime.MinValue)
                                                        oWareneingang.dErstellt = DateTime.Now;
                                                    if (oWareneingang.dGeliefertAM == DateTime.MinValue)
                                                        oWareneingang.dGeliefertAM = DateTime.Now;

                                                    oGutschriftPos.WarenlagerEingaenge.Add(oWareneingang);
                                                    break;
                                            }
                                        }
                                    }

                                    // When the gross price is lower than the net price it is
                                    // rebuilt from net and VAT, e.g. net 10 at 19 percent gives
                                    // 11.9.
                                    if (oGutschriftPos.fVKNetto > oGutschriftPos.fVKPreis)
                                        oGutschriftPos.fVKPreis =
                                            oGutschriftPos.fVKNetto * (1 + oGutschriftPos.fMwSt / 100);
                                    // Totals are derived only when the XML left them at 0, e.g.
                                    // quantity 2, net 9.99 and discount 10 give 17.98 net and, at
                                    // 19 percent VAT, 21.40 gross after rounding to two places.
                                    if (oGutschriftPos.fVkNettoGesamt == 0)
                                        oGutschriftPos.fVkNettoGesamt = Math.Round(oGutschriftPos.nAnzahl * oGutschriftPos.fVKNetto * (1 - oGutschriftPos.fRabatt / 100), 2, MidpointRounding.AwayFromZero);
                                    if (oGutschriftPos.fVkBruttoGesamt == 0)
                                        oGutschriftPos.fVkBruttoGesamt = Math.Round(oGutschriftPos.nAnzahl * oGutschriftPos.fVKNetto * (1 - oGutschriftPos.fRabatt / 100) *
                                            (1 + oGutschriftPos.fMwSt / 100), 2, MidpointRounding.AwayFromZero);

                                    // The position is written by the stored procedure wrapper; the
                                    // later loops read kGutschriftPos from this same object to
                                    // link properties and goods receipts.
                                    StoredProceduresWrapper.SpGutschriftposAnlegen(oGutschriftPos , false);
                                    oGutschriftToImport.Positionen.Add(oGutschriftPos);

                                    break;
                                case "trechnungsadresse":
                                    // The billing address takes customer key and number from the
                                    // loaded customer, then every child element with content is
                                    // copied as text.
                                    cylatroRechnungsadresse oRechnungsadresse = new cylatroRechnungsadresse();
                                    oRechnungsadresse.kKunde = kKunde.kKunde;
                                    oRechnungsadresse.cKundenNr = kKunde.cKundenNr;
                                    foreach (XmlNode oRARichtigerNode in oChildNode.ChildNodes)
                                    {
                                        if (oRARichtigerNode.FirstChild != null)
                                        {
                                            oRechnungsadresse.addOrSetMember(oRARichtigerNode.Name, oRARichtigerNode.FirstChild.Value);
                                        }
                                    }

                                    // Inserting the address yields its key, which is put on the
                                    // credit note and stored by the later updateInDB.
                                    oRechnungsadresse.insertInDB();
                                    oGutschriftToImport.kRechnungsAdresse = oRechnungsadresse.kRechnungsAdresse;

                                    break;
                            }
                        }
                    }

                    // A credit note without a number from the XML gets the next one from the
                    // number range of its company; kFirma defaults to 0 when null.
                    if (string.IsNullOrWhiteSpace(oGutschriftToImport.cGutschriftNr))
                    {
                        oGutschriftToImport.cGutschriftNr = _spansDomainNumbers.GetNext(
                          DomainObjectTypeKey.GutschriftKey , null!, true, new FirmaKey(oGutschriftToImport.kFirma.GetValueOrDefault())
                                                                                       );
                    }
                }
                else
                {
                    result = false;
                    throw new FormatException("Die Gutschrift konnte nicht gespeichert werden.");
                }

                oGutschriftToImport.nErweitert = 1;
                // With no billing address from the XML, one is built from the credit note's
                // customer, if there is one.
                if (oGutschriftToImport.kRechnungsAdresse == null || oGutschriftToImport.kRechnungsAdresse == 0)
                {
                    if (oGutschriftToImport.Kunde != null)
                    {
                        cylatroRechnungsadresse gutschriftRechnungsadresse = new cylatroRechnungsadresse(oGutschriftToImport.Kunde);
                        gutschriftRechnungsadresse.insertInDB();
                        oGutschriftToImport.kRechnungsAdresse = gutschriftRechnungsadresse.kRechnungsAdresse;
                    }
                }

                // Writes every change made after the initial insert: number, currency, billing
                // address and nErweitert.
                oGutschriftToImport.updateInDB();
                // Declared once outside the loops and overwritten for each goods receipt; TryParse
                // yields 0 when the member is missing or not an integer.
                var kLagerArtikel = 0;
                foreach (cylatroGutschriftpos oPosition in oGutschriftToImport.Positionen)
                {
                    foreach (cylatroGutschrifteigenschaft oVariation in oPosition.VariationenIntern)
                    {
                        oVariation.kGutschriftPos = oPosition.kGutschriftPos;

                        oVariation.insertInDB();
                    }

                    foreach (cylatroWarenlagereingang oWareneingang in oPosition.WarenlagerEingaenge)
                    {
                        oWareneingang.kGutschriftPos = oPosition.kGutschriftPos;
                        int.TryParse(
                          oWareneingang.GetStringOrDefault("kLagerArtikel" , string.Empty) , out kLagerArtikel
                                    );
                        bririLia oLagerArtikel = new bririLia(kLagerArtikel);
                        // For a found entry the order and delivery note position links are set to
                        // 0 before saving.
                        if (oLagerArtikel.kLagerArtikel > 0)
                        {
                            oLagerArtikel.kBestellPos = 0;
                            oLagerArtikel.kLieferscheinPos = 0;
                            oLagerArtikel.updateInDB();
                        }

                        // Stock is booked only for receipts whose article exists, is not a parent
                        // article, is not a bill of materials and has stock keeping set to "Y".
                        // The nullable casts require session, supplier order position, credit note
                        // position and user keys to have values, otherwise the cast throws.
                        if (
                            (oWareneingang.kArtikel > 0 && oWareneingang.Artikel.nIstVater == 0) &&
                            oWareneingang.Artikel.kStueckliste == 0 && oWareneingang.Artikel.cLagerAktiv.Equals("Y")
                            ) // kein mehrfach anlegen bei Vätern bzw. Stücklisten  AND Ein Lagerartikel soll gebucht werden, kein Dienstleistungsartikel            
                            WarenLagerBestandsBuchung.erzeugeWareneingang(
                              oWareneingang.kArtikel , oWareneingang.fAnzahl , oWareneingang.kWarenLagerPlatz ,
                              oWareneingang.dMHD.ToString() , oWareneingang.cChargenNr ,
                              (oWareneingang.cKommentar.Length > 0 ? oWareneingang.cKommentar : "XML-Import") ,
                              (int)oWareneingang.kSessionID! ,
                              (int)oWareneingang.kLieferantenBestellungPos! ,
                              (int)oWareneingang.kGutschriftPos! , (int)oWareneingang.kBenutzer! ,
                              oWareneingang.fEKEinzel , oWareneingang.cLieferscheinNr ,
                              oWareneingang.dGeliefertAM.ToString()
                                                                              );
                    }

                }

                // Key figures are computed by the stored procedure only now, after all positions
                // are stored.
                spGutschriftEckdatenBerechnen(new[]{new GutschriftEckdatenBerechnenParam{kGutschrift = oGutschriftToImport.kGutschrift 
                                                    }});

                // Reloads the credit note from the database by key so the notification, the
                // document event and Gutschriften carry the stored state, including the key
                // figures just computed, rather than the in-memory import object.
                // The print settings given in the XML are carried over to the reloaded object.
                var oImportiert = oGutschriftToImport;
                oGutschriftToImport = new cylatroGutschrift(oGutschriftToImport.kGutschrift);
                foreach (var cMember in new[] { "kLLDruckVorlageGutschrift", "nGutschriftDrucken", "kGutschriftFormular" })
                {
                    if (oImportiert.memberExists(cMember))
                        oGutschriftToImport.addOrSetMember(cMember, oImportiert.GetStringOrDefault(cMember, string.Empty));
                }
                // Receivers are notified of the reloaded credit note as an insert.
                cyteVo.cyteVo.NotifyReceiver((IDispatchableObjekt) oGutschriftToImport , 1 , NotifyArguments.Insert);
                
                { // dms event
                    var gutschrift = oGutschriftToImport;
                    // Publishes a NEW_DOCUMENT event for the credit note key without waiting for
                    // the result.
                    DMSEventPublisherKeyExtensions.PublishInvoiceCorrectionFireAndForget((DiContainer.Instance.GetInstance<IDMSEventPublisher>()), new GutschriftKey((gutschrift).kGutschrift), "NEW_DOCUMENT", DateTime.Now);


                }
                // Adding through Gutschriften creates the list on first use, which later lets
                // druckeGutschriften proceed.
                Gutschriften.Add(oGutschriftToImport);
            }

            return result;
        }

        /// <summary>
        /// Returns false only when createGutschriften never added a credit note. Notes are handled
        /// in list order, and the first one that carries kLLDruckVorlageGutschrift throws, so any
        /// notes after it are not printed.
        /// </summary>
        public bool druckeGutschriften()
        {
            var result = true;
            if (lGutschriften != null)
            {
                foreach (cylatroGutschrift oGutschrift in lGutschriften)
                {
                    if (oGutschrift.memberExists("kLLDruckVorlageGutschrift"))
                    {
                        throw new Exception(cExceptionNachricht);
                    }

                    // A note is printed only when nGutschriftDrucken is exactly "1" and a form key
                    // above 0 is present, e.g. form key 5 prints with form 5.
                    if (oGutschrift.GetStringOrDefault("nGutschriftDrucken" , string.Empty) == "1" &&
                        oGutschrift.memberExists("kGutschriftFormular") &&
                        oGutschrift.GetInt32OrDefault("kGutschriftFormular" , -1) > 0)
                    {
                        this.print(new GutschriftAusgabeElement(oGutschrift.kGutschrift) , oGutschrift.GetInt32OrDefault("kGutschriftFormular" , -1));
                    }
                }
            }
            else
            {
                result = false;
            }

            return result;
        }

        /// <summary>
        /// Creates the list on first access and keeps it for the lifetime of this instance, so it
        /// collects notes from every createGutschriften run.
        /// </summary>
        public cylatroGutschriftList Gutschriften => this.lGutschriften ??= new cylatroGutschriftList();

        /// <summary>
        /// Importer für XML-Bestellungen.
        /// </summary>
        private readonly Importer _auftragsImporter = new Importer();
    }
}
