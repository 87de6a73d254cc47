/*
 * Saves a stock transfer built from an outgoing customer order and, unless the target warehouse is
 * an FBA warehouse, an incoming supplier order. SaveUmlagerungAusgangPositionen turns
 * bill-of-material parent positions into their component positions through AddPositions, then
 * saves each remaining outgoing position. While saving, it mirrors each one into
 * UmlagerungEingangPositionen via TransferMembersFromEingangPositionToAusgangPosition.
 * SaveUmlagerungEingang later writes that list, or deletes the incoming order for FBA targets.
 * SendUmlagerungToAmazon separately turns the outgoing positions into an FBA inbound shipment
 * request.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using melveFen.Classes.plattformen.calls.amazon;
using melveFen.Factories.CylatroObjectFactories;
using prireTec.classes.solsaTec;
using prireTec.classes.solsaTec.Verkauf;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Database;
using CYLATRO.Database.Entities.Dbo;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Shared.Patterns.Observable;
using CYLATRO.Wawi.Amazon.Abgleich.Contracts.Domain;
using CYLATRO.Wawi.Amazon.Abgleich.Contracts.Dtos.FbaInbound;
using CYLATRO.Wawi.Contracts.Windows;
using CYLATRO.Wawi.Marktplatz.Amazon.Core.Contracts.Domain.Models.Enums.Umlagerung;
using CYLATRO.Wawi.Marktplatz.Amazon.Core.Contracts.Domain.Services.Umlagerung;

namespace melveFen.Models.MVCModels.Umlagerung
{
	public partial class UmlagerungEditorModel : ObservableObject
	{
		/// <summary>
		/// Does nothing until the outgoing order has a key above 0. Every loop iterates over a
		/// ToList() copy because the body removes items from UmlagerungAusgangPositionen.
		/// </summary>
		private void SaveUmlagerungAusgangPositionen()
		{
			if (UmlagerungAusgang.kAuftrag > 0)
			{
				if (ZielLager.IstFbaLager)
				{
					// For FBA targets, picks bill-of-material positions still attached to another
					// order and moves them to this order, replacing each with its components.
					foreach (var stueckliste in UmlagerungAusgangPositionen.Where(o =>
							(o.IstStücklisteAngelegt || o.GetInt32OrDefault("IsStuecklisteFBA", 0) == 1 && o.kAuftrag > 0) && o.kAuftrag != UmlagerungAusgang.kAuftrag)
						.ToList())
					{
						// Saved once before and once after the reassignment, so the second write
						// stores the new order key and the position's own key as its
						// kAuftragStueckliste link.
						stueckliste.Save();
						stueckliste.kAuftrag = UmlagerungAusgang.kAuftrag;
						int newKAuftragPositionStueckliste = stueckliste.kAuftragPosition;
						stueckliste.kAuftragStueckliste = newKAuftragPositionStueckliste;
						stueckliste.Save();

						// Inside this branch the FBA test is true, so components receive the
						// parent's key as their bill-of-material link and fAnzahl as multiplier.
						AddPositions(stueckliste.Artikel.StuecklistenKomponenten, true, (double)stueckliste.fAnzahl, ZielLager.IstFbaLager ? stueckliste.kAuftragStueckliste.GetValueOrDefault(0) : 0, "");
						UmlagerungAusgangPositionen.Remove(stueckliste);
					}
				}

				// Selects parents whose kBestellPos points at themselves, then reloads the stored
				// copy to compare quantities. For FBA targets they are re-expanded only when the
				// quantity changed, e.g. stored 2 and now 3; for other targets always.
				foreach (cylatroAuftragposition pos in UmlagerungAusgangPositionen.Where(o =>
					o.kBestellPos > 0 && o.kAuftragStueckliste == o.kBestellPos).ToList())
				{
					var auftragspossition = new cylatroAuftragposition(pos.kBestellPos);
					if (auftragspossition.fAnzahl != pos.fAnzahl || !ZielLager.IstFbaLager)
					{
						// Existing components of that parent, whose kBestellPos differs from the
						// link, are queued for deletion so the freshly added components replace
						// them.
						List<cylatroAuftragposition> kbpList =
							cylatroAuftragpositionList.FindByAuftragStueckliste(pos.kAuftragStueckliste)
								.Where(x => x.kAuftragStueckliste != x.kBestellPos)
								.ToList();
						var kbpToRemoveList = new List<int>();
						foreach (cylatroAuftragposition vktlPos in kbpList)
						{
							kbpToRemoveList.Add(vktlPos.kBestellPos);
						}

						AddPositions(pos.Artikel.StuecklistenKomponenten, true, (double)pos.fAnzahl, ZielLager.IstFbaLager ? pos.kAuftragStueckliste.Value : 0, "");

						// Outside FBA the parent itself is also deleted and dropped, leaving only
						// components; for FBA the parent position stays.
						if (!ZielLager.IstFbaLager)
						{
							kbpToRemoveList.Add(pos.kBestellPos);
							this.UmlagerungAusgangPositionen.Remove(pos);
						}

						if (kbpToRemoveList.Any())
						{
							DeleteExistingUmlagerungsPos(kbpToRemoveList);
						}
					}
				}

				// The exact type comparison excludes subclasses of UmlagerungsBestellPos. New
				// parents get the same self-link on FBA as above, pass their FNSKU to the
				// components, and are removed.
				foreach (var pos in UmlagerungAusgangPositionen.Where(o => o.GetType() == typeof(UmlagerungsBestellPos)).ToList())
				{
					var stueckliste = (UmlagerungsBestellPos)pos;
					if (stueckliste.IstStuecklisteVater)
					{
						if(ZielLager.IstFbaLager)
						{
							stueckliste.kAuftrag = UmlagerungAusgang.kAuftrag;
							stueckliste.Save();
							int newKAuftragPositionStueckliste = stueckliste.kAuftragPosition;
							stueckliste.kAuftragStueckliste = newKAuftragPositionStueckliste;
							stueckliste.Save();
						}

						AddPositions(stueckliste.Artikel.StuecklistenKomponenten, true, (double) stueckliste.fAnzahl, ZielLager.IstFbaLager ? stueckliste.kAuftragStueckliste.GetValueOrDefault(0) : 0, ZielLager.IstFbaLager ? stueckliste.cFNSKU : "");
						UmlagerungAusgangPositionen.Remove(stueckliste);
					}
				}

				// What remains is attached to the order, mirrored into the incoming side and
				// saved; the sort-number action fires once per position.
				foreach (cylatroAuftragposition pos in UmlagerungAusgangPositionen)
				{
					pos.kAuftrag = UmlagerungAusgang.kAuftrag;
					TransferMembersFromEingangPositionToAusgangPosition(pos);
					pos.Save();
					ActionUpdateSortiernummernInDB.Fire(UmlagerungAusgang.kAuftrag);
				}

				// Built from UmlagerungAusgang.Positionen rather than the editor list. A missing
				// label or prep owner becomes 0.
				_umlagerungPositionen = UmlagerungAusgang.Positionen.Select(item => new UmlagerungPosEntity
				{
					UmlagerungId = Umlagerung.kUmlagerung,
					SellerSku = item.GetStringOrDefault(AmazonSkuOverFillMember, string.Empty),
					AuftragPositionId = item.kAuftragPosition,
					LabelOwner = (byte?)item.GetInt32OrDefault(FbaLabelOwner, 0),
					PrepOwner = (byte?)item.GetInt32OrDefault(FbaPrepOwner, 0)
				}).ToList();
			}
		}

		/// <summary>
		/// Bill-of-material parents are skipped, so only their components reach the incoming order.
		/// </summary>
		private void TransferMembersFromEingangPositionToAusgangPosition(cylatroAuftragposition ausgangPosition)
		{
			if (ausgangPosition.GetType() == typeof(UmlagerungsBestellPos) &&
				((UmlagerungsBestellPos)ausgangPosition).IstStuecklisteVater)
				return;

			cylatroLieferantenbestellungpos eingangPosition = this.GetEingangPositionForAusgangPosition(ausgangPosition);

			// With no matching incoming position, a new one is created from the outgoing position.
			if (eingangPosition == null)
				eingangPosition = UmlagerungEingangPositionenFactory.CreateLieferantenBestellPosFromBestellPos(ausgangPosition, UmlagerungEingang);

			eingangPosition.nSort = ausgangPosition.nSort;
			eingangPosition.kArtikel = ausgangPosition.kArtikel.Value;
			// Component quantities accumulate, e.g. existing 2 plus Menge 3 gives 5. Other
			// positions overwrite the quantity.
			if (ausgangPosition.kAuftragStueckliste > 0)
			{
				eingangPosition.fMenge += Convert.ToDouble(ausgangPosition.Menge);
			}
			else
			{
				eingangPosition.fMenge = Convert.ToDouble(ausgangPosition.Menge);
			}

			// A missing expected delivery date becomes DateTime.MinValue.
			eingangPosition.dLieferdatum = UmlagerungAusgang.dVoraussichtlichesLieferdatum.GetValueOrDefault(DateTime.MinValue);
			eingangPosition.cArtNr = ausgangPosition.cArtNr.Trim();
			eingangPosition.cName = ausgangPosition.Bezeichnung;
			eingangPosition.cHinweis = ausgangPosition.cHinweis;
			eingangPosition.nPosTyp = (cylatroLieferantenbestellungpos.Positionstypen)ausgangPosition.nType;
			eingangPosition.cLieferantenBezeichnung = ausgangPosition.Bezeichnung_Intern;

			// The Contains check keeps a reused position from being added twice.
			if (!UmlagerungEingangPositionen.Contains(eingangPosition))
			{
				// Füge nur Positionen hinzu, die einen Artikelbezug, ArtNr oder Name beinhalten
				if (eingangPosition.kArtikel > 0 || !string.IsNullOrWhiteSpace(eingangPosition.cArtNr) ||
					!string.IsNullOrWhiteSpace(eingangPosition.cName))
				{
					UmlagerungEingangPositionen.Add(eingangPosition);
				}
			}
		}

		/// <summary>
		/// FBA targets keep no incoming order: an existing one is deleted and its key reset to 0.
		/// </summary>
		private void SaveUmlagerungEingang()
		{
			if (_ziellager.IstFbaLager)
			{
				if (Umlagerung.kLieferantenBestellung > 0)
				{
					StoredProceduresWrapper.Beschaffung_spLieferantenbestellungLoeschen(Umlagerung.Lieferantenbestellung);
					Umlagerung.kLieferantenBestellung = 0;
				}

				return;
			}

			if (string.IsNullOrWhiteSpace(UmlagerungEingang.cEigeneBestellnummer))
			{
				UmlagerungEingang.cEigeneBestellnummer = UmlagerungAusgang.cAuftragsNr;
			}

			// The header is saved first, because the positions copy
			// UmlagerungEingang.kLieferantenBestellung.
			UmlagerungEingang.dLieferdatum = DateTime.Now;
			UmlagerungEingang.Save();
			SaveUmlagerungEingangPositionen(UmlagerungEingang);
		}

		/// <summary>
		/// Returns false without calling Amazon as soon as one position has no offer data. On
		/// success it replaces ExterneNummer with the confirmation id.
		/// </summary>
		private bool SendUmlagerungToAmazon()
		{
			var LAdresse = new FbaFromAddress
			{
				Name = QuellLagerAdresse.Firma,
				AddressLine1 = QuellLagerAdresse.Strasse,
				AddressLine2 = QuellLagerAdresse.AZusatz,
				City = QuellLagerAdresse.Ort,
				CountryCode = QuellLager.cLandISO,
				PostalCode = QuellLagerAdresse.Plz,
				StateOrProvinceCode = QuellLagerAdresse.Bundesland,
				Phone = QuellLagerAdresse.Telefon
			};

			var Positionen = new List<FbaInboundShipmentPlanRequestItem>();
			using (DatabaseConnection dbConnection = CYLATRO.Database.DbConnectionManager.Current.GetDatabaseConnection())
			{
				// One batch serves the offer lookups for all positions.
				using var db = dbConnection.BeginBatch();
				foreach (cylatroAuftragposition position in UmlagerungAusgangPositionen)
				{
					// Sends positions with a positive quantity that are not components (link 0) or
					// are bill-of-material positions themselves.
					if (position.fAnzahl > 0 && (position.kAuftragStueckliste.GetValueOrDefault() == 0 || position.IstStückliste || position.GetInt32OrDefault("IsStuecklisteFBA", 0) == 1))
					{
						var SellerSKU = position.GetStringOrDefault(AmazonSkuOverFillMember, "");
						// A missing owner value becomes -1, cast to the enum and then mapped by
						// the inbound service.
						var labelOwnerType = (UmlagerungLabelOwnerType)position.GetInt32OrDefault(FbaLabelOwner, -1);
						var prepOwnerType = (UmlagerungPrepOwnerType)position.GetInt32OrDefault(FbaPrepOwner, -1);
						// The cast truncates, so 2.7 becomes 2.
						var Quantity = (int)position.fAnzahl;
						// Looks up ASIN and condition by SKU for the target warehouse's user; only
						// the first row is used.
						var angebotDetails = db.Query<UmlagerungAngebotDetails>(
							"SELECT\r\n    pf_amazon_angebot.cASIN1,\r\n    pf_amazon_angebot_fba.cConditionType\r\nFROM dbo.pf_amazon_angebot_fba\r\nJOIN dbo.pf_amazon_angebot ON pf_amazon_angebot.cSellerSKU = pf_amazon_angebot_fba.cSellerSKU\r\n    AND pf_amazon_angebot_fba.nPlattform = pf_amazon_angebot.nPlattform\r\nWHERE pf_amazon_angebot_fba.kUser = @UserId\r\n	AND pf_amazon_angebot_fba.cSellerSKU = @Sku",
							new { UserId = ZielLager.kUser, Sku = SellerSKU })
							.FirstOrDefault();

						if (angebotDetails == null)
						{
							DiContainer.Instance.GetInstance<IMessageWindowService>().ShowMessage(
								$"Es konnte kein Artikelzustand aus einem Amazonangebot zu dem Artikel {position.cArtNr} gefunden werden. Bitte prüfen Sie das Angebotsmapping und die Amazon Angebote.",
								"Artikelzustand konnte nicht gefunden werden");
							return false;
						}

						var ASIN = angebotDetails.ASIN;
						var Condition = angebotDetails.Condition;
						var amazonInboundService = this.GetDependencyResolver().GetInstance<IAmazonInboundService>();
						var labelOwnerValue = amazonInboundService.GetLabelOwnerValue(labelOwnerType);

						var prepOwnerValue = amazonInboundService.GetPrepOwnerValue(prepOwnerType);

						var Pos = new FbaInboundShipmentPlanRequestItem()
						{
							SellerSku = SellerSKU,
							Quantity = Quantity,
							ASIN = ASIN,
							Condition = Condition,
							LabelOwner = labelOwnerValue,
							PrepOwner = prepOwnerValue
						};

						Positionen.Add(Pos);
					}
				}
			}

			var bCreateShipment = new CallAmazonSendeFbaInboundCreateShipment(
				new CallAmazonSendeFbaInboundCreateShipmentContext()
				{
					UserKey = new AmazonUserKey(ZielLager.kUser),
					ShipmentId = ExterneNummer,
					FbaInboundShipmentHeaderRequest = new FbaInboundShipmentHeaderRequest()
					{
						DestinationFulfillmentCenterId = FBA_DestinationFulfillmentCenterId,
						FromAddress = LAdresse,
						InboundShipmentPlanRequestItem = Positionen,
						ShipmentName = "Wawi Umlagerung (" + UmlagerungAusgang.cAuftragsNr + ")",
						ShipmentStatus = "WORKING",
						StateOrProvinceCode = ZielLagerAdresse.Bundesland
					}
				});

			// On failure ExterneNummer keeps its previous value.
			var result = bCreateShipment.Execute();

			if (result) ExterneNummer = bCreateShipment.Response.ShipmentConfirmationId;
			return result;
		}

		/// <summary>
		/// Every position is linked to the incoming order and gets a delivered quantity of 0.
		/// Stored positions (key above 0) are updated at once; new ones are inserted after the
		/// loop.
		/// </summary>
		private void SaveUmlagerungEingangPositionen(cylatroLieferantenbestellung lieferantenbestellung)
		{
			var positionenToInsert = new cylatroLieferantenbestellungposList();
			foreach (cylatroLieferantenbestellungpos pos in UmlagerungEingangPositionen)
			{
				pos.kLieferantenBestellung = UmlagerungEingang.kLieferantenBestellung;
				pos.fMengeGeliefert = 0.0;
				if (pos.kLieferantenBestellungPos > 0)
				{
					StoredProceduresWrapper.SpLieferantenBestellungPosBearbeiten(pos);
				}
				else
				{
					positionenToInsert.Add(pos);
				}
			}

			foreach (cylatroLieferantenbestellungpos insertPos in positionenToInsert)
			{
				StoredProceduresWrapper.SpLieferantenBestellungPosErstellen(lieferantenbestellung, insertPos);
			}
		}
	}
}
