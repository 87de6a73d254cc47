/*
 * Applies imported shipment data to delivery notes and their shipments. Once a delivery note
 * counts as completely shipped, it passes the shipping status on to the order's origin. Each
 * import result goes either to the Lieferschein overload or straight to an existing shipment. The
 * Lieferschein overload picks or creates an open shipment for the given logistician and skips
 * tracking numbers already recorded there. Both paths end in the public shipment overload, which
 * writes the date, tracking number and note, saves, and then runs the completeness check. That
 * check branches on the order origin: a shop-sync entry, eBay outgoing queue entries, or Amazon
 * shipment records.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Runtime.CompilerServices;
using eus4fsUra60Dryv9b2;
using prireTec;
using prireTec.classes.solsaTec;

namespace melveFen.Classes.Versand.SendungsdatenImport.Controller
{
    public static class VersandSetzen
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void setzeVersand(IEnumerable<SendungsdatenImportResult> oResults_arr, cylatroLogistik oLogistiker)
        {
            // Results with neither a Lieferschein nor a shipment are passed over. A missing
            // shipping date is replaced by DateTime.Now, read separately for each result, so one
            // batch can carry slightly different times.
            foreach (SendungsdatenImportResult oResult in oResults_arr)
            {
                if (oResult.oLieferschein != null)
                {
                    // Mehrere Sendungsdaten im in Lieferschein

                    VersandSetzen.setzeVersand(oResult.oLieferschein, oLogistiker, oResult.dVersandDatum ?? DateTime.Now,
                        oResult.cTrackingNummer, oResult.cVersandInfo);
                }
                else if (oResult.oVersand != null)
                {
                    // Versand ist bereits vorhanden: Sendungsdaten nur hinzufügen
                    VersandSetzen.setzeVersand(oResult.oVersand, oResult.dVersandDatum ?? DateTime.Now,
                        oResult.cTrackingNummer, oResult.cVersandInfo);
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void setzeVersand(cylatroVersand oVersand, DateTime oVersendet, string cTrackingNumber = null, string cHinweis = null)
        {
            // Arguments are written as they are, so calling without a tracking number or note sets
            // those fields to null and drops any value the shipment held.
            oVersand.dVersendet = oVersendet;
            oVersand.cIdentCode = cTrackingNumber;
            oVersand.cHinweis = cHinweis;

            oVersand.saveInDB();

            // Runs after every save. Once the Lieferschein is complete, each further shipment
            // update on it repeats the origin-specific step below.
            setzeVersandWennLieferscheinKomplett(oVersand.Lieferschein);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void setzeVersand(cylatroLieferschein oLieferschein, cylatroLogistik oLogistiker, DateTime oVersandDatum, string cTrackingNummer = null, string cVersandInfo = null)
        {
            // A re-imported tracking number is ignored. If the note already has a shipment of
            // logistician 3 with code X, importing X again for logistician 3 changes nothing,
            // while X for logistician 4 goes on.
            if(Versand_WennScanNummerAnderweitigVerwendetWird(oLieferschein, oLogistiker, cTrackingNummer))
            {
                return;
            }

            // Only an unshipped shipment of the same logistician is reused. If all shipments of
            // logistician 3 on the note are already shipped, a new one is created for the next
            // tracking number, so several parcels each get their own shipment.
            cylatroVersand oVersand = oLieferschein.Versand.FirstOrDefault(oVersandCandidate => oVersandCandidate.kLogistik == oLogistiker.kLogistik && !oVersandCandidate.IstVersendet);
            if (oVersand == null)
            {
                oVersand = new cylatroVersand
                {
                    kBenutzer = DB.kAngemeldeterBenutzer,
                    kLieferschein = oLieferschein.kLieferschein,
                    kLogistik = oLogistiker.kLogistik // Wenn kein Logistiker aus der Datei => Bekannter Logistiker für alle Sendungsdaten
                };
                // Adding before the call keeps the in-memory collection current, so later results
                // for the same note in this batch see this shipment in the duplicate check and the
                // reuse lookup.
                oLieferschein.Versand.Add(oVersand); // Versand wird hinzugefügt, setzeVersand speichert ihn
            }

            setzeVersand(oVersand, oVersandDatum, cTrackingNummer, cVersandInfo);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool Versand_WennScanNummerAnderweitigVerwendetWird(cylatroLieferschein oLieferschein, cylatroLogistik oLogistiker, string cTrackingNummer)
        {
            // An empty or null tracking number never counts as a duplicate, so such imports always
            // reach the shipment lookup.
            return !string.IsNullOrEmpty(cTrackingNummer)
                    &&
                    oLieferschein.Versand.Any(oVersandCandidate => oVersandCandidate.kLogistik == oLogistiker.kLogistik && oVersandCandidate.cIdentCode == cTrackingNummer);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void setzeVersandWennLieferscheinKomplett(cylatroLieferschein oLieferschein)
        {
            // Nothing happens until the note is fully shipped.
            if (oLieferschein.IstKomplettVersendet)
            {
                // Alle Positionen wurden aus dem Lieferschein geliefert

                switch (oLieferschein.Auftrag.Herkunft)
                {
                    case cylatroBestellung.Bestellherkuenfte.CYLATROOrigin:
                        VersandSetzen.setzeVersand_WennCYLATRO(oLieferschein);
                        break;
                    case cylatroBestellung.Bestellherkuenfte.eBay:
                        VersandSetzen.setzeVersand_WennEBay(oLieferschein);
                        break;
                    case cylatroBestellung.Bestellherkuenfte.Amazon:
                        VersandSetzen.setzeVersand_WennAmazon(oLieferschein);
                        break;
                    case cylatroBestellung.Bestellherkuenfte.Unknown:
                        // An unknown origin only writes a debug message; no order, queue or
                        // marketplace data is touched.
                        Debug.WriteLine(StringObfuscationHelper.DecryptString(5, "xn_BDs5vQEw43WCuTV47pc8q2w4CkC/t7NNJZ7/t8YE.+FzTPM6x7/nG3g7dzPYB8yivF.Qaay3OG4fmcdgKm.0@88Zo uQ iJSW0auJKh5Q.j110` RhnelaHvW.lbPlvBTmrbXTyh ebQWdDkEC8R.wtTJhwi5nIqzo419U5yt s7j2UD"));
                        break;
                    default:
                        // Any origin not listed throws NotImplementedException, which reaches the
                        // caller after the shipment has already been saved.
                        throw new NotImplementedException();
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void setzeVersand_WennCYLATRO(cylatroLieferschein oLieferschein)
        {
            // Sets the order's cInet field to a fixed text, stores the order, then queues a shop
            // sync keyed by the order's shop and this note.
            oLieferschein.Auftrag.cInet = StringObfuscationHelper.DecryptString(5, "j_BDs5vQEw43W8uTV47pc8q2w4Ck<Ln6vaHSmW8CN1W47Pn+FAi26t4pNriXAEAC7SJIXj7Jo1OC4blcNNAbd7U ");
            oLieferschein.Auftrag.updateInDB();

            cylatroQueue.insertShopSync(oLieferschein.Auftrag.kShop, oLieferschein.kLieferschein);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void setzeVersand_WennEBay(cylatroLieferschein oLieferschein)
        {
            var posInsert = false;
            // Every queue entry below takes carrier and tracking number from the note's first
            // shipment, which need not be the shipment that was just updated.
            var versand = oLieferschein.Versand.FirstOrDefault();
            // Each old delivery position is matched to its order position by kBestellPos. The
            // break after a match means only the first matching order position is used.
            foreach (var pos in oLieferschein.PositionenAlt)
            {
                foreach (var bestPos in oLieferschein.Auftrag.Positionen)
                {
                    if (bestPos.kBestellPos == pos.kBestellPos)
                    {
                        // An order position without an eBay item ID ends the search for this
                        // delivery position, and no entry is written for it.
                        if (string.IsNullOrEmpty(bestPos.cItemID)) break;

                        var userID = 0;

                        var item = new cylatroEbay_item();
                        item.fillFromDB(StringObfuscationHelper.DecryptString(5, "`DGlIS4:OA6xB7x2c2t5mh4184i0i3v .88U@Tx 0iv9LI9QO.1LDcB638bY. l7tEni.2O3lrkSga/PL9p0QL1k ") + bestPos.cItemID + StringObfuscationHelper.DecryptString(5, "e+vu/cdlgXb45E0E4397o01XZ3ySfw GgD v.bN2@Bj2 "));
                        // kItem 0 means no item row was loaded, so the eBay user comes from the
                        // alien-item lookup instead.
                        if (item.kItem == 0)
                        {
                            var alienItem = new cylatroEbay_alienitem();
                            alienItem.fillFromDB(StringObfuscationHelper.DecryptString(5, "7C9I9S47u.6_agquQg25DQU390C6J3b2T0dLfUruui3k3Ej4PCtNOQW5B8 ") + bestPos.cItemID + StringObfuscationHelper.DecryptString(5, "AuL52j2nRvn2hSmIAMH3uutJNOt2BsHw69.Q9lif6d4 "));
                            userID = alienItem.kEbayuser;
                        }
                        else
                        {
                            userID = item.kEbayuser;
                        }

                        var q = new cylatroEbay_queue_out();

                        // The carrier code is set only when the shipment has a logistician key
                        // above 0 and that logistician has a non-empty eBay carrier code;
                        // otherwise the entry carries none.
                        if (versand.kLogistik > 0)
                        {
                            var oLogistiker = new cylatroLogistik();
                            oLogistiker.fillFromDB(versand.kLogistik);
                            if (!string.IsNullOrEmpty(oLogistiker.cEbayCC))
                                q.cCarrierCode = oLogistiker.cEbayCC;
                        }

                        q.cIdentcode = versand.cIdentCode;
                        q.ItemID = bestPos.cItemID;
                        q.TransactionID = bestPos.cTransactionID;
                        q.kEbayUser = userID;
                        q.nType = 1;
                        q.saveInDB();

                        // The log text is filled with the note number and key, the shipment's
                        // creation time, the item and transaction IDs and the tracking number.
                        var msg = string.Format(StringObfuscationHelper.DecryptString(5, "dvJ8tVn303n61+dH47397XvHlPR9xVV6foon8R.C3F.N1W48PVhj5t23+1Jm9OOXinn9 0d C3BK07t8G_km_0H41Chm_M3lm6_3aJoeH44637Dkd51d7.Oe6704 B.itentckZ6.4N10a816O_.726K5lMTDULg9 r33An_Uvi 4N3FBUOFTiH.Slt06.7L2nqRdhT258f0380c88Ahp 6ApLVoqjk18gZm_rdmN80/5QNm6DWG4 6l6s7t.W3_4b.17_00  _ +C Mw4940UjCAKBGk9 9Lqv7Rr909p9 ") , oLieferschein.cLieferscheinNr, oLieferschein.kLieferschein, versand.dErstellt, bestPos.cItemID, bestPos.cTransactionID, versand.cIdentCode);
                        zenreNo.Log(msg, zenreNo.Typ.EBay, zenreNo.Vorgang.EBayAenderungv);

                        // posInsert records that at least one position produced a queue entry; the
                        // fallback below runs only when none did.
                        posInsert = true;
                        break;
                    }
                }
            }

            if (!posInsert)
            {
                //fallback
                //ebay_id ist nicht gesetzt
                var list = new cylatroEbay_transactionList();
                // The transactions are loaded through a lookup built from a field of the order,
                // and one queue entry is written for each transaction found.
                list.fillListFromDB(StringObfuscationHelper.DecryptString(5, "p40D20l_8pQe3G8_Rz i0n+ G8_HrdcYO66Q8Ly0nCh261Vv/Eso8LxM10V4M_r5QQJ4P312ER9  1QTdHJsFo+ht3J02KB m ZgG6wdj4DJd9Yj j_9U/9BU NQ0 1HJ2W 4fWO65V4N1U2o hXjv/ef7Jt9DrR7w_GR99bk9QwYK4hig7Z5f/25607b i4P3Ms0aJ5 m88rNUHjP6Dnxs+q72F35 iB0l41g2fvu3PtOFKVfBJ/dChn2Z  ufZGixFrB.S8SYT3v5VhXw N_E+8+Y Q5 jL2H38Lo5f5k1QV") + oLieferschein.Auftrag.@get(StringObfuscationHelper.DecryptString(5, "Uh0rU_sh4xB2O1MiFD94AhJ3UDBCm_Qr24k013Krd567 p5f6N/8l_vQ2X6U8Q81_G4VlZ@Gw4y2F0VS30452 l8C2+vh88rYO8 "), true));
                foreach (var trans in list)
                {
                    var userID = 0;
                    // Here kAlien picks the item table directly, whereas the position path above
                    // tries items first and falls back to alien items.
                    if (trans.kAlien == 0)
                    {
                        var item = new cylatroEbay_item();
                        item.fillFromDB(StringObfuscationHelper.DecryptString(5, "4i72j_C4D43@aCc5xv27AV6jOkiXMD QlnWTKZlo/Nu21y k4Q6A_EO1lr4R w17vYlar8 510ZLRVp2ouB l6572z25Fo/6d31P0+u1D0wEg0.CKI08544b2d2d.21+ S2 ") + trans.ItemID + StringObfuscationHelper.DecryptString(5, "JCzjc7765J7c8012Rj0dCc75a13356gMe0QNa3@m4V3v6T@1Y7p_3kh020 "));
                        userID = item.kEbayuser;
                    }
                    else
                    {
                        var alienItem = new cylatroEbay_alienitem();
                        alienItem.fillFromDB(StringObfuscationHelper.DecryptString(5, "IxeoK__k/c5Z74a5b8r4V5QF0q9o0Is5M_orNWN4IR2f_1QY@4q043T2OGLp8pSh6 l0GU/RwFS2A9 j5U 47cLj1+c ") + trans.ItemID + StringObfuscationHelper.DecryptString(5, "e36ZT48_.2jI39334M22Ptr1nY011YSWS3dd m T6RE3+V.URrwv3lb1iMoe9g1QS39g6515 Ozj00 2idL i6HkHK86_4 j0o7tL1f90SZsl19R4g2u5z74 "));
                        userID = alienItem.kEbayuser;
                    }

                    var q = new cylatroEbay_queue_out();

                    if (versand.kLogistik > 0)
                    {
                        var oLogistiker = new cylatroLogistik();
                        oLogistiker.fillFromDB(versand.kLogistik);
                        if (!string.IsNullOrEmpty(oLogistiker.cEbayCC))
                            q.cCarrierCode = oLogistiker.cEbayCC;
                    }

                    q.cIdentcode = versand.cIdentCode;
                    q.ItemID = trans.ItemID;
                    q.TransactionID = trans.TransactionID;
                    q.kEbayUser = userID;
                    q.nType = 1;
                    q.saveInDB();

                    // Unlike the position path, this log names the order number and key rather
                    // than the note's.
                    var msg = string.Format(StringObfuscationHelper.DecryptString(5, "e6aNqd6196Lff+nVO64rN/Bx4J4G6WNmo5nu7Wor.3aX@BRwn1GqKl4t30lK/xiw4dPHZ02.J3w .9 46SRv2Jb3u_pDaA2F_ 2Ej2lhih79t4FZ/ GT18K.31hND17DY36CVJ573HGXU646R17O.18Cd54/ NkD m0nClwVOC682.JI4@4XZ0777 0ABad9eS1sjLgjT MJ7/ +N 17aB/pNhX.4 06NGRm2T++QjI k ") , oLieferschein.Auftrag.cBestellNr, oLieferschein.Auftrag.kBestellung, versand.dErstellt, trans.ItemID, trans.TransactionID, versand.cIdentCode);
                    zenreNo.Log(msg, zenreNo.Typ.EBay, zenreNo.Vorgang.EBayAenderungv);
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void setzeVersand_WennAmazon(cylatroLieferschein oLieferschein)
        {
            // One Amazon shipment record is written per old delivery position whose order position
            // has an Amazon position key above 0.
            foreach (var lPos in oLieferschein.PositionenAlt)
            {
                var bPos = oLieferschein.Auftrag.Positionen.FirstOrDefault(oItem => oItem.kBestellPos == lPos.kBestellPos);
                if (bPos != null && bPos.kAmazonBestellungPos > 0)
                {
                    var aBestellungsPos = new cylatroPf_amazon_bestellungpos(bPos);

                    // Positions carrying a fulfillment center ID are skipped entirely: no record,
                    // no status change, no log.
                    if (string.IsNullOrEmpty(aBestellungsPos.cFulfillmentCenterId))
                    {
                        // Always uses the note's first shipment; indexing an empty list throws
                        // rather than giving null.
                        var versand = oLieferschein.Versand[0];
                        // The record gets the note, the order position, that shipment and the
                        // delivered quantity of this delivery position as an integer.
                        var bestellungVersand = new cylatroPf_amazon_bestellung_versand(oLieferschein, bPos, versand, Convert.ToInt32(lPos.fAnzahl));
                        bestellungVersand.insertInDB();

                        aBestellungsPos.nVersandt = 1;

                        // The Amazon order is marked shipped and the position stored only when
                        // their keys are above 0; otherwise nVersandt stays set in memory only.
                        if (aBestellungsPos.kAmazonBestellung > 0)
                        {
                            cylatroPf_amazon_bestellung.setzeAufVersendet(aBestellungsPos.kAmazonBestellung);
                        }

                        if (aBestellungsPos.kAmazonBestellungPos > 0)
                        {
                            aBestellungsPos.updateInDB();
                        }

                        var cNachricht = string.Format(StringObfuscationHelper.DecryptString(5, "Whf8Jtn2u1Q7h4pX_37224G8BUVo93M04KKWDB7nMS87WjYala9XAlc6n01cqlJYxC4Dw5 q4Vg6ZWa1w0X28 E68yqW46x 51N65EB4kXr0Btt9 8 Mnwf_@7VZo.7vm07295P4Z@F2K94ZaBJ5dTY84li2138428bz767D sl5JeY6hiseaAPB6Fj8A 6Y8X0.z01Rok2D6bYW11P5J0k0P4K/Jcyoz14oB8f23xkg72 0M@B8FJN84e2 q256OW9AZ5flZ2.VQM+W36Ce55J44QJo95xZ26s88jjxf77 H9") , oLieferschein.cLieferscheinNr, oLieferschein.kLieferschein, versand.dErstellt, bPos.cOrderItemId, versand.cIdentCode);
                        zenreNo.Log(cNachricht, zenreNo.Typ.EBay, zenreNo.Vorgang.EBayAenderungv);
                    }
                }
            }
        }
    }
}
