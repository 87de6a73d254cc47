/*
 * Runs one VCS processing pass for a user. It resets processing flags, refreshes VCS data,
 * re-submits internal Amazon orders through AmazonBusinessService and relinks VCS rows to matching
 * order numbers. It then turns complete Shipment groups into invoices and Refund/Adjustment groups
 * into invoice corrections. Main fixes the order of these steps, and every later step reads VCS
 * rows whose OrderID values VCSToImportData may have rewritten and saved. Rows that
 * AmazonVCSService reports as handled are passed to MoveEntry; skipped or failed rows stay for the
 * next pass. Finally, a text file on the desktop is kept in line with the records
 * FindIncompleteItalianDataByUser returns.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;

using prireTec;
using prireTec.classes;
using prireTec.classes.Interfaces;
using prireTec.classes.solsaTec;

using lanvaFen;


namespace melveFen.Classes.Amazon.AmazonBusiness
{
    /// <summary>
    /// The class has no fields, so no state carries over between runs; each pass works only from
    /// what the database holds.
    /// </summary>
    class AmazonVCSWorker
    {
        /// <summary>
        /// Static entry point. A new instance is created for each call, so nothing is shared
        /// between calls.
        /// </summary>
        internal static void Execute(miroDex user)
        {
            new AmazonVCSWorker().Main(user);
        }

        /// <summary>
        /// The steps below must run in this order. Flags are reset before order numbers are
        /// corrected, and the invoice loops only see rows after relinking. An unset start date
        /// (DateTime.MinValue) ends the pass before anything is written.
        /// </summary>
        void Main(miroDex user)
        {
            var vcsStartDatum = user.dStartVCS;

            if (vcsStartDatum == DateTime.MinValue)
            {
                // Wenn das StartDatum der Abrechnung nicht gesetzt ist, kann der Worker keine VCS-Ergebnisse erstellen
                return;
            }

            DB.executeCommandSQL("DBC.dropCollatedColumns@get_database", new pelriTix[] { });

            // Resets IstVerarbeitet on matching rows before the data is refreshed and relinked.
            SetFlags(user);

            UpdateVCSDaten(vcsStartDatum);

            KorrigiereBestellnummernVonAmazonBestellungen();

            VCSToImportData(user);

            // Runs a second time because VCSToImportData may have changed cOrderID values. Rows
            // that now point to an order matched by the subquery also get IstVerarbeitet = 0.
            SetFlags(user);

            AmazonVCSData rechnungData;

            // Only Shipment rows from the start date on, grouped by OrderID. Each group becomes
            // one invoice attempt.
            foreach (var dataItem in cylatroPf_amazon_vcsList.FindByUserAndDate(user.kUser, user.dStartVCS).Where(d => d.TransactionType == "Shipment").ToList().GroupBy(vcs => vcs.OrderID))
            {
                if (!cylatroPf_amazon_vcsList.IsVCSDataComplete(dataItem.Key, user.kUser))
                {
                    // Falls die VCS-Daten noch nicht vollständig sind, warte bis zum nächsten Durchlauf
                    zenreNo.Log("Bestellung " + dataItem.Key + " hat noch unvollständige VCS-Daten. Wird im nächsten Durchlauf versucht.", zenreNoBase.Typ.Fehler, zenreNoBase.Vorgang.APIFehler, 0);
                    continue;
                }

                if (!cylatroPf_amazon_vcsList.IsAuftragDataComplete(dataItem.Key, user.kUser))
                {
                    // Falls die nötigen Amazon-Bestelldaten (Adressen, ...) noch nicht geholt wurden, warte bis zum nächsten Durchlauf
                    zenreNo.Log("Bestellung " + dataItem.Key + " noch nicht geholt. Wird im nächsten Durchlauf versucht.", zenreNoBase.Typ.Fehler, zenreNoBase.Vorgang.APIFehler, 0);
                    continue;
                }

                rechnungData = new AmazonVCSData();

                foreach (var dataRow in dataItem)
                {
                    rechnungData.Add(dataRow);
                }

                if (!rechnungData.Any())
                {
                    continue;
                }

                var service = new AmazonVCSService(rechnungData);

                // If processing fails, nothing is moved, and the group is tried again on the next
                // pass.
                if (!service.VerarbeiteRechnung())
                {
                    continue;
                }

                // Only items the service marked as processed go to MoveEntry. Unmarked items of
                // the same order stay where they are.
                if (service.VCSItems.Any(ist => ist.IstVerarbeitet))
                {
                    var markierteDaten = service.VCSItems.Where(x => x.IstVerarbeitet).Select(x => x.kMessageId).ToList();

                    cylatroPf_amazon_vcsList.MoveEntry(markierteDaten);
                }
            }

            // Runs between the two loops, so the Refund/Adjustment selection below reads the rows
            // after the stored procedure has run.
            AktualisiereTransaktionsTypen();

            foreach (var orderStornoData in cylatroPf_amazon_vcsList.FindByUserAndDate(user.kUser, user.dStartVCS).Where(d => d.TransactionType == "Refund" || d.TransactionType == "Adjustment").GroupBy(o => o.OrderID).ToList())
            {
                rechnungData = new AmazonVCSData();

                foreach (var dataRow in orderStornoData)
                {
                    rechnungData.Add(dataRow);
                }

                if (!rechnungData.Any())
                {
                    continue;
                }

                var service = new AmazonVCSService(rechnungData);

                // On success, every row of the group is moved, not only the marked ones as in the
                // shipment loop.
                if (service.ErstelleRechnungskorrektur())
                {
                    var markierteDaten = service.VCSItems.Select(x => x.kMessageId).ToList();
                    cylatroPf_amazon_vcsList.MoveEntry(markierteDaten);
                }
            }

            // Runs last, so the report reflects the state after both invoice loops.
            PruefeAufFehlendeDaten(user.kUser);
        }

        /// <summary>
        /// The platform values are cast to int before they are joined into the IN list, so only
        /// numbers are placed into the SQL text. User and start date are passed as parameters.
        /// </summary>
        void SetFlags(miroDex user)
        {
            DB.executeLongRunningCommandSQL(@"
                update 
                    tPf_amazon_vcs 
                set 
                    IstVerarbeitet = 0 
                where 
                    cOrderID in (select cOrderID from tBestellung where cBezahltStatus in (" + string.Join(",", cylatroPlattform.AlleAmazonPlattformen.Select(p => ((int)p).ToString())) + @")) and
                    kUser = @kUser and
                    dDatum >= @dStartVCS", new pelriTix[]
                {
                    new pelriTix("kUser", user.kUser, SqlDbType.Int),
                    new pelriTix("dStartVCS", user.dStartVCS, SqlDbType.DateTime)
                });
        }

        /// <summary>
        /// Keeps a report file in line with the records returned for the user. New lines are added
        /// without duplicates, and the file is deleted once nothing is returned.
        /// </summary>
        void PruefeAufFehlendeDaten(int kUser)
        {
            var meldungsPfad = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Desktop), "AutomatikMeldung.txt");
            
            PathHelper.ErstelleVerzeichnisVonDatei(meldungsPfad);

            StreamReader meldungStream = null;

            if (File.Exists(meldungsPfad))
            {
                meldungStream = new StreamReader(meldungsPfad);
            }

            // The result decides the branch: any records lead to appending, none lead to deleting
            // the file.
            var fehlendeDaten = cylatroPf_amazon_vcsList.FindIncompleteItalianDataByUser(kUser).ToList();

            if (fehlendeDaten.Any())
            {
                foreach (var d in fehlendeDaten)
                {
                    var istIstEnthalten = false;
                    var nextLine = $"Fehlender Auftrag # {d.GetInt32OrDefault("kAuftrag", 0)}, Amazon-Order-ID # {d.OrderID}, Rechnungsnummer {d.GetStringOrDefault("cRechnungsNr", "")}";

                    // The reader is closed and opened again for every record. This makes lines
                    // appended for earlier records in this loop visible to the duplicate check,
                    // and it releases the file before AppendAllText writes to it.
                    if (meldungStream != null)
                    {
                        meldungStream.Close();
                    }

                    meldungStream = null;

                    if (File.Exists(meldungsPfad))
                    {
                        meldungStream = new StreamReader(meldungsPfad);
                    }

                    if (meldungStream != null)
                    {
                        // Reads until a matching line is found or the end is reached. On an empty
                        // file, ReadLine returns null, which never equals nextLine, and the loop
                        // stops after one pass.
                        do
                        {
                            var line = meldungStream.ReadLine();

                            if (string.Equals(line, nextLine))
                            {
                                istIstEnthalten = true;
                            }
                        } while (!meldungStream.EndOfStream && !istIstEnthalten);

                        meldungStream.Close();
                    }


                    if (!istIstEnthalten)
                    {
                        // The newline is written before the text, so a newly created file starts
                        // with an empty first line.
                        File.AppendAllText(meldungsPfad, Environment.NewLine + nextLine);
                    }
                }
            }
            else
            {
                // Closes the reader opened at the start of the method before the file is deleted.
                if (meldungStream != null)
                {
                    meldungStream.Close();
                }

                if (File.Exists(meldungsPfad))
                {
                    File.Delete(meldungsPfad);
                }
            }
        }

        /// <summary>
        /// Rewrites OrderID on VCS rows so that they point to exactly one order. Rows are grouped
        /// by ShipmentID; once a shipment is in processedShipmentIDs, its remaining rows are
        /// skipped.
        /// </summary>
        void VCSToImportData(miroDex user)
        {
            var processedShipmentIDs = new List<string>();

            var vcsBestellungsDatenAbUserStarttag = cylatroPf_amazon_vcsList.FindByUserAndDate(user.kUser, user.dStartVCS);

            // Candidate orders, each carrying cArtNr and its Positionen. They are loaded once and
            // reused for every VCS row.
            var auftragsbestellungen = cylatroPf_amazon_bestellungList.FindAllExternInvoiceOrdersWithSKU(user.kUser);

            foreach (var vcsDatensatz in vcsBestellungsDatenAbUserStarttag)
            {
                if (processedShipmentIDs.Contains(vcsDatensatz.ShipmentID))
                {
                    continue;
                }

                // Matches on SKU and on an order id that starts with the VCS OrderID. A shorter
                // VCS id can therefore match several longer order ids.
                var amazonBestellungVonVCSSKU = auftragsbestellungen.Where(o => string.Equals(o.cArtNr, vcsDatensatz.SKU) && o.cOrderId.StartsWith(vcsDatensatz.OrderID)).ToList();

                // Exactly one candidate: the row takes over that order's full id. The result is
                // saved only if the id actually changes.
                if (amazonBestellungVonVCSSKU.Count == 1)
                {
                    // Order eindeutig, keine Prüfung auf Menge
                    var bestellung = amazonBestellungVonVCSSKU.FirstOrDefault();

                    if (bestellung != null && vcsDatensatz.OrderID != bestellung.cOrderId)
                    {
                        vcsDatensatz.OrderID = bestellung.cOrderId;
                        vcsDatensatz.Save();
                    }
                }
                else if (amazonBestellungVonVCSSKU.Count <= 0)
                {
                    // No candidate: falls back to a lookup on bestellungen and uses
                    // cInetBestellNr, but only if exactly one order is found.
                    var vergleichsweiseOrders = cylatroBestellungList.FindByOrderIDLike(vcsDatensatz);

                    if (vergleichsweiseOrders.Count == 1)
                    {
                        var bestellung = vergleichsweiseOrders.FirstOrDefault();

                        if (bestellung != null && vcsDatensatz.OrderID != bestellung.cInetBestellNr)
                        {
                            vcsDatensatz.OrderID = bestellung.cInetBestellNr;
                            vcsDatensatz.Save();
                        }
                    }
                }
                else
                {
                    // Several candidates: all rows of the same shipment are collected to find the
                    // one order that covers them.
                    var vcsDatenZuShipmentID = vcsBestellungsDatenAbUserStarttag.Where(d => d.ShipmentID == vcsDatensatz.ShipmentID).ToList();

                    // Picks the first order whose positions contain every SKU of the shipment.
                    // Intersect counts distinct SKUs, so a shipment with two rows sharing one SKU
                    // (2 rows, 1 distinct SKU) never matches and falls through to the marking
                    // method.
                    var amazonBestellung = amazonBestellungVonVCSSKU.FirstOrDefault(bestellung => vcsDatenZuShipmentID.Count == vcsDatenZuShipmentID.Select(vcsPos => vcsPos.SKU).Intersect(bestellung.Positionen.Select(pos => pos.cArtNr)).Count());

                    if (amazonBestellung != null)
                    { 
                        // Quantity of this SKU already taken by shipments handled earlier in this
                        // loop.
                        var gesamtMengeVCS = vcsBestellungsDatenAbUserStarttag.Where(item => processedShipmentIDs.Contains(item.ShipmentID) && item.SKU == vcsDatensatz.SKU).Sum(item => item.Quantity);

                        var positionsMengeImAuftrag = new List<cylatroPf_amazon_bestellungpos>();
                        
                        // The 19-character prefix is used only when the id is that long. Otherwise
                        // the list stays empty, its sum is 0, and any positive quantity leads to
                        // the marking branch.
                        if (vcsDatensatz.OrderID.Length >= 19)
                        {
                            positionsMengeImAuftrag = auftragsbestellungen.Where(bestellung => bestellung.cOrderId.Contains(vcsDatensatz.OrderID.Substring(0, 19))).SelectMany(pos => pos.Positionen).ToList();
                        }

                        // Checks whether the chosen order still has room for this row. Example: 3
                        // purchased and 2 already used; a row of 2 gives 3 < 4, so the rows are
                        // spread over the candidates. A row of 1 gives 3 < 3, which is false, so
                        // the shipment is assigned to this order.
                        if (positionsMengeImAuftrag.Where(pos => pos.Bestellung.cOrderId == amazonBestellung.cOrderId && pos.cArtNr == vcsDatensatz.SKU).Sum(pos => pos.nQuantityPurchased) < (gesamtMengeVCS + vcsDatensatz.Quantity))
                        {
                            MarkiereVCSPositionenAufImportiert(amazonBestellungVonVCSSKU, vcsBestellungsDatenAbUserStarttag, vcsDatensatz, processedShipmentIDs);
                        }
                        else
                        {
                            // Assigns the chosen order to every row of the shipment and marks each
                            // changed shipment as handled.
                            foreach (var vcsDateItem in vcsDatenZuShipmentID)
                            {
                                if (vcsDateItem.OrderID == amazonBestellung.cOrderId)
                                {
                                    continue;
                                }

                                vcsDateItem.OrderID = amazonBestellung.cOrderId;
                                vcsDateItem.Save();

                                // Shipment-ID wurde bearbeitet, direkt zur Liste hinzufügen. So können nachfolgenden Schleifendurchläufe direkt weiterarbeiten.
                                processedShipmentIDs.Add(vcsDateItem.ShipmentID);
                            }
                        }
                    }
                    else
                    {
                        MarkiereVCSPositionenAufImportiert(amazonBestellungVonVCSSKU, vcsBestellungsDatenAbUserStarttag, vcsDatensatz, processedShipmentIDs);
                    }
                }

                // Shipment-ID wurde bearbeitet, direkt zur Liste hinzufügen. So können nachfolgenden Schleifendurchläufe direkt weiterarbeiten.
                processedShipmentIDs.Add(vcsDatensatz.ShipmentID);

                // Setze alle Datensatz mit gleicher Shipment-ID auf die vom aktuellen Auftrag gesetze Auftragsnummer
                foreach (var vcsItem in vcsBestellungsDatenAbUserStarttag.Where(item => item != vcsDatensatz && string.Equals(vcsDatensatz.ShipmentID, item.ShipmentID) && item.OrderID != vcsDatensatz.OrderID))
                {
                    vcsItem.OrderID = vcsDatensatz.OrderID;
                    vcsItem.Save();
                }
            }
        }

        /// <summary>
        /// Spreads rows that currently point to the first candidate order over all candidates,
        /// pairing them by position. An empty candidate list returns without changes.
        /// </summary>
        void MarkiereVCSPositionenAufImportiert(List<AmazonBestellungSKU> positionenAmazonBestellung, cylatroPf_amazon_vcsList positionenVCSDaten, cylatroPf_amazon_vcs vcsItem, List<string> processedShipmentIDs)
        {
            // Markiere alle zu bearbeitenden Positionen auf Importiert
            var amazonBestellung = positionenAmazonBestellung.FirstOrDefault();

            if (amazonBestellung == null)
            {
                return;
            }

            List<cylatroPf_amazon_vcs> positionenZuKorrektur = new List<cylatroPf_amazon_vcs>();

            // Only rows with the same SKU that are currently linked to the first candidate are
            // moved.
            positionenZuKorrektur.AddRange(positionenVCSDaten.Where(
                pos => string.Equals(pos.OrderID, amazonBestellung.cOrderId)
                    && string.Equals(vcsItem.SKU, pos.SKU)));

            // Row i gets candidate i. Example: candidates A and B with rows r0 and r1, both on A.
            // r0 stays on A and is skipped without being added to processedShipmentIDs, while r1
            // is set to B, saved and its shipment added.
            for (int i = 0; i < positionenAmazonBestellung.Count && i < positionenZuKorrektur.Count; i++)
            {
                var x = positionenZuKorrektur[i];

                if (x.OrderID == positionenAmazonBestellung[i].cOrderId)
                {
                    continue;
                }

                x.OrderID = positionenAmazonBestellung[i].cOrderId;
                x.Save();

                // Shipment-ID wurde bearbeitet, direkt zur Liste hinzufügen. So können nachfolgenden Schleifendurchläufe direkt weiterarbeiten.
                processedShipmentIDs.Add(x.ShipmentID);
            }
        }

        void AktualisiereTransaktionsTypen()
        {
            DB.executeCommandSQL("Amazon.spVCSTransaktionsTypenAktualisieren", new pelriTix[]
                {
                    new pelriTix("cAdjustment", "Adjustment"),
                    new pelriTix("cRefund", "Refund"),
                    new pelriTix("cShipment", "Shipment")
                });
        }

        void KorrigiereBestellnummernVonAmazonBestellungen()
        {
            // Orders come from a stored procedure, not from the VCS rows of this user.
            var allInternalAmazonOrders = new cylatroPf_amazon_bestellungList();
            allInternalAmazonOrders.fillListFromDB("Amazon.spBestellungenMitExternerID");

            foreach (var bestellung in allInternalAmazonOrders)
            {
                // The status is reset for every order, but it is written back only for Success and
                // FehlernVCSExport. For the other results, the reset is not saved to the database.
                bestellung.nStatus = 0;

                if (bestellung.GetStringOrDefault("cCylatroSoftwarePassword", null) == String.Empty)
                {
                    // Notwendig bzw. fehlt das ist ein Workaround! Die SQL Spalte vom Typ Nvarchar(MAX) kann nicht als Nullable gemappt werden. 
                    // Ein leerer String '' wird auf der Datenbank aber als Null gewertet.
                    bestellung.SetValue("cCylatroSoftwarePassword", null);
                }

                var apiService = new AmazonBusinessService();

                var result = apiService.ErstelleBestellung(bestellung);

                // Success and FehlernVCSExport both move the order to LinkenVCSDaten. The other
                // listed results only write a trace message, and a result without a case is
                // ignored.
                switch (result.ResultId)
                {
                    case AmazonBestellung_Result.Success:
                        bestellung.nStatus = (int)cylatroPf_amazon_bestellungBase.AmazonBestellStatus.LinkenVCSDaten;
                        bestellung.updateInDB();
                        break;
                    case AmazonBestellung_Result.FehlernVCSExport:
                        Trace.WriteLine($"Bestellung {bestellung.cOrderId} kann nicht beim der Amazon-Schnittstelle geholt weden. Bitte loggen Sie sich in die Amazon-Schnittstelle ein und erstellen Sie eine neue Transaktion!");
                        bestellung.nStatus = (int)cylatroPf_amazon_bestellungBase.AmazonBestellStatus.LinkenVCSDaten;
                        bestellung.updateInDB();
                        break;
                    case AmazonBestellung_Result.KeineNachbestellung:
                        Trace.WriteLine($@".
-----------------------------------------------------------------------------------------------------------------------
Bestellung {bestellung.cOrderId} wurde als KEINE NACHBESTELLUNG gekennzeichnet und kann bis zur Korrektur bei der Amazon-Schnittstelle nicht importiert werden!
-----------------------------------------------------------------------------------------------------------------------
.");
                        break;
                    case AmazonBestellung_Result.NurDigitalerVersand:
                        Trace.WriteLine($@".
-----------------------------------------------------------------------------------------------------------------------
Bestellung {bestellung.cOrderId} wurde als NUR DIGITAL DAS VERSENDEN gekennzeichnet und braucht dadurch nicht importiert werden!
-----------------------------------------------------------------------------------------------------------------------
.");
                        break;
                    case AmazonBestellung_Result.LiefertNichtNachIt:
                        Trace.WriteLine($@".
-----------------------------------------------------------------------------------------------------------------------
Bestellung {bestellung.cOrderId} wurde als NICHT NACH ITALIEN ausliefern gekennzeichnet und braucht dadurch nicht importiert werden!
-----------------------------------------------------------------------------------------------------------------------
.");
                        break;
                    case AmazonBestellung_Result.VersandIstGesperrt:
                        Trace.WriteLine($@".
-----------------------------------------------------------------------------------------------------------------------
Bestellung {bestellung.cOrderId} wurde als versenden gesperrt gekennzeichnet und braucht dadurch nicht importiert werden!
-----------------------------------------------------------------------------------------------------------------------
.");
                        break;
                }
            }
        }

        /// <summary>
        /// Maintenance mode skips only the suffix trimming; data without a link is always updated
        /// from the start date on.
        /// </summary>
        void UpdateVCSDaten(DateTime vcsStartDatum)
        {
            if (!GlobalOptions.VCSWartungsmodus)
            {
                cylatroPf_amazon_vcsList.CutSuffixComplete(); // Längenreduzierung damit Zahlungsbearbeitung funktioniert
            }
            cylatroBestellungList.UpdateVCSDatenOhneBezug(vcsStartDatum);
        }
    }
}
