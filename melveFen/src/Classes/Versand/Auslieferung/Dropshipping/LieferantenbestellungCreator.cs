/*
 * Creates a drop-shipping supplier order from a delivery note and its positions. The delivery
 * address, the billing address and the supplier snapshot are each saved first, because the order
 * needs their keys. The order is then saved and linked back to the delivery note, and its key is
 * given to every position. Ordinary positions and the extra positions the order calculates itself
 * are written through the same stored procedure. A fresh order object is then built from the saved
 * key, announced to listeners and returned.
 */
using JetBrains.Annotations;
using prireTec;
using prireTec.classes.solsaTec;
using prireTec.classes.solsaTec.Auslieferung;
using cyteVo;
using System;
using System.Runtime.CompilerServices;
using System.Windows;

namespace melveFen.Classes.Versand.Auslieferung.Dropshipping {
    /// <summary>
    /// All members are static and keep no state; each call writes a new set of records.
    /// </summary>
    internal static class LieferantenbestellungCreator {
        [NotNull]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static cylatroLieferantenbestellung LieferantenbestellungErstellen(int kLieferant, int kAnsprechpartner, [NotNull] cylatroVlieferschein lieferschein, [NotNull] System.Collections.Generic.IEnumerable<cylatroVlieferscheinpos> positionen) {
            // The supplier is built once and used both for the supplier snapshot and for the
            // order's language, currency, exchange factor and the Lieferant reference.
            var lieferant = new cylatroLieferant(kLieferant);

            // These three records are saved here, before the order exists, because the order
            // initializer below reads kLieferantenBestellungLA, kLieferantenBestellungRA and
            // kLieferantenBestellungLieferant from them.
            var la = erstelleLieferantenbestellungAdresse(lieferschein);
            var ra = erstelleLieferantenbestellungRechnungsadresse(lieferschein);
            var glieferant = erstelleLieferantenbestellungLieferant(lieferant, kAnsprechpartner);

            var lb = new cylatroLieferantenbestellung {
                kLieferant         = lieferant.kLieferant,
                kSprache           = lieferant.kSprache,
                cWaehrungISO       = lieferant.cWaehrungISO,
                nStatus            = cylatroLieferantenbestellung.Status.Erstellt,
                dErstellt          = DateTime.Now,
                kFirma             = lieferschein.kFirma,
                kKunde             = lieferschein.kKunde,
                cBezugsAuftragsNummer = lieferschein.cBestellNr,
                nDropShipping          = 1,
                kBenutzer              = DB.kAngemeldeterBenutzer,
                fFaktor                = lieferant.WaehrungsFaktor,
                cEigeneBestellnummer   = cylatroLieferantenbestellung.GetLieferantenBestellnummer(lieferschein.kFirma),

                kLieferschein            = lieferschein.kLieferschein,
                kLieferantenBestellungLA = la.kLieferantenBestellungLA,
                kLieferantenBestellungRA = ra.kLieferantenBestellungRA,
                kLieferantenBestellungLieferant = glieferant.kLieferantenBestellungLieferant,
                Lieferant = lieferant
            };

            // Saving must come before the link and the positions below, since both use
            // lb.kLieferantenBestellung, which is read only after this call.
            lb.Save();

            // Ties the delivery note to the new order by its key.
            lieferschein.SetLieferantenbestellung(lb.kLieferantenBestellung);

            foreach (var pos in positionen) {
                // A position whose kBestellStueckliste equals its kBestellPos is skipped, so no
                // order position is written for it; all others get exactly one.
                if (pos.kBestellStueckliste == pos.kBestellPos) {
                    continue;
                }

                erstelleLieferantenbestellungPosition(lb, pos);
            }

            //weitere Positionen
            var extraposlist = lb.CalculateExtraPositions(true);

            // CalculateExtraPositions does not set the order key on its results, so it is set here
            // before each is written.
            foreach (var xpos in extraposlist) {
                xpos.kLieferantenBestellung = lb.kLieferantenBestellung;
                StoredProcedures.SpLieferantenBestellungPosErstellen(lb, xpos);
            }

            // The returned instance is built from the stored key rather than reusing lb, so
            // callers get an object created after all positions were written.
            var lieferantenbestellung = new cylatroLieferantenbestellung(lb.kLieferantenBestellung);

            // Sends a DashboardEntryChanged notice for the new order.
            cyteVo.cyteVo.NotifyReceiver(lieferantenbestellung, 0, NotifyArguments.DashboardEntryChanged);

            return lieferantenbestellung;
        }

        /// <summary>
        /// Turns one delivery note position into one order position and writes it through the
        /// stored procedure. Which of two kinds it becomes depends on whether a supplier article
        /// record is found for the article and this order's supplier.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void erstelleLieferantenbestellungPosition([NotNull] cylatroLieferantenbestellung lieferantenbestellung, [NotNull] cylatroVlieferscheinpos lieferscheinpos) {
            cylatroLieferantenbestellungpos lbpos;
            // For kArtikel 0 no lookup is made and a default instance is used; the branch below
            // then depends only on that instance's kLiefArtikel.
            var liefArtikel = (lieferscheinpos.kArtikel == 0)
                ? new cylatroLiefartikel()
                : new cylatroLiefartikel(lieferscheinpos.kArtikel, lieferantenbestellung.kLieferant);

            // With a supplier article found, the position is of type Artikel and carries the
            // supplier's article number, name and delivery time. Its net price comes from
            // getNettoPreis for the ordered quantity. VAT is 0.0 when the supplier has nVSTFrei ==
            // 1, else the article's fMwSt, so a rate of 19 stays 19.
            if (liefArtikel.kLiefArtikel > 0) {
                lbpos = new cylatroLieferantenbestellungpos
                {
                    kLieferantenBestellung = lieferantenbestellung.kLieferantenBestellung, 
                    kArtikel = lieferscheinpos.kArtikel,
                    cArtNr = lieferscheinpos.cArtNr, 
                    cName = lieferscheinpos.cString,
                    //Lieferanten-Daten
                    cLieferantenArtNr = liefArtikel.cLiefArtNr, 
                    cLieferantenBezeichnung = liefArtikel.cName,
                    fMenge = lieferscheinpos.fAnzahl, 
                    cHinweis = lieferscheinpos.cHinweis,
                    fEKNetto = liefArtikel.getNettoPreis(lieferscheinpos.fAnzahl),
                    nPosTyp = cylatroLieferantenbestellungpos.Positionstypen.Artikel,
                    cNameLieferant = lieferantenbestellung.Lieferant.cFirma,
                    nLiefertage = liefArtikel.nLieferzeit,
                    kLieferscheinPos = lieferscheinpos.kLieferscheinPos,
                    fUST = lieferantenbestellung.Lieferant.nVSTFrei == 1 ? 0.0 : liefArtikel.fMwSt
                };
            }
            else {
                // Without a supplier article, the position is of type Extra with empty supplier
                // number and name, a net price of 0.0 and VAT of 0.0. The delivery days come from
                // the supplier instead of the article.
                lbpos = new cylatroLieferantenbestellungpos
                {
                    kLieferantenBestellung = lieferantenbestellung.kLieferantenBestellung,
                    kArtikel               = lieferscheinpos.kArtikel,
                    cArtNr                 = lieferscheinpos.cArtNr,
                    cName                  = lieferscheinpos.cString,
                    //Lieferanten-Daten
                    cLieferantenArtNr       = "",
                    cLieferantenBezeichnung = "",
                    fMenge                  = lieferscheinpos.fAnzahl,
                    cHinweis                = lieferscheinpos.cHinweis,
                    fEKNetto                = 0.0,
                    nPosTyp                 = cylatroLieferantenbestellungpos.Positionstypen.Extra,
                    cNameLieferant          = lieferantenbestellung.Lieferant.cFirma,
                    nLiefertage             = lieferantenbestellung.Lieferant.nLieferzeit,
                    kLieferscheinPos        = lieferscheinpos.kLieferscheinPos,
                    fUST = lieferantenbestellung.Lieferant.nVSTFrei == 1 ? 0.0 : 0.0
                };
            }

            StoredProcedures.SpLieferantenBestellungPosErstellen(lieferantenbestellung, lbpos);
        }

        /// <summary>
        /// Copies the delivery address of the note into a new order delivery address and saves it
        /// so its key can be set on the order.
        /// </summary>
        [NotNull]
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static cylatroLieferantenbestellungla erstelleLieferantenbestellungAdresse([NotNull] cylatroVlieferschein lieferschein) {
            var la = new cylatroLieferantenbestellungla {
                cKundennummer    = lieferschein.cKundenNr,
                cFirma           = lieferschein.cLieferadresseFirma,
                cFirmenZusatz    = lieferschein.cLieferadresseZusatz,
                cAnrede          = lieferschein.cLieferadresseAnrede,
                cTitel           = lieferschein.cLieferadresseTitel,
                cVorname         = lieferschein.cLieferadresseVorname,
                cNachname        = lieferschein.cLieferadresseNachname,
                cStrasse         = lieferschein.cLieferadresseStrasse,
                cAdresszusatz    = lieferschein.cLieferadresseAdressZusatz,
                cPLZ             = lieferschein.cLieferadressePlz,
                cOrt             = lieferschein.cLieferadresseOrt,
                cBundesland      = lieferschein.cLieferadresseBundesland,
                cLandISO         = cylatroLand.getLandByName(lieferschein.cLieferadresseLand).cISO,
                cTel             = lieferschein.cLieferadresseTelefon,
                cFax             = lieferschein.cLieferadresseFax,
                cMobil           = lieferschein.cLieferadresseMobil,
                cMail            = lieferschein.cLieferadresseMail
            };
            
            la.Save();
            return la;
        }

        /// <summary>
        /// The billing address is built from the note's company fields, not from the customer's
        /// address, and saved so its key is available.
        /// </summary>
        [NotNull]
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static cylatroLieferantenbestellungra erstelleLieferantenbestellungRechnungsadresse([NotNull] cylatroVlieferschein lieferschein) {
            var ra = new cylatroLieferantenbestellungra {
                cFirma   = lieferschein.cFirmaName,
                cStrasse = lieferschein.cFirmaStrasse,
                cPLZ     = lieferschein.cFirmaPlz,
                cOrt     = lieferschein.cFirmaOrt,
                cLandISO = lieferschein.cFirmaLandISO,
                cTel     = lieferschein.cFirmaTelefon,
                cFax     = lieferschein.cFirmaFax,
                cMail    = lieferschein.cFirmaMail
            };
            
            ra.Save();
            return ra;
        }

        /// <summary>
        /// Saves a copy of the supplier's address data for this order, with an optional contact
        /// person.
        /// </summary>
        [NotNull]
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static cylatroLieferantenbestellunglieferant erstelleLieferantenbestellungLieferant([NotNull] cylatroLieferant lieferant, int kAnsprechpartner) {
            var anp = new cylatroLieferantenbestellunglieferant {
                kLieferant     = lieferant.kLieferant,
                cFirma         = lieferant.cFirma,
                cFirmenZusatz  = lieferant.cFirmenZusatz,
                cStrasse       = lieferant.cStrasse,
                cAdresszusatz  = lieferant.cAdresszusatz,
                cPLZ           = lieferant.cPLZ,
                cOrt           = lieferant.cOrt,
                cBundesland    = lieferant.cBundesland,
                cLandISO       = lieferant.cISO,
                cTel           = lieferant.cTelDurchwahl ?? lieferant.cTelZentralle,
                cFax           = lieferant.cFax,
                cMail          = lieferant.cEMail
            };

            // For a key above zero, the contact person's mail replaces the supplier's general mail
            // and their salutation, surname and first name are added. Zero or negative keys leave
            // the supplier's own mail and no contact name.
            if (kAnsprechpartner > 0) {
                var ansprechpartner = new cylatroAnsprechpartner(kAnsprechpartner);
                anp.cMail                 = ansprechpartner.cMail;
                anp.cAnsprechpartnerAnrede= ansprechpartner.cAnrede;
                anp.cAnsprechpartnerName  = ansprechpartner.cName;
                anp.cAnsprechpartnerVorname = ansprechpartner.cVorName;
            }

            anp.Save();

            return anp;
        }
    }
}
