/*
 * Saves a manual supplier order or price request from the dialog's controls when the save button
 * is clicked. In the full mode it validates the order and asks the Draderio inbound service
 * whether an inbound already sent to the fulfillment network may still change. It stops if a
 * delivered quantity changed in the database, optionally creates supplier-article records, and
 * writes the contact, delivery and billing addresses. It then sets status, number and currency
 * factor, creates or updates the order through stored procedures, syncs its positions, and may
 * print, mail or store output. In the other mode only the comment fields are written; both modes
 * end by dispatching a status change and closing with OK.
 */
using talteNor.cylatroListViewEx;
using privaNix;
using melveFen.Classes.Ausgabe;
using melveFen.Properties;
using prireTec;
using prireTec.Attributes;
using prireTec.classes.solsaTec;
using CYLATRO.Ausgabe.Einstellungen;
using CYLATRO.Ausgabe.Elemente;
using CYLATRO.Ausgabe.Vorlagensets;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Wawi.FulfillmentNetwork.Contracts;
using CYLATRO.Wawi.FulfillmentNetwork.Contracts.Merchant;
using CYLATRO.Wawi.FulfillmentNetwork.Contracts.Merchant.Inbound;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using WindowsTaskDialog;
using Status = prireTec.classes.solsaTec.galviVia.Status;

namespace melveFen.Forms.Einkauf
{
	public partial class LieferantenBestellungManuellEx : talteNor.cylatroForm.cylatroForm
	{
		/// <summary>
		/// Each early return below leaves the dialog open; only a run to the end sets
		/// DialogResult.OK and closes it. NoInlining keeps this handler out of the JIT's inlining.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void btnSpeichern_Click(object sender, EventArgs e)
		{
			// The button text selects the mode: the full save runs only when it equals text table
			// entry 1169790, and any other text takes the reduced save in the else branch.
			if (btnSpeichern.Text == TextTable.Current.Get(1169790))
			{
				// Cleared only when an order loaded from the database is updated, so
				// DispatchStatusErstellt at the end fires only for newly created orders.
				bool istNeu = true;
				// PruefeBestellung decides whether the order may be saved at all; on false nothing
				// has been written yet.
				if (!PruefeBestellung(_lieferantenbestellung))
				{
					cylatroMessageBox.ShowError(TextTable.Current.Get(1997504), TextTable.Current.Get(1997570));
					return;
				}
				// With no warehouse selected, the empty string is passed as warehouse id to
				// CanUpdate.
				string draderioWarehouseId = _warenlager?.cDraderioWarehouseId ?? string.Empty;
				IDraderioMerchantInboundService inboundService = Draderio.Merchant.InboundService;
				// The inbound id and CanUpdate result are fetched once here and reused at the end
				// to decide whether to offer pushing the change to the inbound.
				string inboundId = Draderio.Shared.InboundService.GetInboundId(new LieferantenBestellungKey(_lieferantenbestellung.kLieferantenBestellung));
				InboundUpdateCheckResult inboundUpdateCheckResult = inboundService.CanUpdate(inboundId, draderioWarehouseId);
				// The check only blocks inbounds already sent to the fulfillment network; there
				// InvalidStatus and WarehouseChangeRestricted abort with a message, and every
				// other result lets the save continue.
				if (Draderio.Merchant.InboundService.IsSentToFulfillmentNetwork(inboundId))
				{
					switch (inboundUpdateCheckResult)
					{
					case InboundUpdateCheckResult.InvalidStatus:
						cylatroMessageBox.Show(Resources.LieferantenBestellung_DRADERIO_Edit_InvalidStatus_MessageText, MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
						return;
					case InboundUpdateCheckResult.WarehouseChangeRestricted:
						cylatroMessageBox.Show(Resources.LieferantenBestellung_DRADERIO_Edit_WarehouseChangeRestricted_MessageText, MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
						return;
					}
				}
				// Compares each position in _positionenUrspruenglich with the same position
				// freshly loaded from the database; if any delivered quantity differs, saving is
				// refused so stale positions do not overwrite it. A null or empty list skips the
				// check.
				if (_positionenUrspruenglich != null && _positionenUrspruenglich.Count > 0)
				{
					// Positions are matched by kLieferantenBestellungPos in a nested loop, so the
					// cost grows with the product of both counts.
					cylatroLieferantenbestellungposList lieferantenbestellungPositionen = cylatroLieferantenbestellungposList.FindByLieferantenBestellung(_lieferantenbestellung.kLieferantenBestellung);
					foreach (cylatroLieferantenbestellungpos urspruenglichePosition in _positionenUrspruenglich)
					{
						foreach (cylatroLieferantenbestellungpos lbp in lieferantenbestellungPositionen)
						{
							if (lbp.kLieferantenBestellungPos == urspruenglichePosition.kLieferantenBestellungPos && lbp.fMengeGeliefert != urspruenglichePosition.fMengeGeliefert)
							{
								cylatroMessageBox.ShowError(TextTable.Current.Get(1997648), TextTable.Current.Get(1997730));
								return;
							}
						}
					}
				}
				// Positions with kArtikel 0 or less are skipped. The dictionary keeps one
				// cylatroLiefartikel per article, so two positions of the same article share one
				// record and it is inserted at most once.
				if (cbLieferantenArtikelAnlegen.Checked)
				{
					Dictionary<int, cylatroLiefartikel> neueArtikelzuordnungen = new Dictionary<int, cylatroLiefartikel>();
					bool ersterHinweis = true;
					foreach (cylatroLieferantenbestellungpos pos in _lieferantenbestellung.PositionenAlt.Where((cylatroLieferantenbestellungpos x) => x.kArtikel > 0))
					{
						if (!neueArtikelzuordnungen.TryGetValue(pos.kArtikel, out var value))
						{
							// A record whose kLiefArtikel is 0 or less after construction is
							// handled below as missing for this article and supplier, and is
							// filled from the position and inserted.
							value = new cylatroLiefartikel(pos.kArtikel, _lieferantenbestellung.Lieferant.kLieferant);
							neueArtikelzuordnungen[pos.kArtikel] = value;
						}
						if (value.kLiefArtikel <= 0)
						{
							// The notice naming the supplier is shown only once per save, before
							// the first insert, however many records are created.
							if (ersterHinweis)
							{
								cylatroMessageBox.Show(string.Format(TextTable.Current.Get(1998118), _lieferantenbestellung.Lieferant.cFirma, (object)(_istPreisanfrage ? TextTable.Current.Get(1993636) : TextTable.Current.Get(612836))), MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
								ersterHinweis = false;
							}
							value.tArtikel_kArtikel = pos.kArtikel;
							value.tLieferant_kLieferant = _lieferantenbestellung.Lieferant.kLieferant;
							value.fEKNetto = pos.fEKNetto;
							// Gross price from net and tax rate: fEKNetto 10.0 with fUST 19.0
							// gives 10.0 * 1.19 = 11.9.
							value.fEKBrutto = pos.fEKNetto * (1.0 + pos.fUST / 100.0);
							value.cLiefArtNr = pos.cLieferantenArtNr;
							// Uses the order's currency when its ISO code is non-empty, otherwise
							// the supplier's.
							value.cWaehrung = ((_lieferantenbestellung.cWaehrungISO.Length > 0) ? _lieferantenbestellung.cWaehrungISO : _lieferantenbestellung.Lieferant.cWaehrungISO);
							value.nMindestAbnahme = 0;
							value.nAbnahmeIntervall = 0.0;
							value.fLagerbestand = 0.0;
							value.nLieferzeit = _lieferantenbestellung.Lieferant.nLieferzeit;
							value.nDropShipping = 0;
							value.nDropShippingStandard = 0;
							value.cName = pos.cName;
							value.nLagerBeachten = 0;
							// The tax rate comes from ErmittleMwSt for this supplier and the
							// position article's tax class.
							value.fMwSt = ErmittleMwSt(_lieferantenbestellung.Lieferant.kLieferant, pos.Artikel.Steuerklasse.kSteuerklasse);
							value.insertInDB();
						}
						// Stores the record's kLiefArtikel on the position under a member name
						// from the text table; for a cached article every position gets the same
						// key.
						pos.addOrSetMember(TextTable.Current.Get(1996386), (object)value.kLiefArtikel);
					}
				}
				// A save with no positions is refused here, after the supplier-article step above
				// has run.
				if (_lieferantenbestellung.PositionenAlt.Count == 0)
				{
					cylatroMessageBox.Show(TextTable.Current.Get(1998376), MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
					return;
				}
				// Printing, mailing or storing output of a real order requires the release
				// checkbox; price requests are exempt.
				if (cbDrucken.Checked || cbMailen.Checked || cbAusgabeSpeichern.Checked)
				{
					if (!cbFreigegeben.Checked && !_istPreisanfrage)
					{
						cylatroMessageBox.Show(TextTable.Current.Get(1998514), MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
						return;
					}
				}
				if (_istPreisanfrage)
				{
					_lieferantenbestellung.SetStatus(Status.Preisanfrage);
				}
				// The order's contact record is filled from the supplier text boxes; with no
				// country selected cLandISO becomes the empty string.
				_lieferantenbestellung.kLieferant = _lieferantenbestellung.Lieferant.kLieferant;
				_lieferantenbestellung.Ansprechpartner.kLieferant = _lieferantenbestellung.Lieferant.kLieferant;
				_lieferantenbestellung.Ansprechpartner.cFirma = tbLieferantFirma.Text;
				_lieferantenbestellung.Ansprechpartner.cFirmenZusatz = _lieferantenbestellung.Lieferant.cFirmenZusatz;
				_lieferantenbestellung.Ansprechpartner.cStrasse = tbLieferantStrasse.Text;
				_lieferantenbestellung.Ansprechpartner.cAdresszusatz = tbLieferantAdresszusatz.Text;
				_lieferantenbestellung.Ansprechpartner.cPLZ = tbLieferantPlz.Text;
				_lieferantenbestellung.Ansprechpartner.cOrt = tbLieferantOrt.Text;
				_lieferantenbestellung.Ansprechpartner.cBundesland = tbLieferantBundesland.Text;
				_lieferantenbestellung.Ansprechpartner.cLandISO = ((cbLieferantLand.SelectedValue == null) ? "" : cbLieferantLand.SelectedValue.ToString());
				_lieferantenbestellung.Ansprechpartner.cTel = tbLieferantTel.Text;
				_lieferantenbestellung.Ansprechpartner.cFax = tbLieferantFax.Text;
				_lieferantenbestellung.Ansprechpartner.cMobil = tbLieferantMobil.Text;
				_lieferantenbestellung.Ansprechpartner.cMail = tbLieferantMail.Text;
				// The selected entry holds either the supplier itself or one of its contact
				// persons; either case overwrites the name fields and replaces the mail address
				// taken from the text box. Any other object leaves the text-box values.
				if (cbAnsprechpartner.SelectedItem != null)
				{
					object valueObject = ((cylatroComboBoxFilterItem)cbAnsprechpartner.SelectedItem).ValueObject;
					if (valueObject is cylatroLieferant lieferant)
					{
						_lieferantenbestellung.Ansprechpartner.cAnsprechpartnerAnrede = lieferant.cAnrede;
						_lieferantenbestellung.Ansprechpartner.cAnsprechpartnerName = lieferant.cNachname;
						_lieferantenbestellung.Ansprechpartner.cAnsprechpartnerVorname = lieferant.cVorname;
						_lieferantenbestellung.Ansprechpartner.cMail = lieferant.cEMail;
					}
					else if (valueObject is cylatroAnsprechpartner ansprechpartner)
					{
						_lieferantenbestellung.Ansprechpartner.cAnsprechpartnerAnrede = ansprechpartner.cAnrede;
						_lieferantenbestellung.Ansprechpartner.cAnsprechpartnerName = ansprechpartner.cName;
						_lieferantenbestellung.Ansprechpartner.cAnsprechpartnerVorname = ansprechpartner.cVorName;
						_lieferantenbestellung.Ansprechpartner.cMail = ansprechpartner.cMail;
					}
				}
				// Insert or update here follows the order's own FilledFromDB flag; the insert
				// returns the key kept as kLieferantenBestellungLieferant.
				if (!_lieferantenbestellung.FilledFromDB)
				{
					_lieferantenbestellung.kLieferantenBestellungLieferant = _lieferantenbestellung.Ansprechpartner.insertInDB();
				}
				else
				{
					_lieferantenbestellung.Ansprechpartner.updateInDB();
				}
				_lieferantenbestellung.Lieferadresse.cFirma = tbLieferadresseFirma.Text;
				_lieferantenbestellung.Lieferadresse.cFirmenZusatz = tbLieferadresseFirmenZusatz.Text;
				_lieferantenbestellung.Lieferadresse.cAnrede = tbLieferadresseAnrede.Text;
				_lieferantenbestellung.Lieferadresse.cTitel = tbLieferadresseTitel.Text;
				_lieferantenbestellung.Lieferadresse.cVorname = tbLieferadresseVorname.Text;
				_lieferantenbestellung.Lieferadresse.cNachname = tbLieferadresseNachname.Text;
				_lieferantenbestellung.Lieferadresse.cKundennummer = tbLieferadresseKundennummer.Text;
				_lieferantenbestellung.Lieferadresse.cStrasse = tbLieferadresseStrasse.Text;
				_lieferantenbestellung.Lieferadresse.cPLZ = tbLieferadressePlz.Text;
				_lieferantenbestellung.Lieferadresse.cOrt = tbLieferadresseOrt.Text;
				_lieferantenbestellung.Lieferadresse.cBundesland = tbLieferadresseBundesland.Text;
				// Unlike the contact record, the delivery country is only overwritten when a
				// country is selected; otherwise the previous value stays.
				if (cbLieferadresseLand.SelectedValue != null)
				{
					_lieferantenbestellung.Lieferadresse.cLandISO = cbLieferadresseLand.SelectedValue.ToString();
				}
				_lieferantenbestellung.Lieferadresse.cMail = tbLieferadresseMail.Text;
				_lieferantenbestellung.Lieferadresse.cTel = tbLieferadresseTel.Text;
				_lieferantenbestellung.Lieferadresse.cFax = tbLieferadresseFax.Text;
				_lieferantenbestellung.Lieferadresse.cMobil = tbLieferadresseMobil.Text;
				// The delivery address decides insert or update by its own FilledFromDB flag and
				// keeps a new key as kLieferantenBestellungLA.
				if (!_lieferantenbestellung.Lieferadresse.FilledFromDB)
				{
					_lieferantenbestellung.kLieferantenBestellungLA = _lieferantenbestellung.Lieferadresse.insertInDB();
				}
				else
				{
					_lieferantenbestellung.Lieferadresse.updateInDB();
				}
				// Precondition: cbFirma must have a selected item whose ValueObject is a
				// cylatroFirma, or these casts throw. The billing address is built entirely from
				// that company.
				cylatroFirma firma = (cylatroFirma)((cylatroComboBoxFilterItem)cbFirma.SelectedItem).ValueObject;
				_lieferantenbestellung.Rechnungsadresse.cFirma = firma.cName;
				_lieferantenbestellung.Rechnungsadresse.cAdresszusatz = "";
				_lieferantenbestellung.Rechnungsadresse.cFax = firma.cFax;
				_lieferantenbestellung.Rechnungsadresse.cFirmenZusatz = "";
				_lieferantenbestellung.Rechnungsadresse.cLandISO = firma.Land.cISO;
				_lieferantenbestellung.Rechnungsadresse.cMail = firma.cEMail;
				_lieferantenbestellung.Rechnungsadresse.cMobil = "";
				_lieferantenbestellung.Rechnungsadresse.cOrt = firma.cOrt;
				_lieferantenbestellung.Rechnungsadresse.cPLZ = firma.cPLZ;
				_lieferantenbestellung.Rechnungsadresse.cStrasse = firma.cStrasse;
				_lieferantenbestellung.Rechnungsadresse.cTel = firma.cTel;
				if (!_lieferantenbestellung.Rechnungsadresse.FilledFromDB)
				{
					_lieferantenbestellung.kLieferantenBestellungRA = _lieferantenbestellung.Rechnungsadresse.insertInDB();
				}
				else
				{
					_lieferantenbestellung.Rechnungsadresse.updateInDB();
				}
				_lieferantenbestellung.kLieferant = _lieferantenbestellung.Lieferant.kLieferant;
				_lieferantenbestellung.kSprache = _lieferantenbestellung.Lieferant.kSprache;
				// The order currency is set from the supplier here, and the exchange factor below
				// is looked up for the same ISO code.
				_lieferantenbestellung.cWaehrungISO = _lieferantenbestellung.Lieferant.cWaehrungISO;
				// The placeholder text shown in an empty box is stored as the empty string; the
				// print remark below follows the same rule with its own placeholder.
				_lieferantenbestellung.cInternerKommentar = ((tbInternerKommentar.Text != TextTable.Current.Get(959994)) ? tbInternerKommentar.Text : "");
				if (tbDruckAnmerkung.Text != TextTable.Current.Get(611302))
				{
					_lieferantenbestellung.cDruckAnmerkung = tbDruckAnmerkung.Text;
				}
				else
				{
					_lieferantenbestellung.cDruckAnmerkung = "";
				}
				// Status only moves forward: release sets Freigegeben only while the current
				// status is at most Freigegeben, and an unreleased order becomes Angelegt only
				// from at most Angelegt. This relies on the Status values being ordered.
				if (_istPreisanfrage)
				{
					_lieferantenbestellung.SetStatus(Status.Preisanfrage);
				}
				else if (cbFreigegeben.Checked)
				{
					if (_lieferantenbestellung.nStatus <= Status.Freigegeben)
					{
						_lieferantenbestellung.SetStatus(Status.Freigegeben);
					}
				}
				else if (_lieferantenbestellung.nStatus <= Status.Angelegt)
				{
					_lieferantenbestellung.SetStatus(Status.Angelegt);
				}
				// The creation time is set only for orders not yet in the database.
				if (!_lieferantenbestellung.FilledFromDB)
				{
					_lieferantenbestellung.dErstellt = DateTime.Now;
				}
				_lieferantenbestellung.kFirma = firma.kFirma;
				// The destination is either a warehouse or a customer; if neither button is
				// checked, kLager and kKunde keep their values.
				if (rbLager.Checked)
				{
					_lieferantenbestellung.kLager = _warenlager.kWarenLager;
					_lieferantenbestellung.kKunde = 0;
				}
				else if (rbKunde.Checked)
				{
					_lieferantenbestellung.kLager = 0;
					_lieferantenbestellung.kKunde = _kunde.kKunde;
				}
				// New orders draw a number from the price-request or the order number range of the
				// company; kFirma must be set first, as done above.
				if (!_lieferantenbestellung.FilledFromDB)
				{
					if (_lieferantenbestellung.nStatus == Status.Preisanfrage)
					{
						_lieferantenbestellung.cEigeneBestellnummer = cylatroLieferantenbestellung.GetPreisanfragenummer(_lieferantenbestellung.kFirma);
					}
					else
					{
						_lieferantenbestellung.cEigeneBestellnummer = cylatroLieferantenbestellung.GetLieferantenBestellnummer(_lieferantenbestellung.kFirma);
					}
				}
				// Compared before the assignment below; once dLieferdatum is overwritten the
				// change could no longer be detected.
				bool lieferdatumGeaendert = DateTime.Compare(_lieferantenbestellung.dLieferdatum, dtpLieferdatum.Value) != 0;
				_lieferantenbestellung.dLieferdatum = dtpLieferdatum.Value;
				_lieferantenbestellung.cBezugsAuftragsNummer = tbBezugsAuftragsNummer.Text;
				_lieferantenbestellung.nDropShipping = 0;
				_lieferantenbestellung.kBenutzer = BenutzerManager.Current.kAngemeldeterBenutzer;
				_lieferantenbestellung.cFremdbelegnummer = tbFremdbelegnummer.Text;
				// An ISO code with no matching currency leaves kWaehrung at 0 and throws, so the
				// order row itself is not written.
				cylatroWaehrung waehrung = new cylatroWaehrung();
				waehrung.fillByISO(_lieferantenbestellung.Lieferant.cWaehrungISO);
				if (waehrung.kWaehrung == 0)
				{
					throw new Exception(TextTable.Current.Get(1998628));
				}
				_lieferantenbestellung.fFaktor = waehrung.fFaktor;
				// An existing order is updated in place; a new one is created, and the returned
				// key replaces kLieferantenBestellung because the positions and output below need
				// it.
				if (_lieferantenbestellung.FilledFromDB)
				{
					StoredProcedures.SpLieferantenBestellungBearbeiten(_lieferantenbestellung);
					istNeu = false;
				}
				else
				{
					_lieferantenbestellung.kLieferantenBestellung = StoredProcedures.SpLieferantenBestellungErstellen(_lieferantenbestellung);
				}
				// The question is asked only when the date changed and at least one article
				// position exists; any answer other than Yes keeps the positions' own delivery
				// dates.
				if (lieferdatumGeaendert && _lieferantenbestellung.PositionenAlt.Any(IstArtikelPosition) && cylatroMessageBox.Show(string.Format(TextTable.Current.Get(1998676), dtpLieferdatum.Value), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) != DialogResult.Yes)
				{
					lieferdatumGeaendert = false;
				}
				// Every position gets the order key, new for new orders, before SyncWithDatabase
				// writes the position list.
				foreach (cylatroLieferantenbestellungpos positionenAlt in _lieferantenbestellung.PositionenAlt)
				{
					positionenAlt.kLieferantenBestellung = _lieferantenbestellung.kLieferantenBestellung;
					if (lieferdatumGeaendert)
					{
						positionenAlt.dLieferdatum = dtpLieferdatum.Value;
					}
				}
				_lieferantenbestellung.PositionenAlt.SyncWithDatabase();
				if (cbDrucken.Checked || cbMailen.Checked || cbAusgabeSpeichern.Checked)
				{
					// A price request uses its own output element; both are built from the order
					// key saved above.
					IAusgabeElement ausgabeElement = ((!_istPreisanfrage) ? ((IAusgabeElement)new LieferantenbestellungAusgabeElement(_lieferantenbestellung.kLieferantenBestellung)) : ((IAusgabeElement)new LieferantenPreisanfrageAusgabeElement(_lieferantenbestellung.kLieferantenBestellung)));
					AusgabeModus modus = AusgabeModus.Keine;
					if (cbDrucken.Checked)
					{
						modus |= AusgabeModus.Drucken;
					}
					// Mailing is added only when the selected contact entry has a non-empty Value,
					// which is then used as the recipient.
					if (cbMailen.Checked && cbAnsprechpartner.SelectedItem != null && !string.IsNullOrEmpty(((cylatroComboBoxFilterItem)cbAnsprechpartner.SelectedItem).Value))
					{
						modus |= AusgabeModus.Mailen;
					}
					if (cbAusgabeSpeichern.Checked)
					{
						modus |= AusgabeModus.Speichern;
					}
					AusgabeEinstellungen einstellungen = new AusgabeEinstellungen(ausgabeElement, modus, Vorlagenset, (IList<IVorlagenset>)null);
					// Without a recipient the mail part is switched off, so printing and storing
					// still run.
					if (cbMailen.Checked)
					{
						einstellungen.Mailen.Recipient = (cbAnsprechpartner.SelectedItem as cylatroComboBoxFilterItem)?.Value;
						if (string.IsNullOrEmpty(einstellungen.Mailen.Recipient))
						{
							((AusgabeEinstellungenBase)einstellungen.Mailen).IstAktiv = false;
						}
					}
					AusgabeController.Instance.Execute(ausgabeElement, einstellungen);
					// After output the status is raised to InBearbeitung if it is not yet beyond
					// it, and the order is saved again.
					if (_lieferantenbestellung.nStatus <= Status.InBearbeitung)
					{
						_lieferantenbestellung.SetStatus(Status.InBearbeitung);
					}
					StoredProcedures.SpLieferantenBestellungBearbeiten(_lieferantenbestellung);
				}
				// For delivery to a customer the status is raised to Dropshipping. With output
				// selected, the order is marked as in progress and passed alone to
				// VerarbeiteStreckengeschaeft; otherwise it is only saved.
				if (rbKunde.Checked)
				{
					if (_lieferantenbestellung.nStatus <= Status.Dropshipping)
					{
						_lieferantenbestellung.SetStatus(Status.Dropshipping);
					}
					if (cbMailen.Checked || cbDrucken.Checked || cbAusgabeSpeichern.Checked)
					{
						_lieferantenbestellung.setzeStatusInBearbeitung();
						VerarbeiteStreckengeschaeft(new List<cylatroLieferantenbestellung> { _lieferantenbestellung });
					}
					else
					{
						StoredProcedures.SpLieferantenBestellungBearbeiten(_lieferantenbestellung);
					}
				}
				if (istNeu)
				{
					_lieferantenbestellung.DispatchStatusErstellt();
				}
				// Only for existing orders whose CanUpdate result was IsPossibleToUpdate, and only
				// if the user answers Yes, are the changes pushed to the inbound. An error is
				// shown but the saved order stays as it is.
				if (!istNeu && inboundUpdateCheckResult == InboundUpdateCheckResult.IsPossibleToUpdate && cylatroMessageBox.ShowExtended(Resources.LieferantenBestellung_DRADERIO_Update_MessageText, Resources.LieferantenBestellung_DRADERIO_Update_Title, TaskDialogCommonButtons.Yes | TaskDialogCommonButtons.No, TaskDialogIcon.Information) == TaskDialogCommonButtons.Yes)
				{
					UpdateInboundResult updateInboundResult = Draderio.Merchant.InboundService.UpdateInbound(inboundId);
					if (updateInboundResult.HasError)
					{
						cylatroMessageBox.ShowError(Resources.LieferantenBestellung_DRADERIO_Update_Error_Title, updateInboundResult.Message);
					}
				}
			}
			else
			{
				// Reduced save: the order is reloaded from the database by its key, discarding
				// edits held in memory, and only the internal comment and reference order number
				// are written back.
				_lieferantenbestellung = new cylatroLieferantenbestellung(_lieferantenbestellung.kLieferantenBestellung);
				_lieferantenbestellung.cInternerKommentar = ((tbInternerKommentar.Text != TextTable.Current.Get(959994)) ? tbInternerKommentar.Text : "");
				_lieferantenbestellung.cBezugsAuftragsNummer = tbBezugsAuftragsNummer.Text;
				StoredProcedures.SpLieferantenBestellungBearbeiten(_lieferantenbestellung);
			}
			// Both modes reach here; for these three statuses the status-update stored procedure
			// runs for the order before the change event is dispatched.
			if (_lieferantenbestellung.nStatus == Status.InBearbeitung || _lieferantenbestellung.nStatus == Status.Teilgeliefert || _lieferantenbestellung.nStatus == Status.DropshippingTeilgeliefert)
			{
				StoredProcedures.Lieferantenbestellung_spLieferantenBestellungStatusUpdate(_lieferantenbestellung.kLieferantenBestellung, 0);
			}
			_lieferantenbestellung.DispatchStatusChange();
			DialogResult = DialogResult.OK;
			Close();
		}
	}
}
