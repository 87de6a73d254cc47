/*
 * Shows the shopping-list entries that the caller has already grouped by supplier and target
 * warehouse, and turns the checked groups into supplier orders or price requests. The constructor
 * fills a supplier list from the shared dictionary and may append a freight entry to a group's
 * list. Selecting a supplier row fills the position list from that same dictionary. The order
 * button runs BestellungAbschicken, which creates one order per checked supplier and warehouse
 * pair: first the header and address records, then the positions. For real orders it finally
 * deletes the processed shopping-list rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.Contracts;
using CYLATRO.Wawi.Contracts.Contexts;
using CYLATRO.Wawi.Contracts.Resources;
using CYLATRO.Wawi.Contracts.Windows;
using CYLATRO.Wawi.UserManagement.Contracts;
using CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.Domain.Steuern;
using melveFen.Forms.Beschaffungsverwaltung.Einkaufsliste.Models;
using melveFen.Forms.Beschaffungsverwaltung.Resources;
using talteNor.cylatroForm;
using talteNor.cylatroListViewEx;
using privaNix;
using prireTec;
using prireTec.BusinessLayer.Beschaffungsverwaltung.Einkaufsliste;
using prireTec.classes;
using prireTec.classes.solsaTec;
using prireTec.DbaLayer.Beschaffungsverwaltung.Entity;
using mellaRel.StructsAndEnums;
using CYLATRO.Wawi.Kernel;
using CYLATRO.Framework.Core.Tools.Linq;

namespace melveFen.Forms.Beschaffungsverwaltung.Einkaufsliste.Forms
{
    public partial class ArtikelEinkaufslisteBestellen : cylatroForm, ILocalizable
    {
        /// <summary>
        /// Shared by the constructor, the selection handler and CreateBestellPositionen. It is the
        /// caller's own dictionary, so freight entries the constructor appends to a value list are
        /// also visible to the caller.
        /// </summary>
        private readonly Dictionary<EinkaufslisteController.BestellungZuWarenlager, List<LieferArtikelEinkausliste>>
            _dArtikel;

        public ArtikelEinkaufslisteBestellen(Dictionary<EinkaufslisteController.BestellungZuWarenlager, List<LieferArtikelEinkausliste>> dArtikel)
        {
            // Must run first, because every control configured below is created here.
            InitializeComponent();
            _dArtikel = dArtikel;
            cylatroDialogHeader1.HelpUrl =
                "http://guide.example/index.php?title=Kategorie:Wawi:Bestellverwaltung:Einleitung#Ordner:_Einkaufsliste";

            // Checkboxes are turned on here and not in the designer; btnOrder_Click and
            // BestellungAbschicken work only on the checked rows of this list.
            lvLieferanten.ListViewID = 0;
            lvLieferanten.SettingsColumnAvailable = SettingsColumn.Select_Columns_Only;
            lvLieferanten.CYLATROCheckBoxes = true;
            var lvLieferantenHeader = new List<cylatroListViewExHeader>
            {
                new(ColumnId: 1, Order: 0,
                    Text: EinkaufResources.ArtikelEinkaufslisteBestellen_ArtikelEinkaufslisteBestellen_Lieferant,
                    Tag: string.Empty) { Member = "LieferantName" },
                new(ColumnId: 2, Order: 0,
                    Text: EinkaufResources.ArtikelEinkaufslisteBestellen_ArtikelEinkaufslisteBestellen_Gesamtbestellmenge,
                    Tag: string.Empty)
                    { Member = "nAnzahl", RoundHeader = true, RoundAnzahlStellen = 2 },
                new(ColumnId: 3, Order: 0,
                    Text: EinkaufResources.ArtikelEinkaufslisteBestellen_ArtikelEinkaufslisteBestellen_EK_Gesamt,
                    Tag: string.Empty)
                    { Member = "fEKGesamt", RoundHeader = true, RoundAnzahlStellen = 2 },
                new(ColumnId: 4, Order: 0,
                    Text: EinkaufResources.ArtikelEinkaufslisteBestellen_ArtikelEinkaufslisteBestellen_Mindestbestellwert,
                    Tag: string.Empty)
                    { Member = "fMindestbestellwert", RoundHeader = true, RoundAnzahlStellen = 2 },
                new(ColumnId: 5, Order: 0,
                    Text: EinkaufResources.ArtikelEinkaufslisteBestellen_ArtikelEinkaufslisteBestellen_Versandfrei_ab,
                    Tag: string.Empty)
                    { Member = "fVersandfreiAb", RoundHeader = true, RoundAnzahlStellen = 2 }
            };
            // The target-warehouse column stores only kWarenlager, and the value mappings turn it
            // into a readable name.
            var warenlagerHeader = new cylatroListViewExHeader(ColumnId: 6, Order: 0,
                Text: EinkaufResources.ArtikelEinkaufslisteBestellen_ArtikelEinkaufslisteBestellen_Ziellager,
                Tag: string.Empty)
            {
                Member = "kWarenlager"
            };
            // One mapping is added per warehouse id. Key 0 is mapped to an empty string
            // afterwards, so a group without a warehouse shows a blank cell instead of the raw 0.
            foreach (var w in cylatroWarenlagerList.FindAll())
                warenlagerHeader.ValueMappings.pushValue(w.kWarenLager, w.cName);
            warenlagerHeader.ValueMappings.pushValue(0, string.Empty);
            lvLieferantenHeader.Add(warenlagerHeader);

            lvLieferanten.setListViewHeader(lvLieferantenHeader);

            // Lieferanten und zugehörige Warenlager aus dArtikel füllen
            foreach (var kvp in dArtikel)
            {
                // The supplier is loaded by id, and rows whose loaded kLieferant is 0 or below are
                // skipped. Their groups then never appear in the list, so they can't be checked or
                // ordered.
                var oAktuellerLieferant = new cylatroLieferant(kvp.Key.kLieferant);
                if (oAktuellerLieferant.kLieferant <= 0)
                    continue;

                // Totals cover only the entries already in the group. For example, 3 at 10.00 plus
                // 2 at 5.00 gives an nAnzahl of 5 and an fEKGesamt of 40. A freight entry appended
                // further down is not included in these row totals.
                double gesamtbestellWert = 0.0;
                double gesamtbestellMenge = 0.0;
                foreach (var lieferArtikel in kvp.Value)
                {
                    gesamtbestellMenge += (double)lieferArtikel.Anzahl;
                    gesamtbestellWert += (double)(lieferArtikel.Anzahl * lieferArtikel.EKNettoAktuell);
                }

                // Stores the display members that the headers refer to. It also stores kLieferant
                // and kWarenlager, which later map a checked or selected row back to its
                // dictionary key.
                var newLieferantenObj = new cylatroObject();
                newLieferantenObj.addOrSetMember("LieferantName", oAktuellerLieferant.cFirma);
                newLieferantenObj.addOrSetMember("nAnzahl", gesamtbestellMenge);
                newLieferantenObj.addOrSetMember("fEKGesamt", gesamtbestellWert);
                newLieferantenObj.addOrSetMember("fMindestbestellwert", oAktuellerLieferant.fMindestbestellwert);
                newLieferantenObj.addOrSetMember("fVersandfreiAb", oAktuellerLieferant.fVersandfreiAb);
                newLieferantenObj.addOrSetMember("kLieferant", kvp.Key.kLieferant);
                newLieferantenObj.addOrSetMember("cName", oAktuellerLieferant.GetValueOrDefault("cName"));
                newLieferantenObj.addOrSetMember("kWarenlager", kvp.Key.kWarenlager);

                // Passing the current item count as the index appends the row at the end of the
                // list.
                lvLieferanten.setDataObject(newLieferantenObj, lvLieferanten.Items.Count);

                // Add Frachtkosten list item to the supplier's articles if the order value is below fVersandfreiAb
                if (oAktuellerLieferant.fFrachtkosten > 0 && (oAktuellerLieferant.fVersandfreiAb == 0 ||
                                                              gesamtbestellWert < oAktuellerLieferant.fVersandfreiAb))
                {
                    // A freight entry is added when the supplier has freight costs and either has
                    // no free-shipping threshold (0) or the group's value is below it. For
                    // example, with fVersandfreiAb 50, a value of 40 and freight of 4.90, one
                    // entry with quantity 1 at 4.90 is appended.
                    var frachtFee = new EinkaufslisteEntity()
                    {
                        cName = "Frachtkosten",
                        fAnzahl = 1,
                        fEKNettoAktuell = (decimal)oAktuellerLieferant.fFrachtkosten,
                    };
                    // Looks up this supplier and warehouse pair and appends the entry to the end
                    // of that group's list. First() throws if no entry matches.
                    // CreateBestellPositionen later turns the appended entry into a position.
                    dArtikel.Where(o => o.Key.kLieferant == oAktuellerLieferant.kLieferant &&
                                        o.Key.kWarenlager == kvp.Key.kWarenlager).First().Value.Add(
                            new LieferArtikelEinkausliste(frachtFee)
                            {
                                Positionstyp = cylatroLieferantenbestellungpos.Positionstypen.Versandkosten
                            });
                }
            }

            // The position list starts empty and is filled only by
            // lvLieferanten_SelectedIndexChanged.
            lvPositionen.ListViewID = 0;
            lvPositionen.SettingsColumnAvailable = SettingsColumn.Select_Columns_Only;

            var lvPositionenHeader = new List<cylatroListViewExHeader>
            {
                new(ColumnId: 1, Order: 0,
                    Text: EinkaufResources.ArtikelEinkaufslisteBestellen_ArtikelEinkaufslisteBestellen_ArtNr_,
                    Tag: string.Empty)
                    { Member = "cArtNr" },
                new(ColumnId: 2, Order: 0,
                    Text: EinkaufResources.ArtikelEinkaufslisteBestellen_ArtikelEinkaufslisteBestellen_Name, Tag: "cName")
                    { Member = "cName" },
                new(ColumnId: 3, Order: 0,
                    Text: EinkaufResources.ArtikelEinkaufslisteBestellen_ArtikelEinkaufslisteBestellen_Lieferant_ArtNr_,
                    Tag: string.Empty)
                    { Member = "cLiefArtNr" },
                new(ColumnId: 4, Order: 0,
                    Text: EinkaufResources.ArtikelEinkaufslisteBestellen_ArtikelEinkaufslisteBestellen_EK_Netto,
                    Tag: string.Empty)
                    { Member = "fEKNettoAktuell", RoundHeader = true, RoundAnzahlStellen = 2, PropertyType = typeof(double) },
                new(ColumnId: 5, Order: 0,
                    Text: EinkaufResources.ArtikelEinkaufslisteBestellen_ArtikelEinkaufslisteBestellen_Menge,
                    Tag: string.Empty)
                    { Member = "fAnzahl", PropertyType = typeof(double), RoundHeader = true, RoundAnzahlStellen = 4 },
                new(ColumnId: 6, Order: 0,
                    Text: EinkaufResources.ArtikelEinkaufslisteBestellen_ArtikelEinkaufslisteBestellen_Aktuelle_Staffel,
                    Tag: string.Empty)
                    { Member = "cStaffelAktuell" },
                new(ColumnId: 7, Order: 0,
                    Text: EinkaufResources.ArtikelEinkaufslisteBestellen_ArtikelEinkaufslisteBestellen_Nächste_Staffel,
                    Tag: string.Empty)
                    { Member = "cStaffelNaechste" }
            };
            // Runs after the headers are set up, so the resource texts replace the designer's
            // default texts last.
            lvPositionen.setListViewHeader(lvPositionenHeader);

            InitializeLocalizations();
        }

        /// <summary>
        /// Creates new Rechnungsanschrift_
        /// </summary>
        /// <returns>New Rechnungsanschrift_</returns>
        private static cylatroLieferantenbestellungra CreateRechnungsAnschrift(cylatroFirma firma)
        {
            // Builds the invoice address for an order from the given company's address fields.
            var rechnungsanschrift = new cylatroLieferantenbestellungra();
            rechnungsanschrift.cFirma = firma.cName;
            rechnungsanschrift.cStrasse = firma.cStrasse;
            rechnungsanschrift.cPLZ = firma.cPLZ;
            rechnungsanschrift.cOrt = firma.cOrt;
            // The country is matched by name. If no country matches, cLandISO is left unset rather
            // than failing.
            var land = cylatroLandList.FindByName(firma.cLand).FirstOrDefault();
            if (land != null) rechnungsanschrift.cLandISO = land.cISO;
            rechnungsanschrift.cTel = firma.cTel;
            rechnungsanschrift.cFax = firma.cFax;
            rechnungsanschrift.cMail = firma.cEMail;

            return rechnungsanschrift;
        }

        /// <summary>
        /// Creates new Lieferanschrift_
        /// </summary>
        /// <param name="relevantWarenlager">To get the address properties from</param>
        /// <returns>New Lieferanschrift_</returns>
        private static cylatroLieferantenbestellungla CreateLieferAnschrift(cylatroWarenlager relevantWarenlager)
        {
            // Builds the delivery address for an order from the warehouse's recipient and contact
            // fields. The customer number is set to empty.
            var lieferanschrift = new cylatroLieferantenbestellungla();
            lieferanschrift.cKundennummer = string.Empty;
            lieferanschrift.cFirma = relevantWarenlager.cEmpfaengerFirma;
            lieferanschrift.cAnrede = relevantWarenlager.cAnsprechpartnerAnrede;
            lieferanschrift.cVorname = relevantWarenlager.cAnsprechpartnerVorname;
            lieferanschrift.cNachname = relevantWarenlager.cAnsprechpartnerName;
            lieferanschrift.cStrasse = relevantWarenlager.cStrasse;
            lieferanschrift.cPLZ = relevantWarenlager.cPLZ;
            lieferanschrift.cOrt = relevantWarenlager.cOrt;
            lieferanschrift.cBundesland = relevantWarenlager.cBundesland;
            // A non-empty cISO member on the warehouse is used as it is. Otherwise the ISO code is
            // looked up from the country name, and FirstOrEmpty's result is used when no country
            // matches.
            lieferanschrift.cLandISO = string.IsNullOrEmpty(relevantWarenlager.GetStringOrDefault("cISO"))
                ? cylatroLandList.FindByName(relevantWarenlager.cLand).FirstOrEmpty().cISO
                : relevantWarenlager.GetStringOrDefault("cISO");
            lieferanschrift.cTel = relevantWarenlager.cAnsprechpartnerTel;
            lieferanschrift.cFax = relevantWarenlager.cAnsprechpartnerFax;
            lieferanschrift.cMail = relevantWarenlager.cAnsprechpartnerEMail;

            return lieferanschrift;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // Closing with Cancel tells the caller that nothing was ordered.
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void btnOrder_Click(object sender, EventArgs e)
        {
            // Nothing is sent unless at least one supplier row is checked; otherwise a message
            // explains why.
            if (lvLieferanten.CheckedCYLATROObjects.Count > 0)
            {
                // The dialog closes with OK only when BestellungAbschicken returns true. On false
                // it stays open, and BestellungAbschicken has already shown its message.
                if (BestellungAbschicken())
                {
                    DialogResult = DialogResult.OK;
                    Close();
                }
            }
            else
            {
                this.GetDependencyResolver().GetInstance<IMessageWindowService>().ShowMessage(EinkaufResources.ArtikelEinkaufslisteBestellen_btnOrder_Click_Sie_müssen_mindestens_einen_Lieferanten_auswählen__damit_bei_ihm_bestellt_werden_kann_, false);
            }
        }

        /// <summary>
        /// Sendet die Bestellung an den Lieferanten und fuegt diese in die DB ein
        /// </summary>
        /// <returns>Ob die Bestellung erfolgreich durchgeführt wurde</returns>
        private bool BestellungAbschicken()
        {
            // Checked rows are grouped by supplier and warehouse, with -1 standing in for a
            // missing member. Each distinct pair becomes exactly one order, even if the same pair
            // were checked twice.
            var gruppierteLieferanten = lvLieferanten.CheckedCYLATROObjects
                .GroupBy(lief => new {
                    Lieferant = lief.GetInt32OrDefault("kLieferant", -1)
                    , Warenlager = lief.GetInt32OrDefault("kWarenlager", -1)
                });
            // This check runs before anything is written. A single invalid supplier id stops the
            // whole run, and no order is created for any row.
            if (gruppierteLieferanten.Any(o => o.Key.Lieferant <= 0))
            {
                this.GetDependencyResolver().GetInstance<IMessageWindowService>().ShowMessage(EinkaufResources.ArtikelEinkaufslisteBestellen_BestellungAbschicken_Die_Daten_von_mind__einem_Lieferanten_scheinen_ungültig_zu_sein__Bitte_öffnen_Sie_dieses_Fenster_erneut__Möglicherweise_wurde_der_Lieferant_zwischenzeitlich_gelöscht_, false);
                return false;
            }

            // Collects the shopping-list row ids from every order, so they can be deleted together
            // at the end.
            var abzuarbeitendeArtikelEinkaufsListenPositionen = new List<long>();

            // Lieferanten durchgehen
            foreach (var entryLieferant in gruppierteLieferanten)
            {
                // Warehouse and supplier are loaded again from the database here, instead of being
                // taken from the list row.
                var oWarenlager = new cylatroWarenlager(entryLieferant.Key.Warenlager);
                var oLieferant = new cylatroLieferant(entryLieferant.Key.Lieferant);

                // The supplier's standard company is used as the order's company. That same
                // company also supplies the invoice address below.
                var oNeueBestellung = CreateLieferantenBestellungForLieferant(oLieferant,
                    oLieferant.nStandardFirma,
                    oWarenlager.kWarenLager);

                // The three snapshot records are only built in memory here. They are inserted
                // below, and their new keys are stored on the order.
                var lieferant = CreateLieferantForBestellung(oLieferant);
                var lieferanschrift = CreateLieferAnschrift(oWarenlager);

                // ==> Rechnungsanschrift_
                var firma = new cylatroFirma(oLieferant.nStandardFirma);
                var rechnungsanschrift = CreateRechnungsAnschrift(firma);
                // <== Rechnungsanschrift_

                oNeueBestellung.kLieferantenBestellungLieferant = lieferant.insertInDB();
                oNeueBestellung.kLieferantenBestellungLA = lieferanschrift.insertInDB();
                oNeueBestellung.kLieferantenBestellungRA = rechnungsanschrift.insertInDB();
                StoredProceduresWrapper.SpLieferantenBestellungErstellen(oNeueBestellung);

                // Erstelle Bestellungspositionen und erhalte Einkaufslisten-Positionen
                var arbeitetteArtikelEinkaufsListenPositionen = CreateBestellPositionen(oWarenlager, oLieferant, oNeueBestellung);
                abzuarbeitendeArtikelEinkaufsListenPositionen.AddRange(arbeitetteArtikelEinkaufsListenPositionen);


                // Only real orders are dispatched with status Erstellt; price requests are left as
                // they are.
                if (cbPreisanfrage.Checked == false)
                    oNeueBestellung.DispatchStatusErstellt(true);
            }

            // Processed shopping-list rows are deleted only for real orders. For a price request
            // they stay in the list. For example, ids 12 and 15 produce "DELETE FROM
            // tArtikelEinkaufsliste WHERE kArtikelEinkaufsliste IN (12,15) ;".
            if (cbPreisanfrage.Checked == false &&
                abzuarbeitendeArtikelEinkaufsListenPositionen.Any())
            {
                DB.executeCommandSQL(string.Format("DELETE FROM tArtikelEinkaufsliste WHERE kArtikelEinkaufsliste IN ({0}) ;",
                    string.Join(",", abzuarbeitendeArtikelEinkaufsListenPositionen.ToArray())));
            }

            // Reaching this line means every group was processed; it is the only path that returns
            // true.
            return true;
        }

        /// <summary>
        /// Writes all positions of one order and returns the shopping-list row ids it used. It
        /// expects _dArtikel to hold an entry for this supplier and warehouse pair; otherwise
        /// First() throws.
        /// </summary>
        private IEnumerable<long> CreateBestellPositionen(cylatroWarenlager warenlager, cylatroLieferant lieferant,
            cylatroLieferantenbestellung lieferantenBestellung)
        {
            var thisLieferantenBestellung =
                _dArtikel.Where(o => o.Key.kLieferant == lieferant.kLieferant &&
                                     o.Key.kWarenlager == warenlager.kWarenLager).First().Key;
            var zuBestellendeArtikel = _dArtikel[thisLieferantenBestellung];

            var userAccountService = this.GetDependencyResolver().GetInstance<IUserAccountService>();
            var steuerermittlungsService = this.GetDependencyResolver().GetInstance<ISteuerermittlungService>();
            FirmaKey currentFirmKey = userAccountService.CurrentUser.PrimaryBenutzerFirmaKey;
            // The tax context uses the current user's primary company seat as the shipping
            // country. The supplier's country is used for both the delivery and the invoice
            // country.
            string firmensitzLandIso = steuerermittlungsService.GetFirmensitzLandIso(currentFirmKey);

            var steuerermittlungsParameter = new SteuerermittlungParameter()
            {
                FirmaKey = currentFirmKey,
                VersandlandIso = firmensitzLandIso,
                LieferadresseLandIso = lieferant.cISO,
                RechnungsadresseLandIso = lieferant.cISO,
            };

            var steuerermittlung = steuerermittlungsService.CreateSteuerermittlung(steuerermittlungsParameter);

            // Positionen je Artikel zusammenfassen
            var currentLieferBatches = zuBestellendeArtikel
                .GroupBy(l => l.ArtikelId)
                .Select(cl =>
                {
                    var firstEntity = cl.First().EinkaufslisteEntity;
                    return new LieferArtikelEinkausliste(new EinkaufslisteEntity()
                    {
                        kArtikel = firstEntity.kArtikel,
                        cArtNr = firstEntity.cArtNr,
                        cLiefArtNr = firstEntity.cLiefArtNr,
                        cName = firstEntity.cName,
                        fAnzahl = cl.Sum(l => l.Anzahl),
                        cNameBeimLieferanten = firstEntity.cNameBeimLieferanten,
                        kSteuerklasse = firstEntity.kSteuerklasse,
                        cHinweis = firstEntity.cHinweis,
                        fEKNettoAktuell = firstEntity.fEKNettoAktuell,
                        nLieferzeit = firstEntity.nLieferzeit
                    });
                });

            // pos numbers the positions from 1. It keeps counting after the loop, so a surcharge
            // position gets the next number.
            var pos = 1;
            double gesamtpositionswert = 0.0;
            double maxMwSt = 0.0;
            foreach (var artikel in currentLieferBatches)
            {
                var position = new cylatroLieferantenbestellungpos();
                position.kLieferantenBestellung = lieferantenBestellung.kLieferantenBestellung;
                position.kArtikel = artikel.ArtikelId;
                position.cArtNr = artikel.ArtNr;
                position.cLieferantenArtNr = artikel.EinkaufslisteEntity.cLiefArtNr;
                position.cName = artikel.Name;
                position.nSort = pos++;

                // If a name exists in the supplier's language, it replaces the shopping-list name.
                if (!string.IsNullOrEmpty(position.Artikel_Alt.GetArtikelNameSprache(lieferant.kSprache, 1)))
                {
                    position.cName = position.Artikel_Alt.GetArtikelNameSprache(lieferant.kSprache, 1);
                }

                position.cLieferantenBezeichnung = artikel.EinkaufslisteEntity.cNameBeimLieferanten;
                position.cNameLieferant = lieferant.cFirma;

                // Unless the supplier is marked input-tax free, the rate comes from the supplier
                // article when it is above 0. Otherwise it comes from the article's tax class,
                // with 0 if the service returns no value. maxMwSt records the highest rate seen so
                // far.
                if (lieferant.nVSTFrei == 0)
                {
                    var liefArtikel = new cylatroLiefartikel(position.kArtikel, lieferant.kLieferant);
                    position.fUST = liefArtikel.fMwSt > 0 ? liefArtikel.fMwSt : Convert.ToDouble(steuerermittlung.GetSteuersatzOnly(new SteuerklasseKey(artikel.EinkaufslisteEntity.kSteuerklasse)).GetValueOrDefault());

                    if (position.fUST > maxMwSt)
                        maxMwSt = position.fUST;
                }
                else
                {
                    position.fUST = 0.0;
                }

                position.fMenge = (double)artikel.Anzahl;
                position.cHinweis = artikel.Hinweis;
                position.fEKNetto = (double)artikel.EKNettoAktuell;
                // Delivery days come from the article first, then from the supplier, then fall
                // back to 0.
                if (artikel.Lieferzeit > 0)
                {
                    position.nLiefertage = artikel.Lieferzeit;
                }
                else if (lieferant.nLieferzeit > 0)
                {
                    position.nLiefertage = lieferant.nLieferzeit;
                }
                else
                {
                    position.nLiefertage = 0;
                }

                // A position that is still Standard and is named Frachtkosten becomes a
                // shipping-cost position. Every other position takes the type from the merged
                // entry.
                if (position.nPosTyp == cylatroLieferantenbestellungpos.Positionstypen.Standard && position.Bezeichnung == "Frachtkosten") position.nPosTyp = cylatroLieferantenbestellungpos.Positionstypen.Versandkosten;
                else position.nPosTyp = artikel.Positionstyp;

                // Shipping and freight positions get maxMwSt, which covers only the positions
                // processed before them. That is why their place at the end of the list matters.
                if (position.cName.Equals("Versandkosten") || position.cName.Equals("Frachtkosten"))
                    position.fUST = maxMwSt;

                // The packaging unit and its quantity are copied from the supplier article only
                // when that unit is not blank.
                if (!String.IsNullOrWhiteSpace(position.Lieferantenartikel.cVPEEinheit))
                {
                    position.cVPEEinheit = position.Lieferantenartikel.cVPEEinheit;
                    position.nVPEMenge = position.Lieferantenartikel.nVPEMenge;
                    position.fMenge = position.fMenge;
                }

                position.setLieferdatum();
                // Each position is written right away through the stored procedure. The running
                // total then adds net price times quantity, freight included.
                StoredProceduresWrapper.SpLieferantenBestellungPosErstellen(lieferantenBestellung, position);

                gesamtpositionswert += position.fEKNetto * position.fMenge;
            }

            // The last tier in RabattStaffel's iteration order whose threshold is strictly below
            // the total is chosen. For example, tiers at 100 (2%) and 500 (5%) and a total of 600
            // give 5% if the tiers are in ascending order.
            if (lieferant.RabattStaffelExists)
            {
                cylatroLieferantrabattstaffel currentStaffel = null;
                foreach (var staffel in lieferant.RabattStaffel)
                {
                    if (staffel.fAb < gesamtpositionswert)
                    {
                        currentStaffel = staffel;
                    }
                }

                if (currentStaffel != null)
                {
                    var rabattPosition = new cylatroLieferantenbestellungpos();
                    rabattPosition.kLieferantenBestellung = lieferantenBestellung.kLieferantenBestellung;
                    rabattPosition.cName = EinkaufResources.ArtikelEinkaufslisteBestellen_CreateBestellPositionen_Rabattstaffel;
                    rabattPosition.kArtikel = 0;
                    rabattPosition.fMenge = 1;
                    // The discount is a negative net price on quantity 1. For example, 600 / 100 *
                    // 5 gives -30.
                    rabattPosition.fEKNetto = -(gesamtpositionswert / 100 * currentStaffel.fRabatt);
                    rabattPosition.cHinweis = string.Format(EinkaufResources
                        .ArtikelEinkaufslisteBestellen_CreateBestellPositionen_Rabatt___0___von__1___2_,
                        currentStaffel.fRabatt, gesamtpositionswert, lieferant.cWaehrungISO);
                    rabattPosition.nPosTyp = cylatroLieferantenbestellungpos.Positionstypen.Fremdkosten;
                    StoredProceduresWrapper.SpLieferantenBestellungPosErstellen(lieferantenBestellung, rabattPosition);
                }
            }

            // When the total is below the supplier's minimum order value and a small-quantity
            // surcharge is set, a flat handling position is added at the highest tax rate found.
            if (gesamtpositionswert < lieferant.fMindestbestellwert && lieferant.fMindermengenzuschlag > 0)
            {
                var bearbeitungsposition = new cylatroLieferantenbestellungpos();
                bearbeitungsposition.cName = EinkaufResources.ArtikelEinkaufslisteBestellen_CreateBestellPositionen_Mindermengenzuschlag;
                bearbeitungsposition.kArtikel = 0;
                bearbeitungsposition.fMenge = 1;
                bearbeitungsposition.fUST = maxMwSt;
                bearbeitungsposition.fEKNetto = lieferant.fMindermengenzuschlag;
                bearbeitungsposition.nPosTyp = cylatroLieferantenbestellungpos.Positionstypen.Bearbeitungspauschale;
                bearbeitungsposition.nSort = pos++;
                var orderPosition = bearbeitungsposition;
                StoredProceduresWrapper.SpLieferantenBestellungPosErstellen(lieferantenBestellung, orderPosition);
            }

            // gebe die Liste an allen angenommenen Lieferartikel
            return zuBestellendeArtikel.Select(item => item.kArtikelEinkaufsliste).Distinct().ToList();
        }

        /// <summary>
        /// Erstellt Lieferant aus Lieferanschrift_
        /// </summary>
        /// <param name="lieferant">Lieferant auf Basis dessen Lieferanschrift_ er erstellt werden soll</param>
        /// <returns>Erstellte Lieferanschrift_</returns>
        private cylatroLieferantenbestellunglieferant CreateLieferantForBestellung(cylatroLieferant lieferant)
        {
            // Copies the supplier's current name and address into a separate record, which the
            // order keeps as its supplier data.
            var bestellLieferant = new cylatroLieferantenbestellunglieferant();
            bestellLieferant.kLieferant = lieferant.kLieferant;
            bestellLieferant.cFirma = lieferant.cFirma;
            bestellLieferant.cFirmenZusatz = lieferant.cFirmenZusatz;
            bestellLieferant.cStrasse = lieferant.cStrasse;
            bestellLieferant.cAdresszusatz = lieferant.cAdresszusatz;
            bestellLieferant.cPLZ = lieferant.cPLZ;
            bestellLieferant.cOrt = lieferant.cOrt;
            bestellLieferant.cBundesland = lieferant.cBundesland;
            bestellLieferant.cLandISO = lieferant.cISO;
            bestellLieferant.cTel = lieferant.cTelZentralle;
            bestellLieferant.cFax = lieferant.cFax;
            bestellLieferant.cMail = lieferant.cEMail;

            return bestellLieferant;
        }

        /// <summary>
        /// Erstellt eine Lieferantenbestellung für Lieferant auf Basis von übergebenem Lieferanten
        /// </summary>
        /// <param name="lieferant">Standardlieferant der Bestellung</param>
        /// <param name="kFirma">Interne FirmenId</param>
        /// <param name="kWarenlager">WarenlagerID</param>
        /// <returns>Neu erstellte Lieferantenbestllung</returns>
        private cylatroLieferantenbestellung CreateLieferantenBestellungForLieferant(cylatroLieferant lieferant, int kFirma, int kWarenlager)
        {
            // The delivery date is today plus the supplier's lead time in days. For example, a
            // lead time of 7 on the 1st gives the 8th.
            var oNeueBestellung = new cylatroLieferantenbestellung()
            {
                kLieferant = lieferant.kLieferant,
                kSprache = lieferant.kSprache,
                cWaehrungISO = lieferant.cWaehrungISO,
                dErstellt = DateTime.Now,
                dLieferdatum = DateTime.Now.AddDays(lieferant.nLieferzeit),

                kBenutzer = BenutzerManager.Current.kAngemeldeterBenutzer,
                kFirma = kFirma,
                kLager = kWarenlager,
                fFaktor = lieferant.WaehrungsFaktor
            };
            // A real order gets an order number. Its status is Open when the global release option
            // is on, and OnApproval otherwise. A price request instead gets its own status and a
            // price-request number.
            if (cbPreisanfrage.Checked == false)
            {
                oNeueBestellung.cEigeneBestellnummer = cylatroLieferantenbestellung.GetLieferantenBestellnummer(oNeueBestellung.kFirma);
                oNeueBestellung.SetStatus(GlobalOptions.LieferantenbestellungFreigeben
                    ? cylatroLieferantenbestellung.Status.Open
                    : cylatroLieferantenbestellung.Status.OnApproval);
            }
            else
            {
                oNeueBestellung.SetStatus(cylatroLieferantenbestellung.Status.PreisanfrageErstellt);
                oNeueBestellung.cEigeneBestellnummer = cylatroLieferantenbestellung.GetPreisanfragenummer(oNeueBestellung.kFirma);
            }

            return oNeueBestellung;
        }

        private void lvLieferanten_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only the first selected row is used; with no selection the position list is cleared.
            if (lvLieferanten.SelectedIndices.Count > 0)
            {
                // Lieferant bestimmen
                cylatroObject oObject = lvLieferanten.GetObjectAt(lvLieferanten.SelectedIndices[0]);
                // Maps the row back to its dictionary entry through the stored kLieferant and
                // kWarenlager members. First() throws if the pair is missing.
                var currentLieferartikel = _dArtikel[_dArtikel
                        .Where(o => o.Key.kLieferant == oObject.GetInt32OrDefault("kLieferant", -1) &&
                                    o.Key.kWarenlager == oObject.GetInt32OrDefault("kWarenlager", -1))
                        .First().Key];

                lvPositionen.setDataObjectList(
                currentLieferartikel
                    .GroupBy(l => l.ArtikelId)
                    .Select(cl =>
                    {
                        var firstArticle = cl.First();
                        // Collects this supplier's tier prices for the article, sorted by
                        // threshold. The current tier is the last one at or below the first
                        // entry's Anzahl, and the next tier is the first one above it. For
                        // example, with tiers at 1, 10 and 50 and an Anzahl of 12, the tiers at 10
                        // and 50 are chosen.
                        var liefArtPreise = cylatroLiefartikelList.FindByArtikel_kArtikel(firstArticle.ArtikelId)
                            .Where(la => la.tLieferant_kLieferant == firstArticle.LieferantId)
                            .SelectMany(la => la.Staffelpreise)
                            .OrderBy(sp => sp.fAb)
                            .ToList();
                        var currentPrice = liefArtPreise.LastOrDefault(sp => (decimal)sp.fAb <= firstArticle.Anzahl);
                        var nextPrice = liefArtPreise.FirstOrDefault(sp => (decimal)sp.fAb > firstArticle.Anzahl);

                        var newObj = new cylatroObject();
                        newObj.addOrSetMember("cArtNr", firstArticle.ArtNr);
                        newObj.addOrSetMember("cName", firstArticle.Name);
                        newObj.addOrSetMember("cLiefArtNr", firstArticle.EinkaufslisteEntity.cLiefArtNr);
                        newObj.addOrSetMember("fEKNettoAktuell", firstArticle.EKNettoAktuell);
                        // The quantity shown is the sum over all entries for the article, matching
                        // how CreateBestellPositionen merges them.
                        newObj.addOrSetMember("fAnzahl", cl.Sum(c => c.Anzahl));

                        // The tier cells stay empty when no matching tier exists. Prices are shown
                        // with 2 decimals and thresholds with 4.
                        if (currentPrice != null)
                            newObj.addOrSetMember("cStaffelAktuell",
                                $"{currentPrice.fPreisNetto:F2} Netto-EK ab Menge {currentPrice.fAb:F4}");
                        if (nextPrice != null)
                            newObj.addOrSetMember("cStaffelNaechste",
                                $"{nextPrice.fPreisNetto:F2} Netto-EK ab Menge {nextPrice.fAb:F4}");

                        return newObj;
                    })
                    .ToList(), false);
            }
            else
            {
                lvPositionen.ClearDataSet();
            }
        }

        /// <summary>
        /// Replaces the designer's fixed texts and help links with resource strings. The
        /// constructor calls it last, after InitializeComponent.
        /// </summary>
        public void InitializeLocalizations()
        {
            cbPreisanfrage.Text = EinkaufResources.ArtikelEinkaufslisteBestellen_InitializeLocalizations_Preisanfrage_erstellen;
            btnOrder.Text = EinkaufResources.ArtikelEinkaufslisteBestellen_InitializeLocalizations__Bestellen;
            btnClose.Text = EinkaufResources.ArtikelEinkaufslisteBestellen_InitializeLocalizations__Abbrechen;
            cylatroDialogHeader1.Description = EinkaufResources.ArtikelEinkaufslisteBestellen_InitializeLocalizations_Hier_können_Sie_die_Bestellungen_noch_einmal_kontrollieren;
            cylatroDialogHeader1.HelpText = EinkaufResources.ArtikelEinkaufslisteBestellen_InitializeLocalizations_Dokumentation;
            cylatroDialogHeader1.Text = EinkaufResources.ArtikelEinkaufslisteBestellen_InitializeLocalizations_Bestellungen_bestätigen;
            gbLieferanten.Text = EinkaufResources.ArtikelEinkaufslisteBestellen_InitializeLocalizations_Lieferantenbestellungen;
            lvLieferanten.HelpURL = EinkaufResources.ArtikelEinkaufslisteBestellen_InitializeLocalizations_http___wiki_cylatro_software_de_;
            gbPositionen.Text = EinkaufResources.ArtikelEinkaufslisteBestellen_InitializeLocalizations_Bestellpositionen;
            lvPositionen.HelpURL = EinkaufResources.ArtikelEinkaufslisteBestellen_Positionen_ListView_Help_Url_InitializeLocalizations_http___wiki_cylatro_software_de_;
            Text = EinkaufResources.ArtikelEinkaufslisteBestellen_InitializeLocalizations_Bestellungen_bestätigen;
        }
    }
}
