/*
 * Moves a shop's customers and orders into the Wawi's own records. InetKundeUebernehmen loads the
 * shop customer, reuses a Wawi customer matched by mail or saves a new one with a fresh customer
 * number, then writes the shop-to-Wawi customer link. TryCreateAuftrag reads the shop order row
 * and finds or creates its customer through KundeZurBestellung. It saves the order header first so
 * that it has a key, then writes both addresses and the positions against that key, and deletes
 * what it wrote under that key if a later step throws. InetBestellungLoeschen removes the shop
 * order's positions before the order row itself.
 */
using System;
using System.Data;
using System.Linq;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Data.Contracts.TransferObjects.Verkauf;
using CYLATRO.Framework.Core.Tools.Logging;
using CYLATRO.Wawi.Editors.Core.Contracts.TransferObjects;
using prireTec.classes.solsaTec;
using prireTec.classes.solsaTec.Verkauf;

namespace prireTec.classes.ShopAuftrag
{
    /// <summary>
    /// Takes a shop's new customer (tInetKunde) over into the Wawi, as the first commit's sync creates a customer of a
    /// shop's order: a Wawi customer found by the mail (with e-mail matching), else a new one with the shop customer's
    /// address, group and the next customer number; the shop's customer is linked to it (tInetKundeShop). Takes a shop's
    /// order that the sync could not take over (tInetBestellung with tInetBestellungPos) over as a Wawi order
    /// (Verkauf.tAuftrag) on the record layer's order records, as the connector's order saver writes them.
    /// </summary>
    public class ShopAuftragService : IShopAuftragService
    {
        public void InetKundeUebernehmen(INetKundeKey inetKundeKey, ShopKey shopKey, IShopAuftragOperationen operationen, bool sofortUebernehmen, bool eMailMatching)
        {
            var inetKunde = new cylatroInetkunde();
            // A false result means there is no shop customer with that key in that shop; the
            // exception stops the method before any Wawi customer is created or linked.
            if (!inetKunde.fillFromDB(inetKundeKey.kInetKunde, shopKey.kShop))
            {
                throw new InvalidOperationException("Der Neukunde " + inetKundeKey.kInetKunde + " des Shops " + shopKey.kShop + " ist nicht vorhanden.");
            }

            cylatroKunde kunde = null;
            // Without matching, or with a blank shop mail, a new Wawi customer is always created.
            if (eMailMatching && !string.IsNullOrWhiteSpace(inetKunde.cMail))
            {
                // Of several Wawi customers with this mail, the first one returned wins; only its
                // kKunde is taken, and the customer object is built from that key.
                kunde = cylatroLvkundendatenList.FindByMail(inetKunde.cMail).Select(item => new cylatroKunde(item.kKunde)).FirstOrDefault();
            }

            if (kunde == null)
            {
                // The shop's cNachname goes to cName and cStadt to cOrt; every other field keeps
                // its name.
                kunde = new cylatroKunde
                {
                    cAnrede = inetKunde.cAnrede,
                    cTitel = inetKunde.cTitel,
                    cVorname = inetKunde.cVorname,
                    cName = inetKunde.cNachname,
                    cFirma = inetKunde.cFirma,
                    cStrasse = inetKunde.cStrasse,
                    cAdressZusatz = inetKunde.cAdressZusatz,
                    cPLZ = inetKunde.cPLZ,
                    cOrt = inetKunde.cStadt,
                    cBundesland = inetKunde.cBundesland,
                    cLand = inetKunde.cLand,
                    cTel = inetKunde.cTel,
                    cFax = inetKunde.cFax,
                    cMobil = inetKunde.cMobil,
                    cMail = inetKunde.cMail,
                    cWWW = inetKunde.cWWW,
                    cUSTID = inetKunde.cUSTID,
                    cZusatz = inetKunde.cZusatz,
                    cGeburtstag = inetKunde.cGeburtstag,
                    fRabatt = inetKunde.fRabatt,
                    kSprache = inetKunde.kSprache,
                    kKundenGruppe = inetKunde.kKundenGruppe,
                    cHerkunft = inetKunde.cHerkunft,
                    dErstellt = DateTime.Now
                };
                // The number is set before Save, so the new row is stored with it.
                kunde.cKundenNr = DB.getScalar("EXEC [spGetNextNummer] @cName = 'Kunde', @kFirma = 0, @nNoUpdate = 0");
                kunde.Save();
            }

            var shopKunde = new cylatroInetkundeshop();
            // The result of fillFromDB is ignored: all key and link fields are set below either
            // way, so the link is written whether or not one was loaded.
            shopKunde.fillFromDB(inetKundeKey.kInetKunde, shopKey.kShop);
            shopKunde.kInetKunde = inetKundeKey.kInetKunde;
            shopKunde.kShop = shopKey.kShop;
            shopKunde.kKunde = kunde.kKunde;
            shopKunde.cShopKundenNr = inetKunde.cKundenNr;
            shopKunde.kKundenGruppe = inetKunde.kKundenGruppe;
            shopKunde.IstRegistriert = inetKunde.IstRegistriert;
            shopKunde.Save();
        }

        public bool TryCreateAuftrag(InetBestellungKey inetBestellungKey, ShopKey shopKey, IShopAuftragOperationen operationen, ILogger logger, out VerkaufAuftragKey auftragKey)
        {
            // auftragKey stays null on every path that returns false or throws.
            auftragKey = null;
            // kShop in the condition keeps an order key of another shop from matching.
            var bestellung = DB.getSingleDataRow("SELECT * FROM dbo.tInetBestellung WHERE kInetBestellung = @kInetBestellung AND kShop = @kShop",
                new pelriTix("@kInetBestellung", inetBestellungKey.kInetBestellung), new pelriTix("@kShop", shopKey.kShop));
            // A missing order is reported through the logger and a false result, not an exception,
            // unlike a missing customer in InetKundeUebernehmen.
            if (bestellung == null)
            {
                logger.Enqueue(LogeintragSchweregrad.Warning, "Die Bestellung " + inetBestellungKey.kInetBestellung + " des Shops " + shopKey.kShop + " ist nicht vorhanden.");
                return false;
            }

            var shop = new drameTor(shopKey.kShop);
            // The customer is found or created and saved before the order, outside the try, so a
            // customer created here stays when a later step fails.
            var kunde = KundeZurBestellung(bestellung);
            // dErstellt takes the shop order's date when the column holds a DateTime; on DBNull
            // the current time is used.
            var auftrag = new cylatroAuftrag
            {
                Auftragstyp = Auftragstyp.Auftrag,
                kFirma = shop.kFirma,
                kShop = shopKey.kShop,
                kShopauftrag = inetBestellungKey.kInetBestellung,
                kPlattform = (int)cylatroPlattform.PlattformTyp.SHOP,
                cExterneAuftragsnummer = Text(bestellung, "cBestellNr"),
                kKunde = kunde.kKunde,
                cKundenNr = kunde.cKundenNr,
                kKundenGruppe = kunde.kKundenGruppe,
                kSprache = cylatroSpracheusedList.Standard.kSprache,
                kBenutzer = DB.kAngemeldeterBenutzer,
                dErstellt = bestellung["dErstellt"] is DateTime dErstellt ? dErstellt : DateTime.Now
            };
            // The Wawi order number is drawn for the shop's firm, while cExterneAuftragsnummer
            // keeps the shop's own order number.
            auftrag.cAuftragsNr = cylatroAuftrag.GetBestellnummer(shop.kFirma);
            auftrag.Auftragtext.cAnmerkung = Text(bestellung, "cKommentar");
            // Saved before addresses and positions, because all of them need auftrag.kAuftrag; a
            // throw from this Save is outside the try and is not caught here.
            auftrag.Save();

            try
            {
                // Without a delivery address of its own the order is delivered to its billing address.
                var lieferPraefix = string.IsNullOrWhiteSpace(Text(bestellung, "cLieferStrasse")) || string.IsNullOrWhiteSpace(Text(bestellung, "cLieferOrt")) ? "cRechnung" : "cLiefer";
                // Example: with cLieferStrasse filled but cLieferOrt blank the prefix is
                // cRechnung, so both addresses are built from the billing columns.
                Adresse(bestellung, "cRechnung", AdressTyp.Rechnungsadresse, auftrag, kunde).Save();
                Adresse(bestellung, lieferPraefix, AdressTyp.Lieferadresse, auftrag, kunde).Save();

                // Positions are numbered from 1 in kInetBestellungPos order: the first gets nSort
                // 1, the third gets 3.
                var nSort = 0;
                // Positions are read by kInetBestellung alone; the order row above was already
                // matched against the shop.
                foreach (DataRow position in DB.getDataRows("SELECT * FROM dbo.tInetBestellungPos WHERE kInetBestellung = @kInetBestellung ORDER BY kInetBestellungPos",
                    new pelriTix("@kInetBestellung", inetBestellungKey.kInetBestellung)).Rows)
                {
                    // A position whose cArtNr matches no article becomes a free position with
                    // kArtikel null; with several matches the first one is used.
                    var artikel = jallaZaList.FindByArtNr(Text(position, "cArtNr")).FirstOrDefault();
                    // Convert.ToDecimal throws on a DBNull in fAnzahl, fVKNetto or fMwSt, and a
                    // missing column throws in the indexer; both send control to the rollback
                    // below.
                    var auftragsposition = new cylatroAuftragposition
                    {
                        kAuftrag = auftrag.kAuftrag,
                        kArtikel = artikel?.kArtikel,
                        Positionstyp = artikel != null ? Positionstyp.Artikel : Positionstyp.Freiposition,
                        cArtNr = Text(position, "cArtNr"),
                        cName = Text(position, "cName"),
                        cNameStandard = Text(position, "cName"),
                        cEinheit = Text(position, "cEinheit"),
                        fAnzahl = Convert.ToDecimal(position["fAnzahl"]),
                        fVkNetto = Convert.ToDecimal(position["fVKNetto"]),
                        fMwSt = Convert.ToDecimal(position["fMwSt"]),
                        nSort = ++nSort
                    };
                    // Called before Save, so the saved row includes whatever it sets.
                    auftragsposition.GesamtpreiseAktualisieren();
                    auftragsposition.Save();
                }
            }
            catch (Exception)
            {
                // A half written order is taken back, so that the shop's order stays to be taken over again.
                DB.executeNonQuery("DELETE FROM Verkauf.tAuftragPosition WHERE kAuftrag = @kAuftrag", new pelriTix("@kAuftrag", auftrag.kAuftrag));
                DB.executeNonQuery("DELETE FROM Verkauf.tAuftragAdresse WHERE kAuftrag = @kAuftrag", new pelriTix("@kAuftrag", auftrag.kAuftrag));
                DB.executeNonQuery("DELETE FROM Verkauf.tAuftragText WHERE kAuftrag = @kAuftrag", new pelriTix("@kAuftrag", auftrag.kAuftrag));
                // The header goes last, after the position, address and text rows that refer to it
                // through kAuftrag.
                auftrag.Delete();
                // throw; rethrows the original exception, so the caller sees the failure and gets
                // no false result.
                throw;
            }

            // The key is set only after the addresses and every position are saved.
            auftragKey = auftrag.AuftragKey;
            return true;
        }

        public void InetBestellungLoeschen(InetBestellungKey inetBestellungKey, ShopKey shopKey)
        {
            // The same two parameters serve both deletes.
            var parameter = new[] { new pelriTix("@kInetBestellung", inetBestellungKey.kInetBestellung), new pelriTix("@kShop", shopKey.kShop) };
            // Positions are deleted first and only through a join on the order row, so positions
            // are removed only where the order belongs to this shop.
            DB.executeNonQuery(@"DELETE tInetBestellungPos FROM dbo.tInetBestellungPos
JOIN dbo.tInetBestellung ON tInetBestellung.kInetBestellung = tInetBestellungPos.kInetBestellung
WHERE tInetBestellung.kInetBestellung = @kInetBestellung AND tInetBestellung.kShop = @kShop", parameter);
            // An order key that is not there, or belongs to another shop, deletes nothing and
            // raises no error.
            DB.executeNonQuery("DELETE FROM dbo.tInetBestellung WHERE kInetBestellung = @kInetBestellung AND kShop = @kShop", parameter);
        }

        /// <summary>The Wawi's customer of the billing mail, else a new one with the billing address in the standard customer group.</summary>
        private static cylatroKunde KundeZurBestellung(DataRow bestellung)
        {
            // Unlike InetKundeUebernehmen, matching here always runs when the billing mail is not
            // blank.
            var cMail = Text(bestellung, "cRechnungMail");
            var vorhanden = string.IsNullOrWhiteSpace(cMail) ? null : cylatroLvkundendatenList.FindByMail(cMail).FirstOrDefault();
            if (vorhanden != null)
            {
                return new cylatroKunde(vorhanden.kKunde);
            }

            // The ISO code comes from looking the country up by the name in cRechnungLand.
            var land = cylatroLand.getLandByName(Text(bestellung, "cRechnungLand"));
            // The customer group is the first group marked as standard, or 0 where none is.
            var kunde = new cylatroKunde
            {
                cFirma = Text(bestellung, "cRechnungFirma"),
                cVorname = Text(bestellung, "cRechnungVorname"),
                cName = Text(bestellung, "cRechnungName"),
                cStrasse = Text(bestellung, "cRechnungStrasse"),
                cPLZ = Text(bestellung, "cRechnungPLZ"),
                cOrt = Text(bestellung, "cRechnungOrt"),
                cLand = Text(bestellung, "cRechnungLand"),
                cISO = land.cISO,
                cTel = Text(bestellung, "cRechnungTel"),
                cMail = cMail,
                kKundenGruppe = cylatroKundengruppeList.FindByStandard(true).FirstOrDefault()?.kKundenGruppe ?? 0,
                kSprache = cylatroSpracheusedList.Standard.kSprache,
                dErstellt = DateTime.Now
            };
            // As in InetKundeUebernehmen, the customer number is drawn before Save so the row is
            // stored with it.
            kunde.cKundenNr = DB.getScalar("EXEC [spGetNextNummer] @cName = 'Kunde', @kFirma = 0, @nNoUpdate = 0");
            kunde.Save();
            return kunde;
        }

        /// <summary>The order's address of the kind from the shop order's columns of that prefix (cRechnung…, cLiefer…).</summary>
        private static cylatroAuftragadresse Adresse(DataRow bestellung, string praefix, AdressTyp adressTyp, cylatroAuftrag auftrag, cylatroKunde kunde)
        {
            // Column names are the prefix plus a field: cLiefer gives cLieferStrasse, cLieferPLZ
            // and so on; columns the row lacks come out as null through Text.
            return new cylatroAuftragadresse
            {
                kAuftrag = auftrag.kAuftrag,
                nTyp = (byte)adressTyp,
                kKunde = kunde.kKunde,
                cFirma = Text(bestellung, praefix + "Firma"),
                cVorname = Text(bestellung, praefix + "Vorname"),
                cName = Text(bestellung, praefix + "Name"),
                cStrasse = Text(bestellung, praefix + "Strasse"),
                cPLZ = Text(bestellung, praefix + "PLZ"),
                cOrt = Text(bestellung, praefix + "Ort"),
                cLand = Text(bestellung, praefix + "Land"),
                cISO = cylatroLand.getLandByName(Text(bestellung, praefix + "Land")).cISO,
                cTel = Text(bestellung, praefix + "Tel"),
                cMail = Text(bestellung, praefix + "Mail")
            };
        }

        private static string Text(DataRow zeile, string spalte)
        {
            // Gives null for a missing column or DBNull, else the value as a string, so a blank
            // check on its result covers both; a row without cLieferTel gives null instead of the
            // indexer's exception.
            return zeile.Table.Columns.Contains(spalte) && zeile[spalte] != DBNull.Value ? Convert.ToString(zeile[spalte]) : null;
        }
    }
}
