/*
 * Moves sales orders and offers between the in-memory order model and the record layer's rows.
 * Load reads the head row, addresses, texts, payment info and positions, and relinks
 * bill-of-materials components to their heads; Save writes the same parts back, numbering a new
 * order before its first insert and optionally notifying workflows. The Change methods edit only
 * the model (customer, addresses, company, tax settings) and, unless given KeinNeubestimmen,
 * redetermine the head's taxation and every position's tax data through SteuernNeuBestimmen. The
 * AddPosition overloads build a position from free text, an article or a shipping method, and each
 * ends in Hinzufuegen, which assigns tax data and appends the position. List order of the
 * positions becomes their stored sort order, so heads of a bill of materials must come before
 * their components.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Data.Contracts.TransferObjects.Verkauf;
using CYLATRO.Database;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.Editors.Core.Contracts.TransferObjects;
using CYLATRO.Wawi.Sales.Types.Shared;
using CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.Domain.Auftrag;
using CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.Domain.Steuern;
using CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.Exceptions;
using CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.TransferObjects.Adressen;
using CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.TransferObjects.Result;
using CYLATRO.Wawi.Verkaufsverwaltung.Core.Domain.Auftrag;
using prireTec;
using prireTec.classes.solsaTec;
using prireTec.classes.solsaTec.Verkauf;
using prireTec.classes.virtualDBClasses;
using cylatroAuftrag = prireTec.classes.solsaTec.Verkauf.cylatroAuftrag;
using NotifyArguments = cyteVo.NotifyArguments;

namespace CYLATRO.Wawi.Verkaufsverwaltung.Core.ApplicationServices
{
    /// <summary>
    /// The orders as <see cref="IAuftragModel"/>s (in no file; written from their callers): kept in the record layer's
    /// tables of the order (Verkauf.tAuftrag, tAuftragAdresse, tAuftragText, tAuftragZahlungsinfo, tAuftragPosition), values as
    /// parameters; a new order takes the company's next number of the number range "Auftrag" (an offer "Angebot"), as the
    /// sales core's order from an offer does. A value whose column no file names is written under the chosen column only
    /// where the table has it (the record layer writes the table's columns alone).
    /// </summary>
    public partial class VerkaufAuftragService
    {
        /// <summary>
        /// Builds an empty model of the given type whose head carries the logged-in user, so Save
        /// writes that user unless a caller sets another; Save treats the model as new while its
        /// head key is zero or less.
        /// </summary>
        public IAuftragModel CreateModel(Auftragstyp auftragstyp)
        {
            var auftrag = new AuftragModel(auftragstyp);
            auftrag.Kopf.BenutzerKey = new BenutzerKey(DB.kAngemeldeterBenutzer);
            return auftrag;
        }

        /// <summary>
        /// Returns null for a null key, a key of zero or less, or a key whose head row fillFromDB
        /// doesn't find; otherwise rebuilds the whole model from the head row and its child tables.
        /// </summary>
        public IAuftragModel Load(VerkaufAuftragKey auftragKey, IDatabaseConnection connection = null)
        {
            // Stand-in: the record layer reads on its own connection; a caller's connection is not used.
            var oAuftrag = new cylatroAuftrag();
            // The short-circuit order means fillFromDB is only ever called with a positive key.
            if (auftragKey == null || auftragKey.kAuftrag <= 0 || !oAuftrag.fillFromDB(auftragKey.kAuftrag))
                return null;

            // KundeKey stays null for a missing or non-positive customer, while customer group and
            // company are always wrapped, even when the stored value is 0.
            var auftrag = new AuftragModel(oAuftrag.Auftragstyp)
            {
                KundeKey = oAuftrag.kKunde > 0 ? new KundeKey(oAuftrag.kKunde.Value) : null,
                Kundennummer = oAuftrag.cKundenNr,
                KundenGruppeKey = new KundenGruppeKey(oAuftrag.kKundenGruppe),
                FirmaKey = new FirmaKey(oAuftrag.kFirma),
                VersandlandIso = oAuftrag.cVersandlandISO,
                VersandlandWaehrung = oAuftrag.cVersandlandWaehrung,
                VersandlandWaehrungFaktor = oAuftrag.fVersandlandWaehrungFaktor,
                Steuersonderbehandlung = oAuftrag.Steuersonderbehandlung,
                ZahlungszielTage = oAuftrag.nZahlungszielTage
            };
            AuftragKopfModel kopf = auftrag.Kopf;
            kopf.AuftragKey = oAuftrag.AuftragKey;
            kopf.Auftragsnummer = oAuftrag.cAuftragsNr;
            kopf.Auftragsdatum = oAuftrag.dErstellt;
            // Datum yields null for an empty column, so an unset external date stays null instead
            // of becoming a default date.
            kopf.ExternesAuftragsdatum = Datum(oAuftrag, "dErstelltExtern");
            kopf.ExterneAuftragsnummer = oAuftrag.cExterneAuftragsnummer;
            // Columns the record class doesn't expose as members are read by name through
            // getSafe/getInt; Save writes them back the same way with set.
            kopf.Kundenauftragsnummer = oAuftrag.getSafe("cKundenauftragsnummer");
            // Only a missing platform gives null here; a stored 0 still becomes a PlattformKey of
            // 0.
            kopf.PlattformKey = oAuftrag.kPlattform.HasValue ? new PlattformKey(oAuftrag.kPlattform.Value) : null;
            kopf.SpracheKey = new SpracheKey(oAuftrag.kSprache);
            kopf.BenutzerKey = new BenutzerKey(oAuftrag.kBenutzer);
            // A null shop is read as shop 0, matching Save, which writes 0 for a null ShopKey.
            kopf.ShopKey = new ShopKey(oAuftrag.kShop ?? 0);
            // Only a positive Amazon user gives a key; 0 or an empty column leaves AmazonUserKey
            // null.
            kopf.AmazonUserKey = oAuftrag.getInt("kAmazonUser") > 0 ? new AmazonUserKey(oAuftrag.getInt("kAmazonUser")) : null;
            kopf.WaehrungIso = oAuftrag.cWaehrung;
            kopf.Faktor = oAuftrag.fFaktor;
            kopf.EbayUsername = oAuftrag.cEbayUsername;
            kopf.ShopZahlungsmodul = oAuftrag.cShopZahlungsmodul;
            // Payment and shipping method keys are null for values of zero or less, so a 0 written
            // by Save reads back as "none".
            kopf.ZahlungsartKey = oAuftrag.kZahlungsart > 0 ? new ZahlungsartKey(oAuftrag.kZahlungsart) : null;
            kopf.VersandartKey = oAuftrag.kVersandArt > 0 ? new VersandartKey(oAuftrag.kVersandArt.Value) : null;
            kopf.PremiumVersand = oAuftrag.getInt("nPremiumVersand");
            kopf.AmazonServiceLevel = oAuftrag.getSafe("cAmazonServiceLevel");
            kopf.IstKomplettAusgeliefert = oAuftrag.KomplettAusgeliefertStatus;
            kopf.Auslieferdatum = Datum(oAuftrag, "dAuslieferung");
            // The stored integer is cast straight to Steuertyp; Save casts it back, so the two
            // stay symmetric.
            kopf.Steuereinstellung = (Steuertyp)oAuftrag.nSteuereinstellung;
            kopf.UstId = oAuftrag.cUstId;
            kopf.IstReadOnly = oAuftrag.nIstReadOnly;
            kopf.IstExterneRechnung = oAuftrag.nIstExterneRechnung;
            // Any non-zero nStorno counts as cancelled; Save always writes 1 or 0.
            kopf.IstStorniert = oAuftrag.getInt("nStorno") != 0;
            kopf.Lieferprioritaet = oAuftrag.nLieferPrioritaet;
            // Pending follows the same non-zero rule as nStorno.
            kopf.Pending = oAuftrag.getInt("nPending") != 0;

            // Each billing-type row sets the billing address and every other type the delivery
            // address; if a type has several rows, the last one read wins, and a type with no row
            // keeps the model's default flag.
            foreach (cylatroAuftragadresse oAdresse in cylatroAuftragadresseList.FindByAuftrag(oAuftrag.kAuftrag))
            {
                Adressfelder adresse = AlsAdressfelder(oAdresse);
                if (oAdresse.Adresstyp == AdressTyp.Rechnungsadresse)
                {
                    auftrag.Rechnungsadresse = adresse;
                    auftrag.HatRechnungsadresse = true;
                }
                else
                {
                    auftrag.Lieferadresse = adresse;
                    auftrag.HatLieferadresse = true;
                }
            }

            // Texts are set only when a text row exists; otherwise the model keeps its initial
            // texts.
            var oText = new cylatroAuftragtext();
            if (oText.fillFromDB(oAuftrag.kAuftrag))
            {
                // Texte is cast to the concrete AuftragTexteModel to set its properties.
                var texte = (AuftragTexteModel)auftrag.Texte;
                texte.Hinweis = oText.cHinweis;
                texte.Anmerkung = oText.cAnmerkung;
                texte.Drucktext = oText.cDrucktext;
            }

            // Payment info is read by kAuftrag; without a row the model's payment info keeps its
            // initial values.
            var oZahlungsinfo = new cylatroAuftragzahlungsinfo();
            if (oZahlungsinfo.fillFromDB("SELECT * FROM Verkauf.tAuftragZahlungsinfo WHERE kAuftrag = @kAuftrag", new pelriTix("@kAuftrag", oAuftrag.kAuftrag)))
            {
                auftrag.Zahlungsinfo.Verwendungszweck = oZahlungsinfo.getSafe("cVerwendungszweck");
                auftrag.Zahlungsinfo.Rechnungskauftext = oZahlungsinfo.getSafe("cRechnungskauftext");
            }

            // Bill-of-materials links are built in two passes: heads are indexed by their position
            // key, components remember their head's key, and both meet after all positions are
            // read, so a component listed before its head still finds it.
            var dStuecklisten = new Dictionary<int, AuftragPositionModel>();
            var lStuecklistenteile = new List<KeyValuePair<AuftragPositionModel, int>>();
            // Sorting by nSort restores the order Save wrote (1, 2, 3, ...), which is also the
            // order the next Save keeps.
            foreach (cylatroAuftragposition oPosition in cylatroAuftragpositionList.FindByAuftrag(oAuftrag.kAuftrag).OrderBy(p => p.nSort))
            {
                var position = new AuftragPositionModel(oPosition.Positionstyp, oPosition.kArtikel > 0 ? new ArtikelKey(oPosition.kArtikel.Value) : null)
                {
                    AuftragPositionKey = new VerkaufAuftragPositionKey(oPosition.kAuftragPosition),
                    Artikelnummer = oPosition.cArtNr,
                    Bezeichnung = oPosition.cName,
                    NameStandard = oPosition.cNameStandard,
                    Einheit = oPosition.cEinheit,
                    Hinweis = oPosition.cHinweis,
                    Menge = oPosition.fAnzahl,
                    Rabatt = oPosition.fRabatt,
                    MwSt = oPosition.fMwSt,
                    VkPreisNetto = oPosition.fVkNetto,
                    VkNettoGesamt = oPosition.fVkNettoGesamt,
                    VkBruttoGesamt = oPosition.fVkBruttoGesamt,
                    EkPreisNetto = oPosition.fEkNetto,
                    EbayTransactionKey = oPosition.getInt("kEbayTransaction"),
                    AmazonBestellungPosKey = oPosition.kAmazonBestellungPos > 0 ? new AmazonAuftragPositionKey(oPosition.kAmazonBestellungPos.Value) : null,
                    SteuerklasseKey = oPosition.kSteuerklasse > 0 ? new SteuerklasseKey(oPosition.kSteuerklasse.Value) : null,
                    SteuerschluesselKey = oPosition.kSteuerschluessel > 0 ? new SteuerschluesselKey(oPosition.kSteuerschluessel.Value) : null
                };
                // The head test comes first because Save stores a head's own key in
                // kAuftragStueckliste; without the else, a head would also be queued as its own
                // component.
                if (oPosition.IstStückliste)
                {
                    position.IsStuecklistenVater = true;
                    dStuecklisten[oPosition.kAuftragPosition] = position;
                }
                else if (oPosition.kAuftragStueckliste > 0)
                {
                    lStuecklistenteile.Add(new KeyValuePair<AuftragPositionModel, int>(position, oPosition.kAuftragStueckliste.Value));
                }
                // Every position is added, heads and components alike; the link to the head is
                // only a reference between entries of this one list.
                auftrag.Positionen.Add(position);
            }
            // A component whose head key matches no position of this order keeps Vater null and is
            // saved later without a head key.
            foreach (KeyValuePair<AuftragPositionModel, int> teil in lStuecklistenteile)
            {
                if (dStuecklisten.TryGetValue(teil.Value, out AuftragPositionModel vater))
                    teil.Key.Vater = vater;
            }
            return auftrag;
        }

        /// <summary>
        /// Wraps the flag into default options, so UpdateShop keeps its default.
        /// </summary>
        public VerkaufAuftragKey Save(IAuftragModel auftrag, bool notifyWorkflows)
        {
            return Save(auftrag, new AuftragSaveOptions { NotifyWorkflows = notifyWorkflows });
        }

        /// <summary>
        /// Saves, then replaces the caller's reference with a fresh Load of the same key, so the
        /// caller holds what the database now returns (e.g. new position keys and the order
        /// number); Load gives null if the row can't be read.
        /// </summary>
        public VerkaufAuftragKey Save(ref IAuftragModel auftrag, bool notifyWorkflows)
        {
            VerkaufAuftragKey auftragKey = Save(auftrag, notifyWorkflows);
            auftrag = Load(auftragKey);
            return auftragKey;
        }

        /// <summary>
        /// Writes the head row first, because addresses, texts, payment info, positions and custom
        /// fields all need its kAuftrag; notification comes last, after every row is written.
        /// </summary>
        public VerkaufAuftragKey Save(IAuftragModel auftrag, AuftragSaveOptions options = null)
        {
            // Null options count as defaults, so workflows are notified only when a caller asks
            // for it.
            options = options ?? new AuftragSaveOptions();
            // The model must be the concrete AuftragModel; any other IAuftragModel implementation
            // throws InvalidCastException here.
            var model = (AuftragModel)auftrag;
            AuftragKopfModel kopf = model.Kopf;
            bool bNeu = kopf.AuftragKey.kAuftrag <= 0;
            // Without a FirmaKey the order is stored under company 0 and, if new, numbered from
            // company 0's range.
            int kFirma = model.FirmaKey?.kFirma ?? 0;

            var oAuftrag = new cylatroAuftrag();
            // The type and number are set only on insert; an existing order keeps its stored type
            // and number even if the model's type differs.
            if (bNeu)
            {
                oAuftrag.Auftragstyp = model.Auftragstyp;
                // Offers draw from the "Angebot" range and every other type from "Auftrag", so
                // offers and orders are numbered separately per company.
                oAuftrag.cAuftragsNr = cylatroLaufendenummern.GetNextLaufendeNummer(kFirma, model.Auftragstyp == Auftragstyp.Angebot ? "Angebot" : "Auftrag", true);
            }
            else
            {
                // The stored row is loaded first so that columns not assigned below keep their
                // stored values in the update.
                oAuftrag.fillFromDB(kopf.AuftragKey.kAuftrag);
                // UpdateShop applies only to existing orders; a new order never gets nHatUpload
                // set here.
                if (options.UpdateShop)
                    oAuftrag.nHatUpload = false;
            }
            oAuftrag.kFirma = kFirma;
            oAuftrag.kKunde = model.KundeKey?.kKunde;
            oAuftrag.cKundenNr = model.Kundennummer;
            oAuftrag.kKundenGruppe = model.KundenGruppeKey?.kKundenGruppe ?? 0;
            // Without a user key the order is stored under the logged-in user.
            oAuftrag.kBenutzer = kopf.BenutzerKey?.kBenutzer ?? DB.kAngemeldeterBenutzer;
            oAuftrag.dErstellt = kopf.Auftragsdatum;
            oAuftrag.cExterneAuftragsnummer = kopf.ExterneAuftragsnummer;
            oAuftrag.kPlattform = kopf.PlattformKey?.kPlattform;
            oAuftrag.kSprache = kopf.SpracheKey?.kSprache ?? 0;
            oAuftrag.kShop = kopf.ShopKey?.kShop ?? 0;
            oAuftrag.cWaehrung = kopf.WaehrungIso;
            oAuftrag.fFaktor = kopf.Faktor;
            oAuftrag.cEbayUsername = kopf.EbayUsername;
            oAuftrag.cShopZahlungsmodul = kopf.ShopZahlungsmodul;
            // A missing payment method is stored as 0, while a missing shipping method is stored
            // as null; Load reads both as "no key".
            oAuftrag.kZahlungsart = kopf.ZahlungsartKey?.kZahlungsart ?? 0;
            oAuftrag.kVersandArt = kopf.VersandartKey?.kVersandart;
            oAuftrag.KomplettAusgeliefertStatus = kopf.IstKomplettAusgeliefert;
            oAuftrag.nSteuereinstellung = (int)kopf.Steuereinstellung;
            oAuftrag.Steuersonderbehandlung = model.Steuersonderbehandlung;
            oAuftrag.cUstId = kopf.UstId;
            oAuftrag.nIstReadOnly = kopf.IstReadOnly;
            oAuftrag.nIstExterneRechnung = kopf.IstExterneRechnung;
            oAuftrag.nLieferPrioritaet = kopf.Lieferprioritaet;
            oAuftrag.cVersandlandISO = model.VersandlandIso;
            oAuftrag.cVersandlandWaehrung = model.VersandlandWaehrung;
            oAuftrag.fVersandlandWaehrungFaktor = model.VersandlandWaehrungFaktor;
            oAuftrag.nZahlungszielTage = model.ZahlungszielTage;
            // Cancellation is stored as 1 or 0, which Load reads back with its non-zero test.
            oAuftrag.set("nStorno", kopf.IstStorniert ? 1 : 0);
            // The chosen columns of the values no file names a column for (written where Verkauf.tAuftrag has them).
            oAuftrag.set("dErstelltExtern", kopf.ExternesAuftragsdatum);
            oAuftrag.set("cKundenauftragsnummer", kopf.Kundenauftragsnummer);
            oAuftrag.set("kAmazonUser", kopf.AmazonUserKey?.kUser);
            oAuftrag.set("nPremiumVersand", kopf.PremiumVersand);
            oAuftrag.set("cAmazonServiceLevel", kopf.AmazonServiceLevel);
            oAuftrag.set("dAuslieferung", kopf.Auslieferdatum);
            oAuftrag.set("nPending", kopf.Pending ? 1 : 0);
            // The insert/update choice rests only on the head key; Save doesn't check whether an
            // existing key's row was found.
            if (bNeu)
                oAuftrag.insertInDB();
            else
                oAuftrag.updateInDB();
            // After the insert the record carries its new key; writing key and number back into
            // the model makes a second Save of the same model update instead of inserting again.
            int kAuftrag = oAuftrag.kAuftrag;
            kopf.AuftragKey = new VerkaufAuftragKey(kAuftrag);
            kopf.Auftragsnummer = oAuftrag.cAuftragsNr;

            // An address is written only while its Has flag is set; clearing the flag passes null,
            // so SpeichereAdresse returns and any stored row is left as it was.
            SpeichereAdresse(model, kAuftrag, AdressTyp.Rechnungsadresse, model.HatRechnungsadresse ? model.Rechnungsadresse : null);
            SpeichereAdresse(model, kAuftrag, AdressTyp.Lieferadresse, model.HatLieferadresse ? model.Lieferadresse : null);

            var texte = (AuftragTexteModel)model.Texte;
            // A new order gets a text row only if Hinweis or Anmerkung is non-empty, so a
            // Drucktext alone is not stored on the first save; an existing order always writes its
            // texts, so emptied texts overwrite the stored ones.
            if (!bNeu || !string.IsNullOrEmpty(texte.Hinweis) || !string.IsNullOrEmpty(texte.Anmerkung))
                new cylatroAuftragtext { kAuftrag = kAuftrag, cHinweis = texte.Hinweis, cAnmerkung = texte.Anmerkung, cDrucktext = texte.Drucktext }.saveInDB();

            // Payment info is written only when one of its two texts is non-empty; an existing row
            // is reused, otherwise a new one is bound to kAuftrag, and clearing both texts leaves
            // a stored row untouched.
            if (!string.IsNullOrEmpty(model.Zahlungsinfo.Verwendungszweck) || !string.IsNullOrEmpty(model.Zahlungsinfo.Rechnungskauftext))
            {
                var oZahlungsinfo = new cylatroAuftragzahlungsinfo();
                if (!oZahlungsinfo.fillFromDB("SELECT * FROM Verkauf.tAuftragZahlungsinfo WHERE kAuftrag = @kAuftrag", new pelriTix("@kAuftrag", kAuftrag)))
                    oZahlungsinfo.kAuftrag = kAuftrag;
                oZahlungsinfo.set("cVerwendungszweck", model.Zahlungsinfo.Verwendungszweck);
                oZahlungsinfo.set("cRechnungskauftext", model.Zahlungsinfo.Rechnungskauftext);
                oZahlungsinfo.saveInDB();
            }

            // Sort numbers start at 1 from the prefix increment, so three positions get 1, 2 and
            // 3. A component reads its head's key while it is saved, so a new head must come
            // earlier in the list to have its key by then.
            int nSort = 0;
            foreach (AuftragPositionModel position in model.Positionen)
                SpeicherePosition(position, kAuftrag, ++nSort);
            // Custom fields are written after the positions, once the head key is final.
            SpeichereEigeneFelder(model, kAuftrag);

            // Stand-in: no file names where the shipping boxes keep the delivery address; UpdateVersandBoxen changes nothing.
            if (options.NotifyWorkflows)
            {
                // A new order is announced as an insert and an existing one as an update; offers
                // and all other types are dispatched as different objects.
                NotifyArguments eArgument = bNeu ? NotifyArguments.Insert : NotifyArguments.Update;
                if (model.Auftragstyp == Auftragstyp.Angebot)
                    cyteVo.cyteVo.NotifyReceiver(new DispatchableAngebot(kAuftrag), 1, eArgument);
                else
                    cyteVo.cyteVo.NotifyReceiver(new DispatchableAuftrag(kAuftrag), 1, eArgument);
            }
            // The key returned is the one written into the model above, the new key for an insert.
            return kopf.AuftragKey;
        }

        /// <summary>
        /// Writes the custom fields' values set on the order (Verkauf.tAuftragAttribut, the value language-neutral in
        /// Verkauf.tAuftragAttributSprache with kSprache 0); a field the order already has gets the new value.
        /// </summary>
        private static void SpeichereEigeneFelder(AuftragModel auftrag, int kAuftrag)
        {
            // Each field's attribute row is looked up by order and attribute and inserted only if
            // missing, so saving twice never creates a second attribute row for a field.
            foreach (AuftragEigenesFeld feld in auftrag.EigeneFelder.Values)
            {
                var oAttribut = new cylatroAuftragattribut();
                if (!oAttribut.fillFromDB("SELECT * FROM Verkauf.tAuftragAttribut WHERE kAuftrag = @kAuftrag AND kAttribut = @kAttribut",
                        new pelriTix("@kAuftrag", kAuftrag), new pelriTix("@kAttribut", feld.EigenesFeldKey.kAttribut)))
                {
                    oAttribut = new cylatroAuftragattribut { kAuftrag = kAuftrag, kAttribut = feld.EigenesFeldKey.kAttribut };
                    oAttribut.insertInDB();
                }
                // All of the attribute's language rows are deleted before one row with kSprache 0
                // is inserted, so after each Save a field has exactly one value row and values
                // stored under other languages are gone.
                DB.executeNonQuery("DELETE FROM Verkauf.tAuftragAttributSprache WHERE kAuftragAttribut = @kAuftragAttribut",
                    new pelriTix("@kAuftragAttribut", oAttribut.kAuftragAttribut));
                // All four value columns are written from the field, whichever of them it actually
                // uses.
                var oWert = new cylatroAuftragattributsprache { kAuftragAttribut = oAttribut.kAuftragAttribut, kSprache = 0, cWertVarchar = feld.WertVarchar };
                oWert.set("nWertInt", feld.WertInt);
                oWert.set("fWertDecimal", feld.WertDecimal);
                oWert.set("dWertDateTime", feld.WertDateTime);
                oWert.insertInDB();
            }
        }

        private static void SpeichereAdresse(AuftragModel auftrag, int kAuftrag, AdressTyp adressTyp, IAdressfelder adresse)
        {
            // A null address writes nothing; this is how Save skips an address whose Has flag is
            // off.
            if (adresse == null)
                return;
            new cylatroAuftragadresse
            {
                // The address is tied to the order's customer, or to customer 0 when the order has
                // none.
                kAuftrag = kAuftrag, kKunde = auftrag.KundeKey?.kKunde ?? 0, Adresstyp = adressTyp,
                cFirma = adresse.Firma, cZusatz = adresse.FirmaZusatz, cAnrede = adresse.Anrede, cTitel = adresse.Titel, cVorname = adresse.Vorname,
                cName = adresse.Name, cStrasse = adresse.Strasse, cAdressZusatz = adresse.AdresseZusatz, cPLZ = adresse.Postleitzahl, cOrt = adresse.Ort,
                cBundesland = adresse.Bundesland, cLand = adresse.Land, cISO = adresse.LandIso, cTel = adresse.Telefon, cMobil = adresse.Mobil,
                cFax = adresse.Fax, cMail = adresse.EMailAdresse, cUstId = adresse.UstId
            }.saveInDB();
        }

        /// <summary>
        /// Writes the position; a head of a bill of materials is its own bill of materials (kAuftragStueckliste), its
        /// components name it. Totals the caller left empty are the unit price times the quantity less the discount.
        /// </summary>
        private static void SpeicherePosition(AuftragPositionModel position, int kAuftrag, int nSort)
        {
            // Net total: a fixed value wins, then a non-zero VkNettoGesamt already on the
            // position, else unit price × quantity less the discount percent; e.g. 10 × 3 with 5 %
            // discount gives 10 × 3 × 95 / 100 = 28.5.
            decimal fNettoGesamt = position.WertNettoGesamtFixiert ?? (position.VkNettoGesamt != 0m ? position.VkNettoGesamt
                : position.VkPreisNetto * position.Menge * (100m - position.Rabatt) / 100m);
            // Gross total: a fixed value, then a non-zero VkBruttoGesamt, else the net total plus
            // VAT percent, unrounded; e.g. 28.5 at 19 % gives 28.5 × 119 / 100 = 33.915.
            decimal fBruttoGesamt = position.WertBruttoGesamtFixiert ?? (position.VkBruttoGesamt != 0m ? position.VkBruttoGesamt
                : fNettoGesamt * (100m + position.MwSt) / 100m);
            // kAuftragStueckliste takes the head's current key, which is why heads must be saved
            // before their components.
            var oPosition = new cylatroAuftragposition
            {
                kAuftrag = kAuftrag, kArtikel = position.ArtikelKey?.kArtikel, cArtNr = position.Artikelnummer, cName = position.Bezeichnung,
                cNameStandard = position.NameStandard, cEinheit = position.Einheit, cHinweis = position.Hinweis, Positionstyp = position.Positionstyp,
                fAnzahl = position.Menge, fRabatt = position.Rabatt, fMwSt = position.MwSt, fVkNetto = position.VkPreisNetto, fEkNetto = position.EkPreisNetto,
                fVkNettoGesamt = fNettoGesamt, fVkBruttoGesamt = fBruttoGesamt, kSteuerklasse = position.SteuerklasseKey?.kSteuerklasse,
                kSteuerschluessel = position.SteuerschluesselKey?.kSteuerschluessel, kAmazonBestellungPos = position.AmazonBestellungPosKey?.kAmazonBestellungPos,
                kAuftragStueckliste = position.Vater?.AuftragPositionKey.kAuftragPosition, nSort = nSort
            };
            // The eBay transaction is written by column name, as Load reads it.
            oPosition.set("kEbayTransaction", position.EbayTransactionKey);
            // A position with a key is updated in place and returns early; only new positions go
            // through the insert below.
            if (position.AuftragPositionKey.kAuftragPosition > 0)
            {
                oPosition.kAuftragPosition = position.AuftragPositionKey.kAuftragPosition;
                oPosition.updateInDB();
                return;
            }
            // insertInDB returns the new key; storing it in the model makes the next Save update
            // this position instead of inserting it again.
            position.AuftragPositionKey = new VerkaufAuftragPositionKey(oPosition.insertInDB());
            // A new head learns its own key only after the insert, so it needs a second write to
            // store that key as its kAuftragStueckliste; existing heads already have it from their
            // first save.
            if (position.IsStuecklistenVater)
            {
                oPosition.kAuftragStueckliste = position.AuftragPositionKey.kAuftragPosition;
                oPosition.updateInDB();
            }
        }

        /// <summary>
        /// Sets the customer, number and group in the model only; nothing is written until Save. A
        /// null ebayUsername keeps the current eBay user name.
        /// </summary>
        public void ChangeKunde(IAuftragModel auftrag, KundeKey kundeKey, string kundennummer, KundenGruppeKey kundenGruppeKey,
            bool rechnungsadresseUebernehmen = false, bool lieferadresseUebernehmen = false, bool zahlungszielUebernehmen = false,
            string ebayUsername = null)
        {
            var model = (AuftragModel)auftrag;
            model.KundeKey = kundeKey;
            model.Kundennummer = kundennummer;
            model.KundenGruppeKey = kundenGruppeKey;
            if (ebayUsername != null)
                model.Kopf.EbayUsername = ebayUsername;
            // The customer's billing address is read once and copied into the billing and/or
            // delivery address; taxes are not redetermined for either copy. kundeKey must be
            // non-null whenever one of the three flags is set, since its kKunde is read.
            if (rechnungsadresseUebernehmen || lieferadresseUebernehmen)
            {
                cylatroAdresse oAdresse = cylatroKunde.GetRechnungsAdresse(kundeKey.kKunde);
                if (oAdresse != null && rechnungsadresseUebernehmen)
                    ChangeRechnungsadresse(auftrag, AlsAdressfelder(oAdresse), SteuernNeuBerechnenType.KeinNeubestimmen);
                if (oAdresse != null && lieferadresseUebernehmen)
                    ChangeLieferadresse(auftrag, AlsAdressfelder(oAdresse), SteuernNeuBerechnenType.KeinNeubestimmen);
            }
            // The payment term is taken from the customer record only when asked; otherwise the
            // order's term stays.
            if (zahlungszielUebernehmen)
                model.ZahlungszielTage = new cylatroKunde(kundeKey.kKunde).nZahlungsziel;
        }

        public void ChangeRechnungsadresse(IAuftragModel auftrag, IAdressfelder adresse, SteuernNeuBerechnenType steuernNeuBerechnen)
        {
            var model = (AuftragModel)auftrag;
            // A copy is stored, so later changes to the caller's address object don't reach the
            // model.
            model.Rechnungsadresse = Kopie(adresse);
            model.HatRechnungsadresse = true;
            SteuernNeuBestimmen(model, steuernNeuBerechnen);
        }

        public void ChangeLieferadresse(IAuftragModel auftrag, IAdressfelder adresse, SteuernNeuBerechnenType steuernNeuBerechnen)
        {
            var model = (AuftragModel)auftrag;
            model.Lieferadresse = Kopie(adresse);
            model.HatLieferadresse = true;
            // The shipping country follows the delivery address only when it names a country, and
            // is set before SteuernNeuBestimmen runs; this happens even with KeinNeubestimmen.
            if (!string.IsNullOrEmpty(adresse.LandIso))
                model.VersandlandIso = adresse.LandIso;
            SteuernNeuBestimmen(model, steuernNeuBerechnen);
        }

        /// <summary>
        /// The company and its VAT ID are set before the currency lookup, so when the lookup throws
        /// WaehrungMissingException the company has already changed while country and currency stay
        /// as before.
        /// </summary>
        public void ChangeFirma(IAuftragModel auftrag, FirmaKey firmaKey, string versandlandIso, SteuernNeuBerechnenType steuernNeuBerechnen)
        {
            var model = (AuftragModel)auftrag;
            SetFirmaKeys(auftrag, firmaKey);
            // The shipping country's currency and its factor come from tLand joined to tWaehrung;
            // a null country is queried as an empty code.
            System.Data.DataTable oWaehrung = DB.getDataRows("SELECT tWaehrung.cEAMapping, tWaehrung.fFaktor FROM tLand JOIN tWaehrung ON tWaehrung.cEAMapping = tLand.cWaehrung WHERE tLand.cISO = @cISO",
                new pelriTix("@cISO", versandlandIso ?? ""));
            if (oWaehrung.Rows.Count == 0)
                throw new WaehrungMissingException(versandlandIso);
            model.VersandlandIso = versandlandIso;
            // The first matching row is used, converted with the invariant culture.
            model.VersandlandWaehrung = Convert.ToString(oWaehrung.Rows[0]["cEAMapping"], CultureInfo.InvariantCulture);
            model.VersandlandWaehrungFaktor = Convert.ToDecimal(oWaehrung.Rows[0]["fFaktor"], CultureInfo.InvariantCulture);
            SteuernNeuBestimmen(model, steuernNeuBerechnen);
        }

        public void SetFirmaKeys(IAuftragModel auftrag, FirmaKey firmaKey)
        {
            var model = (AuftragModel)auftrag;
            model.FirmaKey = firmaKey;
            // The head's VAT ID is replaced by the company's cUSTID; a null key is queried as
            // company 0.
            model.Kopf.UstId = DB.getScalar("SELECT cUSTID FROM tFirma WHERE kFirma = @kFirma", new pelriTix("@kFirma", firmaKey?.kFirma ?? 0));
        }

        public void ChangeSteuereinstellungen(IAuftragModel auftrag, Steuersonderbehandlung steuersonderbehandlung, TaxReference steuerbezug,
            SteuernNeuBerechnenType steuernNeuBerechnen)
        {
            var model = (AuftragModel)auftrag;
            // Both tax settings are stored before SteuernNeuBestimmen, so any redetermination uses
            // the new values.
            model.Steuersonderbehandlung = steuersonderbehandlung;
            model.Steuerbezug = steuerbezug;
            SteuernNeuBestimmen(model, steuernNeuBerechnen);
        }

        public IVersandartModel GetVersandart(VersandartKey versandartKey, SpracheKey spracheKey)
        {
            // The LEFT JOIN keeps the shipping method even without a name in the asked language;
            // null keys are queried as 0.
            System.Data.DataTable oVersandart = DB.getDataRows("SELECT tversandart.cName, tVersandartSprache.cName AS cNameSprache FROM tversandart " +
                "LEFT JOIN dbo.tVersandartSprache ON tVersandartSprache.kVersandArt = tversandart.kVersandArt AND tVersandartSprache.kSprache = @kSprache " +
                "WHERE tversandart.kVersandArt = @kVersandArt",
                new pelriTix("@kVersandArt", versandartKey?.kVersandart ?? 0), new pelriTix("@kSprache", spracheKey?.kSprache ?? 0));
            // An unknown shipping method yields null, not an empty model.
            if (oVersandart.Rows.Count == 0)
                return null;
            // A missing or empty translated name falls back to the base name.
            string cName = oVersandart.Rows[0]["cNameSprache"] as string;
            return new VersandartModel(versandartKey, string.IsNullOrEmpty(cName) ? oVersandart.Rows[0]["cName"] as string : cName);
        }

        public IPositionAddResult AddPosition(IAuftragModel auftrag, Positionstyp positionstyp, string bezeichnung = null,
            ISteuerermittlungResult steuerdaten = null, ISteuerermittlung steuerermittlung = null)
        {
            // A position without an article and with quantity 1; its tax data come from
            // Hinzufuegen.
            var position = new AuftragPositionModel(positionstyp, null) { Bezeichnung = bezeichnung, Menge = 1m };
            return Hinzufuegen((AuftragModel)auftrag, position, steuerdaten, steuerermittlung);
        }

        public IPositionAddResult AddPosition(IAuftragModel auftrag, CreatePositionDto position, string bezeichnung = null,
            IAuftragPositionModel stuecklistenvater = null, ISteuerermittlungResult steuerdaten = null, ISteuerermittlung steuerermittlung = null)
        {
            var model = (AuftragModel)auftrag;
            // The article is read by key, so position.ArtikelKey must be non-null.
            var oArtikel = new jallaZa(position.ArtikelKey.kArtikel);
            decimal fMenge = position.Menge;
            decimal fIntervall = (decimal)oArtikel.fAbnahmeintervall;
            // Quantities are rounded up to the article's purchase interval only with
            // MengeAnpassen.Rechnen and a positive interval; e.g. 7 with interval 5 gives
            // Ceiling(1.4) × 5 = 10, while 10 stays 10.
            if (position.MengeAnpassen == MengeAnpassen.Rechnen && fIntervall > 0m && fMenge % fIntervall != 0m)
                fMenge = Math.Ceiling(fMenge / fIntervall) * fIntervall;
            // A localized name is looked up only when the order has a language above 0.
            string cName = model.Kopf.SpracheKey?.kSprache > 0 ? oArtikel.GetArtikelNameSprache(model.Kopf.SpracheKey.kSprache, 1) : null;
            // The name is the given one, else a non-empty localized name, else the article's name;
            // the net price is the article's times the head's factor, a factor of 0 counting as 1,
            // e.g. 20 × 1.1 = 22.
            var neu = new AuftragPositionModel(position.Positionstyp, position.ArtikelKey)
            {
                Artikelnummer = oArtikel.cArtNr,
                Bezeichnung = bezeichnung ?? (string.IsNullOrEmpty(cName) ? oArtikel.cName : cName),
                NameStandard = oArtikel.cName,
                Einheit = oArtikel.cEinheit,
                Menge = fMenge,
                VkPreisNetto = (decimal)oArtikel.fVKNetto * (model.Kopf.Faktor == 0m ? 1m : model.Kopf.Faktor),
                EkPreisNetto = (decimal)oArtikel.fEKNetto,
                Vater = (AuftragPositionModel)stuecklistenvater
            };
            return Hinzufuegen(model, neu, steuerdaten, steuerermittlung);
        }

        public IPositionAddResult AddPosition(IAuftragModel auftrag, IVersandartModel versandart, ISteuerermittlungResult steuerdaten = null,
            ISteuerermittlung steuerermittlung = null)
        {
            var position = new AuftragPositionModel(Positionstyp.Versand, null) { Bezeichnung = versandart?.Bezeichnung, Menge = 1m };
            var model = (AuftragModel)auftrag;
            // Without given tax data, shipping tax is asked for through a throwaway order record
            // carrying only the shipping method, with the given determination or a new one built
            // from the order.
            if (steuerdaten == null)
            {
                var oAuftrag = new cylatroAuftrag { kVersandArt = versandart?.VersandartKey?.kVersandart };
                steuerdaten = (steuerermittlung ?? Steuerermittlung(model)).GetVersandpositionSteuerdaten(oAuftrag);
            }
            // The tax data are non-null by now, so Hinzufuegen uses them instead of determining a
            // class for the position.
            return Hinzufuegen(model, position, steuerdaten, steuerermittlung);
        }

        public IList<IPositionAddResult> AddStuecklistenKinder(IAuftragModel auftrag, IAuftragPositionModel position)
        {
            var vater = (AuftragPositionModel)position;
            var lKinder = new List<IPositionAddResult>();
            // A head without an article gets no components, and its type stays unchanged.
            if (vater.ArtikelKey == null || vater.ArtikelKey.kArtikel <= 0)
                return lKinder;
            foreach (cylatroStueckliste oKomponente in new jallaZa(vater.ArtikelKey.kArtikel).StuecklistenKomponenten)
            {
                // Each component's quantity is the head's times the component count, taken as it
                // is (MengeAnpassen.Nein); e.g. head 2 × count 3 gives 6. Passing the head as
                // Vater links it, and the component goes to the list after the head.
                IPositionAddResult kind = AddPosition(auftrag, new CreatePositionDto(new ArtikelKey(oKomponente.kArtikel), vater.Menge * (decimal)oKomponente.fAnzahl,
                    MengeAnpassen.Nein, Positionstyp.Artikel), null, vater);
                // The components are sold with the head: they carry no price of their own.
                kind.AuftragPositionModel.VkPreisNetto = 0m;
                lKinder.Add(kind);
            }
            // The head becomes a bill-of-materials head only if at least one component was added.
            if (lKinder.Count > 0)
            {
                vater.IsStuecklistenVater = true;
                vater.Positionstyp = Positionstyp.Stueckliste;
            }
            return lKinder;
        }

        /// <summary>Gives the position the taxes given, else those determined for it, and adds it at the end.</summary>
        private IPositionAddResult Hinzufuegen(AuftragModel auftrag, AuftragPositionModel position, ISteuerermittlungResult steuerdaten, ISteuerermittlung steuerermittlung)
        {
            // Given tax data win; otherwise they are determined with the given determination, or a
            // new one built from the order's current state.
            steuerdaten = steuerdaten ?? SteuerdatenDerPosition(steuerermittlung ?? Steuerermittlung(auftrag), position);
            position.SteuerklasseKey = steuerdaten.SteuerklasseKey;
            position.SteuerschluesselKey = steuerdaten.SteuerschluesselKey;
            // Only the rate is set; the net price stays as it was.
            position.MwSt = steuerdaten.Steuersatz;
            // Positions are always appended at the end, which becomes their sort order on the next
            // Save.
            auftrag.Positionen.Add(position);
            return new PositionAddResult(position, steuerdaten);
        }

        /// <summary>The taxes of a position: its article's class, else its own, else the standard class (tSteuerklasse.nStandard).</summary>
        private static ISteuerermittlungResult SteuerdatenDerPosition(ISteuerermittlung steuerermittlung, AuftragPositionModel position)
        {
            SteuerklasseKey steuerklasse = position.SteuerklasseKey;
            // Only a position with neither an article nor its own class falls back to the standard
            // class: the row flagged nStandard first, the lowest key on ties, and 0 when
            // tSteuerklasse is empty.
            if (position.ArtikelKey == null && steuerklasse == null)
            {
                string cKlasse = DB.getScalar("SELECT TOP 1 kSteuerklasse FROM tSteuerklasse ORDER BY nStandard DESC, kSteuerklasse");
                steuerklasse = new SteuerklasseKey(string.IsNullOrEmpty(cKlasse) ? 0 : Convert.ToInt32(cKlasse, CultureInfo.InvariantCulture));
            }
            return steuerermittlung.GetSteuerdaten(0m, steuerermittlung.CreateArtikelpositionSteuerermittlungParameter(position.ArtikelKey, steuerklasse, position.Positionstyp));
        }

        private ISteuerermittlung Steuerermittlung(AuftragModel auftrag)
        {
            // Each call builds a new determination from the order's current tax parameters, so it
            // reflects changes made to the model just before.
            return this.GetDependencyResolver().GetInstance<ISteuerermittlungService>().CreateSteuerermittlung(auftrag.GetSteuerermittlungParameter());
        }

        /// <summary>
        /// Determines the sale's taxation and the positions' taxes again as asked: the net prices stay, with
        /// <see cref="SteuernNeuBerechnenType.BelassenBrutto"/> the gross prices; <see cref="SteuernNeuBerechnenType.Automatisch"/>
        /// changes only the positions whose rate changed; <see cref="SteuernNeuBerechnenType.OnlyUseBillingAddress"/> decides by the billing address.
        /// </summary>
        private void SteuernNeuBestimmen(AuftragModel auftrag, SteuernNeuBerechnenType steuernNeuBerechnen)
        {
            // KeinNeubestimmen returns before anything changes, so head taxation and positions
            // stay as they are.
            if (steuernNeuBerechnen == SteuernNeuBerechnenType.KeinNeubestimmen)
                return;
            ISteuerermittlung steuerermittlung = Steuerermittlung(auftrag, steuernNeuBerechnen);
            // The head's tax setting is replaced first, then every position is determined against
            // the same determination.
            auftrag.Kopf.Steuereinstellung = steuerermittlung.Steuertyp;
            foreach (AuftragPositionModel position in auftrag.Positionen)
                SetzeSteuerdaten(position, Steuerdaten(steuerermittlung, auftrag, position), steuernNeuBerechnen);
        }

        /// <summary>The sale's tax determination, by the billing address where <see cref="SteuernNeuBerechnenType.OnlyUseBillingAddress"/> asks so.</summary>
        private ISteuerermittlung Steuerermittlung(AuftragModel auftrag, SteuernNeuBerechnenType steuernNeuBerechnen)
        {
            // The order's tax reference is switched to billing only while the determination is
            // built and is then restored, so the model's stored setting is unchanged afterwards.
            TaxReference steuerbezug = auftrag.Steuerbezug;
            if (steuernNeuBerechnen == SteuernNeuBerechnenType.OnlyUseBillingAddress)
                auftrag.Steuerbezug = TaxReference.Billing;
            ISteuerermittlung steuerermittlung = Steuerermittlung(auftrag);
            auftrag.Steuerbezug = steuerbezug;
            return steuerermittlung;
        }

        private ISteuerermittlungResult Steuerdaten(ISteuerermittlung steuerermittlung, AuftragModel auftrag, AuftragPositionModel position)
        {
            // Shipping positions take the shipping tax of the head's shipping method; all others
            // go through the class lookup.
            return position.Positionstyp == Positionstyp.Versand
                ? steuerermittlung.GetVersandpositionSteuerdaten(new cylatroAuftrag { kVersandArt = auftrag.Kopf.VersandartKey?.kVersandart })
                : SteuerdatenDerPosition(steuerermittlung, position);
        }

        /// <summary>Gives the position its determined taxes: <see cref="SteuernNeuBerechnenType.Automatisch"/> only where the rate changed,
        /// <see cref="SteuernNeuBerechnenType.BelassenBrutto"/> keeping its gross price.</summary>
        private static void SetzeSteuerdaten(AuftragPositionModel position, ISteuerermittlungResult steuerdaten, SteuernNeuBerechnenType steuernNeuBerechnen)
        {
            // Automatisch leaves a position untouched, keys included, when its rate is unchanged.
            if (steuernNeuBerechnen == SteuernNeuBerechnenType.Automatisch && steuerdaten.Steuersatz == position.MwSt)
                return;
            // The gross price is taken with the old rate before the rate is replaced. With
            // BelassenBrutto the net is recomputed from it: net 100 at 19 % is 119 gross, and at 7
            // % the net becomes 119 / 107 × 100 ≈ 111.21; the other modes keep the net.
            decimal fBrutto = position.VkPreisNetto * (100m + position.MwSt) / 100m;
            position.SteuerklasseKey = steuerdaten.SteuerklasseKey;
            position.SteuerschluesselKey = steuerdaten.SteuerschluesselKey;
            position.MwSt = steuerdaten.Steuersatz;
            if (steuernNeuBerechnen == SteuernNeuBerechnenType.BelassenBrutto)
                position.VkPreisNetto = fBrutto / (100m + position.MwSt) * 100m;
        }

        private static Adressfelder Kopie(IAdressfelder adresse)
        {
            // A field-by-field copy, so the model never shares an address instance with the
            // caller.
            return new Adressfelder
            {
                Firma = adresse.Firma, FirmaZusatz = adresse.FirmaZusatz, Anrede = adresse.Anrede, Titel = adresse.Titel, Vorname = adresse.Vorname,
                Name = adresse.Name, Strasse = adresse.Strasse, AdresseZusatz = adresse.AdresseZusatz, Postleitzahl = adresse.Postleitzahl, Ort = adresse.Ort,
                Bundesland = adresse.Bundesland, Land = adresse.Land, LandIso = adresse.LandIso, Telefon = adresse.Telefon, Mobil = adresse.Mobil,
                Fax = adresse.Fax, EMailAdresse = adresse.EMailAdresse, UstId = adresse.UstId
            };
        }

        private static Adressfelder AlsAdressfelder(cylatroAuftragadresse oAdresse)
        {
            // Maps a stored order address to model fields, one member per column.
            return new Adressfelder
            {
                Firma = oAdresse.cFirma, FirmaZusatz = oAdresse.cZusatz, Anrede = oAdresse.cAnrede, Titel = oAdresse.cTitel, Vorname = oAdresse.cVorname,
                Name = oAdresse.cName, Strasse = oAdresse.cStrasse, AdresseZusatz = oAdresse.cAdressZusatz, Postleitzahl = oAdresse.cPLZ, Ort = oAdresse.cOrt,
                Bundesland = oAdresse.cBundesland, Land = oAdresse.cLand, LandIso = oAdresse.cISO, Telefon = oAdresse.cTel, Mobil = oAdresse.cMobil,
                Fax = oAdresse.cFax, EMailAdresse = oAdresse.cMail, UstId = oAdresse.cUstId
            };
        }

        private static Adressfelder AlsAdressfelder(cylatroAdresse oAdresse)
        {
            // Maps a customer address the same way; this record carries the VAT ID as cUSTID.
            return new Adressfelder
            {
                Firma = oAdresse.cFirma, FirmaZusatz = oAdresse.cZusatz, Anrede = oAdresse.cAnrede, Titel = oAdresse.cTitel, Vorname = oAdresse.cVorname,
                Name = oAdresse.cName, Strasse = oAdresse.cStrasse, AdresseZusatz = oAdresse.cAdressZusatz, Postleitzahl = oAdresse.cPLZ, Ort = oAdresse.cOrt,
                Bundesland = oAdresse.cBundesland, Land = oAdresse.cLand, LandIso = oAdresse.cISO, Telefon = oAdresse.cTel, Mobil = oAdresse.cMobil,
                Fax = oAdresse.cFax, EMailAdresse = oAdresse.cMail, UstId = oAdresse.cUSTID
            };
        }

        private static DateTime? Datum(cylatroObject oDatensatz, string cSpalte)
        {
            // An empty column gives null; only a non-empty value is read with getDate.
            return string.IsNullOrEmpty(oDatensatz.getSafe(cSpalte)) ? (DateTime?)null : oDatensatz.getDate(cSpalte);
        }
    }
}
