/*
 * Applies one Amazon VCS dataset to an existing order: the rows are enumerated from daten, header
 * values come from daten.FirstPosition, and every change goes to daten.Auftrag. VerarbeiteRechnung
 * writes VAT and currency data onto the order and rebuilds its special positions and article
 * positions from the rows. It then deletes article positions that no row matched, creates the
 * invoice if there is none, and adds a delivery note for FBA orders. ErstelleRechnungskorrektur
 * instead builds or reuses a credit note for the return invoice, rebuilds its positions, drops
 * stale ones, sets its total and replaces the negative refund payment. Both paths share
 * existierendePositionen, which is never cleared, so matches recorded by one call still apply to
 * later calls on the same instance.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using melveFen.Classes.solsaTecEx;
using melveFen.Models.PropertyProxy.Rechnung;
using prireTec;
using prireTec.classes;
using prireTec.classes.Interfaces;
using prireTec.classes.solsaTec;
using prireTec.classes.solsaTec.Kunde;
using cyteVo;
using lanvaFen;
using lanvaFen.Linq;
using Positionstypen = prireTec.classes.solsaTec.cylatroBestellposBase.Positionstypen;

namespace melveFen.Classes.Amazon.AmazonBusiness
{
	/// <summary>
	/// Kapselt die Logik zum verarbeiten der VCS Ordersdaten in eigene Klasse
	/// </summary>
	internal class AmazonVCSHandler
	{
		/// <summary>
		/// The VCS rows being processed; FirstPosition supplies the invoice number, dates,
		/// countries and tax registrations, and Auftrag and RechnungForReturn supply the target
		/// records.
		/// </summary>
		private readonly AmazonVCSData daten;
		/// <summary>
		/// Built from the first row's kUser; supplies the user key for SKU mapping lookups, kFirma
		/// for credit notes and the nBenutzePosName switch for position names.
		/// </summary>
		private readonly miroDex amazonUser;
		/// <summary>
		/// kBestellPos values already matched or created in this run. The position lookups skip
		/// these, so repeated SKUs map to distinct positions, and
		/// LoescheUebrigeKinderUndFehlendeArtikel deletes the article positions not listed.
		/// </summary>
		private readonly List<int> existierendePositionen;

		internal AmazonVCSHandler(AmazonVCSData positionen)
		{
			existierendePositionen = new List<int>();

			daten = positionen;
			// Reads positions.FirstPosition.kUser, so positionen and its first row must be
			// non-null when the handler is constructed.
			amazonUser = new miroDex(positionen.FirstPosition.kUser);
		}

		/// <summary>
		/// Returns false only when there is no order; it returns true even when ErstelleGutschrift
		/// yields null because the return invoice key is not positive.
		/// </summary>
		internal bool ErstelleRechnungskorrektur()
		{
			if (daten.Auftrag != null)
			{
				var rechnungskorrektur = ErstelleGutschrift();

				if (rechnungskorrektur != null)
				{
					#region Rechnungskorrekturpositionen erstellen

					// Special positions are deleted and then rebuilt from the rows, because
					// ErstelleRechnungksorrekturSonderpositionen adds amounts with +=. Without
					// this, a rerun would stack new amounts onto the old ones.
					foreach (var rkpos in rechnungskorrektur.Positionen.Where(item => new Positionstypen[] { Positionstypen.Geschenkverpackung, Positionstypen.Versand, Positionstypen.Versandkosten, Positionstypen.Promotion }.Contains(item.Auftragsposition.nType)).ToList())
					{
						rkpos.Delete();
					}

					// The same positions also leave the in-memory list; otherwise the per-type
					// lookup in ErstelleRechnungksorrekturSonderpositionen would find the deleted
					// entries again.
					rechnungskorrektur.Positionen.removeCollection(rechnungskorrektur.Positionen.Where(item => new Positionstypen[] { Positionstypen.Geschenkverpackung, Positionstypen.Versand, Positionstypen.Versandkosten, Positionstypen.Promotion }.Contains(item.Auftragsposition.nType)).ToList());

					foreach (var orderItem in daten)
					{
						#region Artikel

						// When no unused order position matches the SKU, an empty order position
						// stands in, so tArtikel_kArtikel, cArtNr and cString below take its
						// defaults.
						var auftragsposition = GeheOriginalAuftragsPosition(orderItem.SKU) ?? new cylatroBestellpos();

						// Amounts under one cent in absolute value count as zero, and refunds
						// count by magnitude: -0.004 is skipped, while -0.01 creates a gift wrap
						// position.
						if (Math.Abs(orderItem.GIFTWRAPTaxInclusiveSellingPrice) > 0.009)
						{
							ErstelleRechnungksorrekturSonderpositionen(rechnungskorrektur, orderItem, Positionstypen.Geschenkverpackung);
						}

						if (Math.Abs(orderItem.SHIPPINGTaxInclusiveSellingPrice) > 0.009)
						{
							ErstelleRechnungksorrekturSonderpositionen(rechnungskorrektur, orderItem, Positionstypen.Versand);
						}

						if (Math.Abs(orderItem.SHIPPINGTaxExclusivePromoAmount) > 0.009)
						{
							ErstelleRechnungksorrekturSonderpositionen(rechnungskorrektur, orderItem, Positionstypen.Promotion);
						}

						if (Math.Abs(orderItem.OUR_PRICETaxInclusivePromoAmount) > 0.009)
						{
							// The item promotion amount goes under the Versandkosten type, the
							// same pairing HoleSupplementalDaten uses, so order and credit special
							// positions line up by type.
							ErstelleRechnungksorrekturSonderpositionen(rechnungskorrektur, orderItem, Positionstypen.Versandkosten);
						}

						// Only rows with a positive quantity produce an article credit position,
						// which also keeps the per-unit divisions below away from zero.
						if (orderItem.Quantity > 0)
						{
							// Reuses a credit position for the same article that is not yet
							// recorded, is a head or standalone entry and links to an Artikel or
							// type 0 order position; otherwise a new one is created.
							var position = GeheGutschriftsPossFromGutschrift(auftragsposition.tArtikel_kArtikel, rechnungskorrektur);

							if (position == null)
							{
								position = new cylatroGutschriftpos();
							}

							position.tGutschrift_kGutschrift = rechnungskorrektur.kGutschrift;
							position.tArtikel_kArtikel = auftragsposition.tArtikel_kArtikel;
							position.Auftragsposition = auftragsposition;
							position.fMwSt = orderItem.GetTaxRate(auftragsposition.nType);
							// Unit prices are the absolute row amount divided by quantity: a gross
							// row amount of -59.98 for 2 units gives fVKPreis 29.99, whatever the
							// sign of the source.
							position.fVKNetto = Math.Abs(orderItem.GetPriceForTypeAndVat(Positionstypen.Artikel, VatType.Net)) / orderItem.Quantity;
							position.fVKPreis = Math.Abs(orderItem.GetPriceForTypeAndVat(Positionstypen.Artikel, VatType.Gross)) / orderItem.Quantity;

							position.cArtNr = auftragsposition.cArtNr;
							position.nAnzahl = orderItem.Quantity;
							position.cString = auftragsposition.cString;
							position.Save();

							// Only a position not yet in the list is added and expanded into
							// components, so a reused parent keeps the components it already has.
							if (rechnungskorrektur.Positionen.All(item => item.kGutschriftPos != position.kGutschriftPos))
							{
								rechnungskorrektur.Positionen.Add(position);

								if (position.tArtikel_kArtikel > 0 && position.Artikel.kStueckliste > 0)
								{
									// The first Save assigned kGutschriftPos; the parent then
									// marks itself as its own bill-of-materials head, which the
									// stale-position filter and GeheGutschriftsPossFromGutschrift
									// test for.
									position.kGutschriftStueckliste = position.kGutschriftPos;
									position.Save();

									foreach (var artikel1 in position.Artikel.StuecklistenKomponenten.Cast<jallaZa>())
									{
										var artikel = artikel1;
										var position1 = rechnungskorrektur.Positionen.FirstOrEmpty(item => item.cArtNr == artikel.cArtNr);
										// A component is only written when the order has a
										// matching component under the same parent order position
										// (kBestellStueckliste equals the parent's kBestellPos).
										var orderPos = daten.Auftrag.Positionen.FirstOrDefault(item => item.cArtNr == artikel.cArtNr && item.kBestellStueckliste == auftragsposition.kBestellPos);

										if (orderPos != null)
										{
											position1.tGutschrift_kGutschrift = rechnungskorrektur.kGutschrift;
											position1.kGutschriftStueckliste = position.kGutschriftPos;
											position1.Auftragsposition = orderPos;
											position1.tArtikel_kArtikel = artikel.kArtikel;
											// Component quantity is the per-module count times the
											// parent quantity: 3 per set and 2 sets give 6.
											position1.nAnzahl = (double)artikel.GetDecimalOrDefault(ArtikelSpalte.fAnzahlAnModul) * position.nAnzahl;
											position1.tArtikel_kArtikel = artikel.kArtikel;
											position1.cString = artikel.GetArtikelNameSprache(daten.Auftrag.kSprache, daten.Auftrag.kPlattform);
											position1.cArtNr = artikel.cArtNr;
											position1.Save();
											rechnungskorrektur.Positionen.Add(position1);
										}
									}
								}
							}

							// Recording the key here makes a second row with the same article pick
							// a different credit position and order position.
							existierendePositionen.Add(position.kBestellPos);
						}

						#endregion
					}

					var gutschriftsposStuecklistenKinder = new List<cylatroGutschriftpos>();

					// Selects stale positions linked to an order position. The first case covers
					// non-shipping, non-promotion entries with net price at or below zero that are
					// not components. The second covers Artikel or type 0 heads whose cArtNr is
					// not the mapped article number of any row.
					var gutschriftsposStueckliste = rechnungskorrektur.Positionen.Where(item => item.Auftragsposition.kBestellPos > 0
						&& ((item.Auftragsposition.nType != Positionstypen.Versand && item.Auftragsposition.nType != Positionstypen.Versandkosten && item.Auftragsposition.nType != Positionstypen.Promotion && item.fVKNetto <= 0 && !(item.kGutschriftStueckliste > 0 && item.kGutschriftStueckliste != item.kGutschriftPos))
							|| ((item.Auftragsposition.nType == Positionstypen.Artikel || item.Auftragsposition.nType == 0) && (item.kGutschriftStueckliste <= 0 || item.kGutschriftStueckliste == item.kGutschriftPos) && !daten.Select(m => GetMapperArticle(m.SKU).cArtNr).Contains(item.cArtNr)))).ToList();

					foreach (var artikel1 in gutschriftsposStueckliste)
					{
						if (artikel1.kGutschriftStueckliste > 0)
						{
							// Child positions are loaded by head key, deleted and collected, so
							// they can also be removed from the in-memory list before the total is
							// summed.
							foreach (var childPos in cylatroGutschriftposList.FindByGutschriftStueckliste(artikel1.kGutschriftStueckliste))
							{
								gutschriftsposStuecklistenKinder.Add(childPos);
								childPos.Delete();
							}
						}

						artikel1.Delete();
					}

					rechnungskorrektur.Positionen.removeCollection(gutschriftsposStueckliste);
					rechnungskorrektur.Positionen.removeCollection(gutschriftsposStuecklistenKinder);

					// Total is the negated sum of gross unit price times quantity: 29.99 × 2 plus
					// 4.99 × 1 gives -64.97, and fPreis stores it negated back to 64.97.
					var rechnungskorrekturwert = rechnungskorrektur.Positionen.Sum(item => item.fVKPreis * item.nAnzahl) * -1;

					rechnungskorrektur.fPreis = rechnungskorrekturwert * -1;
					rechnungskorrektur.Save();

					// Earlier negative payments whose note contains this credit number are
					// removed, so a rerun replaces the refund instead of adding a second one; the
					// match relies on the cHinweis text set below.
					foreach (var zahlung in cylatroZahlungList.FindByBestellung(rechnungskorrektur.Auftrag).Where(item => item.fBetrag < 0 && item.cHinweis.Contains(rechnungskorrektur.cGutschriftNr)))
					{
						zahlung.Delete();
					}

					#region Zahlung anlegen


					var zahlungErstatt = new cylatroZahlung();
					int? kZahlung = 0;
					// The payment key is drawn from the stored procedure before saving; a null
					// result falls back to 0.
					StoredProcedures.spGetAndUpdatePK("Zahlung", ref kZahlung, null);
					zahlungErstatt.kZahlung = kZahlung.GetValueOrDefault(0);

					zahlungErstatt.cName = daten.Auftrag.Zahlungsart.cName;
					zahlungErstatt.dDatum = daten.FirstPosition.ShipmentDate;
					// The amount is the negated credit total, so the payment books as a refund
					// against the order.
					zahlungErstatt.fBetrag = rechnungskorrekturwert;
					zahlungErstatt.kBestellung = daten.Auftrag.kBestellung;
					zahlungErstatt.kBenutzer = daten.Auftrag.tBenutzer_kBenutzer;
					zahlungErstatt.nAnzahlung = 0;
					zahlungErstatt.cHinweis = $"Korrektur der Rechnung auf Basis der Gutschrift {rechnungskorrektur.cGutschriftNr}";
					zahlungErstatt.kZahlungsart = daten.Auftrag.kZahlungsArt;
					zahlungErstatt.nKeinExport = 0;
					zahlungErstatt.cSKRManuell = "";
					zahlungErstatt.cExternalTransactionId = "";
					zahlungErstatt.kZahlungsabgleichUmsatz = 0;
					zahlungErstatt.nZuweisungstyp = cylatroZahlungBase.Zuweisungstyp.None;
					zahlungErstatt.nZahlungstyp = cylatroZahlungBase.Zahlungstyp.Zahlung;
					zahlungErstatt.Save();
					#endregion
					#endregion
					// Notifies receivers with a proxy of the saved credit note so they can report
					// the changes.
					cyteVo.cyteVo.NotifyReceiver(new GutschriftProxy(rechnungskorrektur), 1, NotifyArguments.ReportChanges);
				}
				return true;
			}
			return false;
		}

		/// <summary>
		/// The order of steps matters: the buyer VAT ID is saved first because
		/// VerarbeiteRechnungsinformationen reads Kunde.cUSTID to decide IstIGLX. Positions are
		/// rebuilt before the invoice is created, so the invoice sees the final positions.
		/// </summary>
		internal bool VerarbeiteRechnung()
		{
			if (daten.FirstPosition != null && daten.Auftrag != null)
			{
				#region Rechnung

				// USTID
				if (!string.IsNullOrEmpty(daten.FirstPosition.BuyerTaxRegistration))
				{
					daten.Auftrag.Kunde.cUSTID = daten.FirstPosition.BuyerTaxRegistration;
					daten.Auftrag.Kunde.Save();
				}

				VerarbeiteRechnungsinformationen();

				HoleSupplementalDaten();

				// An invoice is created only when the order has none, so rerunning never produces
				// a second invoice.
				if (daten.Auftrag.Rechnung.kRechnung <= 0) ErstelleRechnung();

				#endregion

				// FBA orders that have no delivery note yet get one, created through
				// AmazonBusinessService.
				if (daten.Auftrag.IsFba() && !daten.Auftrag.Lieferscheine.Any())
				{
					#region VCS-Bestellung abschließen

					new AmazonBusinessService().LieferscheinAnlegen(daten.Auftrag, AmazonBusinessService.LieferscheinAnlegenOptions.None);

					#endregion
				}
				return true;
			}
			return false;
		}

		/// <summary>
		/// Returns null when the return invoice key is not positive. Otherwise it looks up the
		/// credit note by the VAT invoice number or takes an empty one, overwrites its header and
		/// saves, so a rerun updates the same credit note.
		/// </summary>
		private cylatroGutschrift ErstelleGutschrift()
		{
			#region rechnungskorrektur (gutschrift) erstellen

			cylatroGutschrift rechnungskorrektur = null;

			if (daten.RechnungForReturn.kRechnung > 0)
			{
				rechnungskorrektur = cylatroGutschriftList.FindByGutschriftNr(daten.FirstPosition.VATInvoiceNumber).FirstOrEmpty();
				rechnungskorrektur.cGutschriftNr = daten.FirstPosition.VATInvoiceNumber;
				rechnungskorrektur.kRechnung = daten.RechnungForReturn.kRechnung;
				// The credit note's user is the one currently logged in, not the order's user.
				rechnungskorrektur.kBenutzer = BenutzerManager.Current.AngemeldeterBenutzer.kBenutzer;
				rechnungskorrektur.kKunde = daten.Auftrag.tKunde_kKunde;
				rechnungskorrektur.dErstellt = daten.FirstPosition.ShipmentDate;
				rechnungskorrektur.kFirma = amazonUser.kFirma;
				rechnungskorrektur.kRechnungsAdresse = daten.Auftrag.kRechnungsAdresse;
				rechnungskorrektur.kPlattform = daten.Auftrag.kPlattform;
				rechnungskorrektur.cVersandlandWaehrung = daten.Auftrag.cVersandlandWaehrung;
				// Exchange factor falls back in steps: the order's factor if positive, else the
				// standard currency's fFaktor, else 1.
				if (daten.Auftrag.fVersandlandWaehrungFaktor > 0)
				{
					rechnungskorrektur.fVersandlandWaehrungFaktor = daten.Auftrag.fVersandlandWaehrungFaktor;
				}
				else
				{
					var standardWaehrung = cylatroWaehrungList.FindByStandard(true).FirstOrDefault();
					rechnungskorrektur.fVersandlandWaehrungFaktor = standardWaehrung?.fFaktor ?? 1;
				}
				rechnungskorrektur.kSprache = daten.Auftrag.kSprache;
				rechnungskorrektur.cWaehrung = daten.Auftrag.cWaehrung;
				rechnungskorrektur.fFaktor = daten.Auftrag.fFaktor;
				rechnungskorrektur.Save();
			}
			return rechnungskorrektur;
			#endregion
		}

		private void VerarbeiteRechnungsinformationen()
		{
			// The invoice-level exchange rate replaces the order's factor only when it is
			// positive; zero or negative leaves it as it was.
			if (daten.FirstPosition.InvoiceLevelExchangeRate > 0)
			{
				daten.Auftrag.SetVersandlandWaehrungFaktor(daten.FirstPosition.InvoiceLevelExchangeRate);
			}

			daten.Auftrag.cVersandlandISO = daten.FirstPosition.ShipFromCountry;

			// Marks the order as externally invoiced and read-only; the saves in this class
			// therefore use SaveReadOnly for order data.
			daten.Auftrag.nIstExterneRechnung = daten.Auftrag.nIstReadOnly = true;

			daten.Auftrag.dLieferdatum = daten.FirstPosition.OrderDate;
			daten.Auftrag.cUstId = daten.FirstPosition.SellerTaxRegistration;
			// The tax code comes from the company, the customer, the ship-from country set just
			// above and the row's ship-to country, so cVersandlandISO must be assigned first.
			daten.Auftrag.nUStFrei = Steuer.GetSteuerkennzeichen(daten.Auftrag.kFirma, daten.Auftrag.tKunde_kKunde, daten.Auftrag.cVersandlandISO, daten.FirstPosition.ShipToCountry);
			// IstIGLX needs a customer VAT ID of at least two characters that does not start with
			// DE after trimming, and every row's tax rate below 0.01: ATU12345678 with all rates 0
			// gives true, DE123456789 gives false.
			daten.Auftrag.IstIGLX = !string.IsNullOrEmpty(daten.Auftrag.Kunde.cUSTID) && daten.Auftrag.Kunde.cUSTID.Length > 1 && daten.Auftrag.Kunde.cUSTID.Trim().Substring(0, 2) != "DE" && daten.All(m => Math.Abs(m.TaxRate) < 0.01);

			daten.Auftrag.SaveReadOnly();
		}

		/// <summary>
		/// Sucht nach vorhandenen Sonderpositionen und nach dem Übergeben der AmazonSKU wird die Original-Artikel-ArtNr geladen, falls der Artikel zugeordnet wurde
		/// </summary>
		private void HoleSupplementalDaten()
		{
			// ggf. Sonderpositions-Namen holen
			var order = cylatroPf_amazon_bestellungList.FindByOrderId(daten.FirstPosition.OrderID).FirstOrEmpty();

			// Loads the special position names first, because GetSonderpositionen and
			// TryGetSonderpositionsNamen below rely on them.
			daten.InitializeSonderpositionsNamen();

			// Reloads the order positions so the deletions and matching below work on the current
			// database state.
			daten.Auftrag.PositionenNeuLaden();

			// Existing special positions are deleted from the database and the list, so each type
			// starts fresh before the rows' amounts are summed into it.
			foreach (var position in daten.GetSonderpositionen())
			{
				position.DeleteVCS();
				daten.Auftrag.Positionen.Remove(position);
			}

			//variablen füllen
			foreach (var orderItem in daten)
			{
				//Geschneckverpackung
				if (Math.Abs(orderItem.GIFTWRAPTaxInclusiveSellingPrice) > 0.009)
				{
					// Amounts of one type sum into a single position across rows: shipping rows of
					// 4.99 and 2.00 give one shipping position of 6.99.
					var position = ErstelleAuftragsSonderpositionen(Positionstypen.Geschenkverpackung, orderItem);
					position.SaveReadOnly();
				}

				//Versand
				if (Math.Abs(orderItem.SHIPPINGTaxInclusiveSellingPrice) > 0.009)
				{
					var position = ErstelleAuftragsSonderpositionen(Positionstypen.Versand, orderItem);
					position.SaveReadOnly();
				}

				//Promotion
				if (Math.Abs(orderItem.SHIPPINGTaxExclusivePromoAmount) > 0.009)
				{
					var position = ErstelleAuftragsSonderpositionen(Positionstypen.Promotion, orderItem);

					if (!string.IsNullOrEmpty(order.cShipPromotionId))
					{
						// When the Amazon order carries a shipping promotion id, it becomes the
						// position's name.
						position.cString = position.cStringStandard = order.cShipPromotionId;
					}
					position.SaveReadOnly();
				}

				//Versandkosten
				if (Math.Abs(orderItem.OUR_PRICETaxInclusivePromoAmount) > 0.009)
				{
					var position = ErstelleAuftragsSonderpositionen(Positionstypen.Versandkosten, orderItem);
					if (!string.IsNullOrEmpty(order.cItemPromotionId))
					{
						// For the item promotion, the Amazon item promotion id, when present,
						// replaces the configured name.
						position.cString = position.cStringStandard = order.cItemPromotionId;
					}
					position.SaveReadOnly();
				}

				//Artikel
				var auftragsposition = GeheOriginalAuftragsPosition(orderItem.SKU);
				// A matched article position is updated in place; otherwise a new position, with
				// components for bill-of-materials articles, is created.
				if (auftragsposition != null)
				{
					RichteArtikelImAuftrag(auftragsposition, orderItem);
				}
				else
				{
					ErstelleArtikelAufAuftrag(orderItem, order);
				}
				orderItem.IstVerarbeitet = true;
			}
			// Runs after all rows, when existierendePositionen holds every matched or created
			// position.
			LoescheUebrigeKinderUndFehlendeArtikel();
		}

		private void LoescheUebrigeKinderUndFehlendeArtikel()
		{
			// Article heads (Artikel or type 0, not components) that no row matched are removed
			// together with their component children.
			var stuecklisten = daten.Auftrag.Positionen.Where(item => (item.nType == Positionstypen.Artikel || item.nType == 0) && !item.IstKomponente && !existierendePositionen.Contains(item.kBestellPos));

			foreach (var stueckliste in stuecklisten)
			{
				LoescheStuecklistenkinder(stueckliste);
				stueckliste.DeleteVCS();
			}
		}

		/// <summary>
		/// Löscht die Stücklistenkinder einer Auftragsposition, falls sie eine Stückliste ist
		/// </summary>
		/// <param name="stueckliste"></param>
		private void LoescheStuecklistenkinder(cylatroBestellpos stueckliste)
		{
			// Only bill-of-materials positions have children; for other positions this does
			// nothing.
			if (stueckliste.IstStückliste)
			{
				foreach (var kind in stueckliste.Stücklistenkinder)
				{
					kind.DeleteVCS();
				}
			}
		}

		/// <summary>
		/// sucht anhand einer Amazon-SKU den Artikelmapping und gibt diesen bei Erfolg zurück
		/// </summary>
		/// <param name="sku"></param>
		/// <returns></returns>
		private jallaZa GetMapperArticle(string sku)
		{
			// The mapping is found by SKU and the Amazon user. A positive kUser means it exists,
			// and it is used only if the mapped article also loads with a positive key.
			var mapper = new cylatroPf_amazon_angebot_mappingBase(sku, amazonUser.kUser);
			if (mapper.kUser > 0)
			{
				var artikel = new jallaZa(mapper.kArtikel);
				if (artikel.kArtikel > 0)
				{
					return artikel;
				}
			}
			// Fallback article carrying only the SKU as cArtNr, so callers never get null and
			// match order positions by the raw SKU.
			var art = new jallaZa
			{
				cArtNr = sku
			};
			return art;
		}

		/// <summary>
		/// Versucht anhand einer Original-ArtikelNr eine übereinstimmende Auftragsposition zu finden
		/// </summary>
		/// <param name="sku"></param>
		private cylatroBestellpos GeheOriginalAuftragsPosition(string sku)
		{
			var artikel = GetMapperArticle(sku);

			//suche in der Auftragsposition nach dem Artikel
			var auftragsposition = daten.Auftrag.Positionen.FirstOrDefault(item => !existierendePositionen.Contains(item.kBestellPos) && item.cArtNr == artikel.cArtNr && (item.kBestellStueckliste <= 0 || item.IstStückliste) && (item.nType == Positionstypen.Artikel || item.nType == 0));

			return auftragsposition;
		}

		/// <summary>
		/// Sucht eine noch nicht verarbeitete Artikelposition der Gutschrift zum Artikel
		/// </summary>
		/// <param name="kArtikel"></param>
		/// <param name="gutschrift"></param>
		/// <returns></returns>
		private cylatroGutschriftpos GeheGutschriftsPossFromGutschrift(int kArtikel, cylatroGutschrift gutschrift)
		{
			// Same rule on the credit note: same article key, not yet recorded, standalone or head
			// of its own bill of materials, and linked to an Artikel or type 0 order position.
			var pos = gutschrift.Positionen.FirstOrDefault(item => item.tArtikel_kArtikel == kArtikel && !existierendePositionen.Contains(item.kBestellPos) && (item.kGutschriftStueckliste <= 0 || item.kGutschriftPos == item.kGutschriftStueckliste) && (item.Auftragsposition.nType == Positionstypen.Artikel || item.Auftragsposition.nType == 0));

			return pos;
		}

		/// <summary>
		/// Erstellt eine Eigene Sonderposition für diverse Positionen
		/// Vorkommende Typen: Geschenkverpackung, Versand, Versandkosten, Promotion
		/// </summary>
		/// <param name="typ"></param>
		/// <param name="orderItem"></param>
		private cylatroBestellpos ErstelleAuftragsSonderpositionen(Positionstypen typ, IAmazonVCS orderItem)
		{
			// Keeps at most one order position per special type; further rows add to its amounts.
			var sonderposition = daten.Auftrag.Positionen.FirstOrDefault(item => item.nType == typ);
			if (sonderposition == null)
			{
				// Built from an empty article, then turned into a special position with no article
				// number, no article key and quantity 1.
				sonderposition = ErstelleArtikelPosition(orderItem, new jallaZa());
				sonderposition.nType = typ;
				sonderposition.cArtNr = "";
				sonderposition.tArtikel_kArtikel = 0;
				sonderposition.nAnzahl = 1;
				// A configured name from TryGetSonderpositionsNamen wins; when it is empty, the
				// enum description of the type is used.
				sonderposition.cString = sonderposition.cStringStandard = string.IsNullOrEmpty(daten.TryGetSonderpositionsNamen(typ)) ? EnumHelper.GetEnumDescription(typ) : daten.TryGetSonderpositionsNamen(typ);
				sonderposition.fVKNetto += orderItem.GetPriceForTypeAndVat(typ, VatType.Net);
				sonderposition.fVKPreis += orderItem.GetPriceForTypeAndVat(typ, VatType.Gross);
				sonderposition.fMwSt = orderItem.GetTaxRate(typ);

				sonderposition.SaveReadOnly();

				daten.Auftrag.Positionen.Add(sonderposition);
			}
			else
			{
				// This branch does not save; each caller saves the returned position.
				sonderposition.nAnzahl = 1;
				sonderposition.cString = sonderposition.cStringStandard = string.IsNullOrEmpty(daten.TryGetSonderpositionsNamen(typ)) ? EnumHelper.GetEnumDescription(typ) : daten.TryGetSonderpositionsNamen(typ);

				sonderposition.fVKNetto += orderItem.GetPriceForTypeAndVat(typ, VatType.Net);
				sonderposition.fVKPreis += orderItem.GetPriceForTypeAndVat(typ, VatType.Gross);
				sonderposition.fMwSt = orderItem.GetTaxRate(typ);
			}
			return sonderposition;
		}

		/// <summary>
		/// Erstellt Sonderposition in Rechnungskorrektur
		/// </summary>
		/// <param name="rechnungskorrektur"></param>
		/// <param name="orderItem"></param>
		/// <param name="positionstypen"></param>
		private void ErstelleRechnungksorrekturSonderpositionen(cylatroGutschrift rechnungskorrektur, IAmazonVCS orderItem, Positionstypen positionstypen)
		{
			var typ = positionstypen;
			// The order's special position of the same type supplies the name and link for a newly
			// created credit position.
			var auftragsposition = daten.Auftrag.Positionen.FirstOrDefault(item => item.nType == typ);

			// The credit note keeps one position per special type, identified through its linked
			// order position's type.
			var sonderposition = rechnungskorrektur.Positionen.FirstOrDefault(item => item.Auftragsposition.nType == typ);
			if (sonderposition == null)
			{
				sonderposition = new cylatroGutschriftpos {tArtikel_kArtikel = 0};
				sonderposition.tGutschrift_kGutschrift = rechnungskorrektur.kGutschrift;
				sonderposition.fMwSt = orderItem.GetTaxRate(typ);
				sonderposition.nAnzahl = 1;
				sonderposition.cArtNr = "";

				if (auftragsposition != null)
				{
					sonderposition.cString = auftragsposition.cString;
					sonderposition.Auftragsposition = auftragsposition;
				}
				sonderposition.Save();

				// The position is added only if the list does not already hold it under the key
				// that Save assigned.
				if (rechnungskorrektur.Positionen.All(item => item.kGutschriftPos != sonderposition.kGutschriftPos))
				{
					rechnungskorrektur.Positionen.Add(sonderposition);
				}
			}
			// Row amounts go in with the sign flipped and add up across rows: gross 4.99 adds
			// -4.99.
			sonderposition.fVKNetto += orderItem.GetPriceForTypeAndVat(typ, VatType.Net) * -1;
			sonderposition.fVKPreis += orderItem.GetPriceForTypeAndVat(typ, VatType.Gross) * -1;
			sonderposition.fMwSt = orderItem.GetTaxRate(typ);

			sonderposition.Save();
		}

		/// <summary>
		/// legt einen Auftragsartikel an
		/// </summary>
		/// <param name="vcsPosition"></param>
		/// <param name="bestellung"></param>
		private void ErstelleArtikelAufAuftrag(IAmazonVCS vcsPosition, cylatroPf_amazon_bestellung bestellung)
		{
			var artikel = GetMapperArticle(vcsPosition.SKU);
			// The Amazon order item with the same SKU supplies the order item id and name;
			// FirstOrEmpty is used so the property reads below do not depend on a match.
			var kppos = bestellung.Positionen.FirstOrEmpty(p => p.cArtNr == vcsPosition.SKU);
			var position = ErstelleArtikelPosition(vcsPosition, artikel);
			position.cOrderItemId = kppos.cOrderItemId;
			position.fMwSt = vcsPosition.GetTaxRate(position.nType);
			// Unit prices are the row amount divided by quantity: net 50.42 for 2 units gives
			// 25.21.
			position.fVKNetto = vcsPosition.GetPriceForTypeAndVat(position.nType, VatType.Net) / vcsPosition.Quantity;
			position.fVKPreis = vcsPosition.GetPriceForTypeAndVat(position.nType, VatType.Gross) / vcsPosition.Quantity;

			// Name precedence is the Amazon item name, else the article name if the position has
			// none. When nBenutzePosName is positive, the article's localized name replaces both,
			// with the Amazon name as the fallback.
			if (!string.IsNullOrEmpty(kppos.cName))
			{
				position.cString = position.cStringStandard = kppos.cName;
			}
			else if (string.IsNullOrEmpty(position.cString))
			{
				position.cString = position.cStringStandard = artikel.cName;
			}

			if (amazonUser.nBenutzePosName > 0)
			{
				position.cString = artikel.GetArtikelNameSprache(daten.Auftrag.kSprache, daten.Auftrag.kPlattform);
				// Amazon Bestellungen haben oft keinen Namen -> Amazon Namen benutzen falls vorhanden
				if (string.IsNullOrEmpty(position.cString))
				{
					position.cString = kppos.cName;
				}
			}

			position.SaveReadOnly();

			if (position.tArtikel_kArtikel > 0 && position.Artikel.kStueckliste > 0)
			{
				// After the first save assigns kBestellPos, the position marks itself as its
				// bill-of-materials head, and the components point to that key.
				position.kBestellStueckliste = position.kBestellPos;
				position.SaveReadOnly();

				foreach (var partArtikel in position.Artikel.StuecklistenKomponenten.Cast<jallaZa>())
				{
					var partPosition = new cylatroBestellpos();

					partPosition.kBestellStueckliste = position.kBestellPos;
					// Component quantity is the per-module count times the parent quantity.
					partPosition.nAnzahl = (double)partArtikel.GetDecimalOrDefault(ArtikelSpalte.fAnzahlAnModul) * position.nAnzahl;
					partPosition.tArtikel_kArtikel = partArtikel.kArtikel;
					partPosition.tBestellung_kBestellung = daten.Auftrag.kBestellung;
					partPosition.cString = partPosition.cStringStandard = partArtikel.GetArtikelNameSprache(daten.Auftrag.kSprache, daten.Auftrag.kPlattform);
					partPosition.cArtNr = partArtikel.cArtNr;
					// Appends after the current highest sort value: with a maximum of 3 the
					// component gets 4, and in an empty order it gets 1.
					partPosition.nSort = daten.Auftrag.Positionen.Any() ? daten.Auftrag.Positionen.Max(item => item.nSort) + 1 : 1;
					partPosition.nType = Positionstypen.Artikel;

					partPosition.SaveReadOnly();

					daten.Auftrag.Positionen.Add(partPosition);
				}
			}

			daten.Auftrag.Positionen.Add(position);

			// Recorded so LoescheUebrigeKinderUndFehlendeArtikel keeps it and later rows with the
			// same SKU skip it.
			existierendePositionen.Add(position.kBestellPos);
		}

		/// <summary>
		/// Richtet Artikel in der vorhandenen Auftragsposition neu
		/// </summary>
		/// <param name="auftragsposition"></param>
		/// <param name="orderItem"></param>
		private void RichteArtikelImAuftrag(cylatroBestellpos auftragsposition, IAmazonVCS orderItem)
		{
			var artikel = GetMapperArticle(orderItem.SKU);

			// The mapped article key is filled in only when the position has no article yet; an
			// existing link is kept.
			if (artikel.kArtikel > 0 && auftragsposition.tArtikel_kArtikel <= 0)
			{
				auftragsposition.tArtikel_kArtikel = artikel.kArtikel;
			}

			//update parent child
			if (auftragsposition.IstStückliste)
			{
				foreach (var childPosition in auftragsposition.Stücklistenkinder)
				{
					// Child quantities are rescaled before nAnzahl is overwritten below: a child
					// of 6 under a parent of 2, with new quantity 3, becomes 6 / 2 × 3 = 9.
					childPosition.nAnzahl = childPosition.nAnzahl / auftragsposition.nAnzahl * orderItem.Quantity;
					childPosition.SaveReadOnly();
				}
			}

			auftragsposition.fMwSt = orderItem.GetTaxRate(auftragsposition.nType);
			auftragsposition.fVKNetto = orderItem.GetPriceForTypeAndVat(Positionstypen.Artikel, VatType.Net) / orderItem.Quantity;
			auftragsposition.fVKPreis = orderItem.GetPriceForTypeAndVat(Positionstypen.Artikel, VatType.Gross) / orderItem.Quantity;
			// The order item id is taken from the linked Amazon order position, not from the VCS
			// row.
			auftragsposition.cOrderItemId = auftragsposition.AmazonBestellPosition.cOrderItemId;
			auftragsposition.nAnzahl = orderItem.Quantity;

			if (!string.IsNullOrEmpty(auftragsposition.AmazonBestellPosition.cName))
			{
				auftragsposition.cString = auftragsposition.cStringStandard = auftragsposition.AmazonBestellPosition.cName;
			}
			else if (string.IsNullOrEmpty(auftragsposition.cString))
			{
				auftragsposition.cString = auftragsposition.cStringStandard = artikel.cName;
			}

			if (amazonUser.nBenutzePosName > 0)
			{
				auftragsposition.cString = auftragsposition.Artikel.GetArtikelNameSprache(daten.Auftrag.kSprache, daten.Auftrag.kPlattform);
				// Amazon Bestellungen haben oft keinen Namen -> Amazon Namen benutzen falls vorhanden
				if (string.IsNullOrEmpty(auftragsposition.cString))
				{
					auftragsposition.cString = auftragsposition.AmazonBestellPosition.cName;
				}
			}
			auftragsposition.SaveReadOnly();
			// Recorded so this position is neither matched again nor deleted as unmatched.
			existierendePositionen.Add(auftragsposition.kBestellPos);
		}

		/// <summary>
		/// Erstellt eine Auftragsposition anhand von der Orderdaten
		/// </summary>
		/// <param name="vcsPosition"></param>
		/// <param name="artikel"></param>
		private cylatroBestellpos ErstelleArtikelPosition(IAmazonVCS vcsPosition, jallaZa artikel)
		{
			var position = new cylatroBestellpos();
			// Mapped articles get type Artikel, and unmapped ones get type 0, which the matching
			// and deletion filters treat like Artikel.
			var type = artikel.kArtikel > 0 ? Positionstypen.Artikel : 0;

			position.tBestellung_kBestellung = daten.Auftrag.kBestellung;
			position.tArtikel_kArtikel = artikel.kArtikel;
			position.nType = type;
			// Since type is Artikel or 0 here, the article number is the article's cArtNr or, when
			// that is empty, the SKU.
			position.cArtNr = type == Positionstypen.Artikel || type == 0 ? string.IsNullOrEmpty(artikel.cArtNr) ? vcsPosition.SKU : artikel.cArtNr : "";
			position.nAnzahl = vcsPosition.Quantity;
			// The new position is appended after the highest existing sort value. It is not saved
			// here; callers set prices and save.
			position.nSort = daten.Auftrag.Positionen.Any() ? daten.Auftrag.Positionen.Max(item => item.nSort) + 1 : 1;
			position.cString = position.cStringStandard = artikel.GetArtikelNameSprache(daten.Auftrag.kSprache, daten.Auftrag.kPlattform);

			return position;
		}

		private void ErstelleRechnung()
		{
			var rechnungCreator = new RechnungCreator();
			// Creates the VCS invoice for the order under the row's VAT invoice number, then dates
			// it to the shipment date and saves it.
			rechnungCreator.TryCreateVCS(daten.Auftrag.kBestellung, out cylatroRechnung rechnung, daten.FirstPosition.VATInvoiceNumber, true);

			rechnung.dErstellt = daten.FirstPosition.ShipmentDate;

			rechnung.Save();
		}
	}
}
