/*
 * Opens an existing supplier order in the manual order editor and fills the form from it. The
 * constructor copies supplier, contact, delivery and billing data from the order into the controls
 * and binds its positions to the list view. It then locks or unlocks editing from the order status
 * and user rights, switching to a reduced layout when the status marks the order as a request.
 * Finally it reports any locks placed on the same order today and sets a lock for the current
 * user.
 */
using prireTec;
using prireTec.classes.solsaTec;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
namespace melveFen.Forms.Einkauf
{
	public partial class LieferantenBestellungManuellEx : talteNor.cylatroForm.cylatroForm
	{
		/// <summary>
		/// Private constructor; it takes the order to show and a flag that decides whether the
		/// supplier combo may stay enabled once a matching supplier entry is found.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private LieferantenBestellungManuellEx(cylatroLieferantenbestellung lieferantenBestellung, bool dupliziert)
		{
			// These fields are set before InitializeComponent, so they already exist if
			// designer-created controls raise events during setup.
			this._zwischenwerte = new Dictionary<int, double>();
			this._positionen = new prireTec.classes.solsaTec.cylatroLieferantenbestellungposList();
			this._hinweisToolTip = new ToolTip
			{
				IsBalloon = false
			};
			this._aktualisierungAktiv = true;
			this._bestellung = new cylatroLieferantenbestellung();
			this.InitializeComponent();
			base.Cursor = Cursors.WaitCursor;
			this._bestellung = lieferantenBestellung;
			this.cboLieferant.Enabled = dupliziert;
			this.cboLieferant.Enabled = false;
			this._ursprungsStatus = this._bestellung.nStatus;
			this.headerPanel.HeaderTitle = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1993864);
			// Loads the stored positions for this order by its key into _positionen; the list view
			// below is bound to PositionenAlt instead.
			this._positionen = prireTec.classes.solsaTec.cylatroLieferantenbestellungposList.FindByLieferantenBestellung(lieferantenBestellung.kLieferantenBestellung);
			// Status 100 sets _istAnfrage, which later hides order-only controls, and it disables
			// the order option checkbox.
			if (this._bestellung.nStatus == (prireTec.classes.solsaTec.galviVia.Status)100)
			{
				this._istAnfrage = true;
				this.chkBestellungOption.Checked = false;
				this.chkBestellungOption.Enabled = false;
			}
			// Each country combo gets its own BindingSource over a fresh country list, so moving
			// the selection in one combo does not move the other.
			BindingSource bindingSource;
			(bindingSource = new BindingSource()).DataSource = prireTec.classes.solsaTec.cylatroLandList.FindAll();
			this.cboLieferLand.DataSource = bindingSource;
			this.cboLieferLand.DisplayMember = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(275362);
			this.cboLieferLand.ValueMember = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1993908);
			(bindingSource = new BindingSource()).DataSource = prireTec.classes.solsaTec.cylatroLandList.FindAll();
			this.cboLieferantLand.DataSource = bindingSource;
			this.cboLieferantLand.DisplayMember = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(275362);
			this.cboLieferantLand.ValueMember = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1993908);
			// Called before the searches below, which walk the items of cboLager and cboLieferant.
			this.InitialisiereAuswahl(null);
			// If the supplier check fails, the combo is enabled with no selection so a supplier
			// can be picked by hand.
			if (!this.PruefeLieferant(lieferantenBestellung))
			{
				this.cboLieferant.Enabled = true;
				this.cboLieferant.SelectedIndex = -1;
			}
			// For statuses 700, 650 and 600 the warehouse option is disabled and the customer
			// option checked; the kLager branch below can still check rbLager afterwards.
			if (this._bestellung.nStatus == (prireTec.classes.solsaTec.galviVia.Status)700 || this._bestellung.nStatus == (prireTec.classes.solsaTec.galviVia.Status)650 || this._bestellung.nStatus == (prireTec.classes.solsaTec.galviVia.Status)600)
			{
				this.rbLager.Enabled = false;
				this.rbKunde.Checked = true;
			}
			// A warehouse key above zero wins over a customer key. The matching warehouse item is
			// found by comparing its string Value to the key, e.g. kLager 3 matches Value "3", and
			// its warehouse object is kept in _zielLager for the delivery firm name.
			if (this._bestellung.kLager > 0)
			{
				this.rbLager.Checked = true;
				foreach (object obj in this.cboLager.Items)
				{
					talteNor.cylatroListViewEx.cylatroComboBoxFilterItem cylatroComboBoxFilterItem = (talteNor.cylatroListViewEx.cylatroComboBoxFilterItem)obj;
					string value = cylatroComboBoxFilterItem.Value;
					int num = this._bestellung.kLager;
					if (value == num.ToString())
					{
						this.cboLager.SelectedItem = cylatroComboBoxFilterItem;
						this._zielLager = (cylatroWarenlager)cylatroComboBoxFilterItem.ValueObject;
						break;
					}
				}
			}
			else if (this._bestellung.kKunde > 0)
			{
				this.rbKunde.Checked = true;
			}
			else
			{
				this.rbLager.Checked = true;
			}
			// The supplier item is found the same way, from the contact's supplier key; only the
			// first match is used.
			foreach (object obj2 in this.cboLieferant.Items)
			{
				talteNor.cylatroListViewEx.cylatroComboBoxFilterItem cylatroComboBoxFilterItem2 = (talteNor.cylatroListViewEx.cylatroComboBoxFilterItem)obj2;
				string value2 = cylatroComboBoxFilterItem2.Value;
				int num = this._bestellung.Ansprechpartner.kLieferant;
				if (value2 == num.ToString())
				{
					// The handler is detached while the selection is set in code, so selecting the
					// supplier here does not run LieferantComboBox_SelectedIndexChanged, then it
					// is attached again.
					this.cboLieferant.SelectedIndexChanged -= this.LieferantComboBox_SelectedIndexChanged;
					this.cboLieferant.SelectedItem = cylatroComboBoxFilterItem2;
					this.cboLieferant.SelectedIndexChanged += new EventHandler(this.LieferantComboBox_SelectedIndexChanged);
					this.cboLieferant.Enabled = dupliziert;
					// An item without a value object stops the search before any supplier data is
					// copied to the order.
					if (cylatroComboBoxFilterItem2.ValueObject == null)
					{
						break;
					}
					this._bestellung.Lieferant = (prireTec.classes.solsaTec.cylatroLieferant)cylatroComboBoxFilterItem2.ValueObject;
					this.lblWaehrung.Text = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1993538).Replace(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1993570), this._bestellung.Lieferant.cWaehrungISO);
					this.txtLieferantFirma.Text = this._bestellung.Ansprechpartner.cFirma;
					this.txtLieferantStrasse.Text = this._bestellung.Ansprechpartner.cStrasse;
					this.txtLieferantPlz.Text = this._bestellung.Ansprechpartner.cPLZ;
					this.txtLieferantOrt.Text = this._bestellung.Ansprechpartner.cOrt;
					this.cboLieferantLand.SelectedValue = this._bestellung.Ansprechpartner.cLandISO;
					this.txtLieferantTel.Text = this._bestellung.Ansprechpartner.cTel;
					this.txtLieferantFax.Text = this._bestellung.Ansprechpartner.cFax;
					this.txtLieferantBundesland.Text = this._bestellung.Ansprechpartner.cBundesland;
					this.txtLieferantMail.Text = this._bestellung.Ansprechpartner.cMail;
					this.txtLieferantMobil.Text = this._bestellung.Ansprechpartner.cMobil;
					this.lblVersandfrei.Text = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1993584) + ((oSelectedLieferant.fVersandfreiAb > 0.0) ? string.Format(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1993620), oSelectedLieferant.fVersandfreiAb) : btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(12804));
					if (this._istAnfrage || this._bestellung.nStatus == (prireTec.classes.solsaTec.galviVia.Status)100)
					{
						this.headerPanel.HeaderTitle = string.Format(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1993920), this._bestellung.Lieferant.cFirma);
					}
					else
					{
						this.headerPanel.HeaderTitle = string.Format(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1994012), this._bestellung.Lieferant.cFirma);
					}
					// The delivery date defaults to today plus the supplier's delivery time in
					// days, e.g. 10 gives today + 10, or today + 14 when that time is zero or
					// less; a stored date replaces it further down.
					if (this._bestellung.Lieferant.nLieferzeit > 0)
					{
						this.dtpLieferdatum.Value = DateTime.Now.AddDays((double)this._bestellung.Lieferant.nLieferzeit);
					}
					else
					{
						this.dtpLieferdatum.Value = DateTime.Now.AddDays(14.0);
					}
					this.lblWaehrung.Text = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1993538).Replace(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1993570), this._bestellung.Lieferant.cWaehrungISO);
					break;
				}
			}
			// The supplier fields are filled again here, so they show the order's contact data
			// even when no combo item matched.
			this.txtLieferantFirma.Text = this._bestellung.Ansprechpartner.cFirma;
			this.txtLieferantStrasse.Text = this._bestellung.Ansprechpartner.cStrasse;
			this.txtLieferantPlz.Text = this._bestellung.Ansprechpartner.cPLZ;
			this.txtLieferantOrt.Text = this._bestellung.Ansprechpartner.cOrt;
			this.cboLieferantLand.SelectedValue = this._bestellung.Ansprechpartner.cLandISO;
			this.txtLieferantTel.Text = this._bestellung.Ansprechpartner.cTel;
			this.txtLieferantFax.Text = this._bestellung.Ansprechpartner.cFax;
			this.txtLieferantennummer.Text = this._bestellung.Lieferant.cLiefNr;
			this.txtLieferantAdresszusatz.Text = this._bestellung.Ansprechpartner.cAdresszusatz;
			this.txtLieferantBundesland.Text = this._bestellung.Ansprechpartner.cBundesland;
			this.txtLieferantMobil.Text = this._bestellung.Ansprechpartner.cMobil;
			this.txtLieferantMail.Text = this._bestellung.Ansprechpartner.cMail;
			if (!string.IsNullOrEmpty(this._bestellung.cDruckAnmerkung))
			{
				this.txtDruckAnmerkung.Text = this._bestellung.cDruckAnmerkung;
			}
			if (!string.IsNullOrEmpty(this._bestellung.cInternerKommentar))
			{
				this.txtInternerKommentar.Text = this._bestellung.cInternerKommentar;
			}
			// Each old position gets extra members before binding: the delivered amount, and a
			// line value of quantity times net purchase price, e.g. 3 × 2.50 = 7.50.
			foreach (cylatroLieferantenbestellungpos cylatroLieferantenbestellungpos in this._bestellung.PositionenAlt)
			{
				cylatroLieferantenbestellungpos.addOrSetMember(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1994100), cylatroLieferantenbestellungpos.Geliefert);
				cylatroLieferantenbestellungpos.addOrSetMember(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1950658), cylatroLieferantenbestellungpos.fMenge * cylatroLieferantenbestellungpos.fEKNetto);
				if (cylatroLieferantenbestellungpos.nVPEMenge > 0)
				{
					// Only when nVPEMenge is above zero: quantity divided by the integer member
					// read with a fallback of -1, e.g. 24 / 6 = 4.
					double valueToAdd = cylatroLieferantenbestellungpos.fMenge / (double)cylatroLieferantenbestellungpos.GetInt32OrDefault(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1994134), -1);
					cylatroLieferantenbestellungpos.addOrSetMember(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1994156), valueToAdd);
				}
			}
			// The list is set up, filled with the enriched positions, refreshed, and only then are
			// the totals computed from it.
			this.InitialisierePositionsListe();
			this.lvPositionen.setDataObjectList<cylatroLieferantenbestellungpos>(this._bestellung.PositionenAlt, false);
			this.AktualisierePositionen(this._bestellung.PositionenAlt);
			this.BerechneSummen();
			this.LadeRechnungsadressen();
			// The loop has no break, so the last billing address whose trimmed name equals the
			// order's trimmed billing firm is selected.
			foreach (object obj3 in this.cboRechnungsadresse.Items)
			{
				talteNor.cylatroListViewEx.cylatroComboBoxFilterItem cylatroComboBoxFilterItem3 = (talteNor.cylatroListViewEx.cylatroComboBoxFilterItem)obj3;
				if (cylatroComboBoxFilterItem3.Name.Trim() == this._bestellung.Rechnungsadresse.cFirma.Trim())
				{
					this.cboRechnungsadresse.SelectedItem = cylatroComboBoxFilterItem3;
				}
			}
			this.txtEigeneBestellnummer.Text = this._bestellung.cEigeneBestellnummer;
			this.txtBezugsAuftragsnummer.Text = this._bestellung.cBezugsAuftragsNummer;
			this.txtErstellt.Text = this._bestellung.dErstellt.ToShortDateString();
			this.txtFremdbelegnummer.Text = this._bestellung.cFremdbelegnummer;
			this.lblStatus.Text = prireTec.classes.solsaTec.cylatroLieferantenbestellung.StatusList[this._bestellung.nStatus];
			// Editing stays open for status 0, for status 5 when right 181 is granted, or for any
			// status when right 189 is granted; otherwise all controls are locked.
			if (this._bestellung.nStatus == (prireTec.classes.solsaTec.galviVia.Status)0 || (this._bestellung.nStatus == (prireTec.classes.solsaTec.galviVia.Status)5 && melveFen.Classes.Rechteverwaltung.Rechte.Instance.CheckRecht((CYLATRO.Data.Contracts.TransferObjects.Authorization.BenutzerRecht)181)) || melveFen.Classes.Rechteverwaltung.Rechte.Instance.CheckRecht((CYLATRO.Data.Contracts.TransferObjects.Authorization.BenutzerRecht)189))
			{
				this.btnSpeichern.Text = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1169790);
			}
			else
			{
				this.SperreSteuerelemente(this);
				// Marks every row present at this point as not editable, from 0 up to
				// VirtualListSize - 1.
				this.lvPositionen.NotEditableRows = Enumerable.ToList<int>(Enumerable.Range(0, this.lvPositionen.VirtualListSize));
				this.toolTipStatus.SetToolTip(this.btnSpeichern, btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1994204));
				this.btnSpeichern.Text = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1994312);
				// From status 5 upward the order option checkbox is disabled as well.
				if (this._bestellung.nStatus >= (prireTec.classes.solsaTec.galviVia.Status)5)
				{
					this.chkBestellungOption.Enabled = false;
				}
			}
			// Status 20 runs after the lock above and enables these four controls again and
			// restores the save button text.
			if (this._bestellung.nStatus == (prireTec.classes.solsaTec.galviVia.Status)20)
			{
				this.ctlEditierbar1.Enabled = (this.ctlEditierbar2.Enabled = (this.chkEditierbar1.Enabled = (this.chkEditierbar2.Enabled = true)));
				this.btnSpeichern.Text = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1169790);
			}
			if (this._istAnfrage)
			{
				this.ctlNurBestellung.Visible = false;
				// Moves the action button to the right of the reference button with a 6-pixel gap,
				// e.g. X 100 and width 80 give X 186, because the order-only controls are hidden.
				this.btnAktion.Location = new Point(this.btnReferenz.Location.X + this.btnReferenz.Width + 6, this.btnReferenz.Location.Y);
				this.rbKunde.Enabled = false;
				this.txtBearbeitbar.ReadOnly = false;
				this.ctlLieferart.Enabled = false;
				// For requests the delivery panel is locked as a whole, after single controls in
				// it were set above.
				this.SperreSteuerelemente(this.pnlLieferung);
				this.btnAktion.Text = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1993814);
			}
			// The contact combo is loaded for the order's supplier; it runs after the supplier may
			// have been replaced from the combo item above.
			this.cboAnsprechpartner.Init(talteNor.cylatroListViewEx.ComboBoxDataSet.ComboBoxSelect.Kontakt, false, null, btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(521048), null, false, new object[]
			{
				this._bestellung.Lieferant
			}, null);
			// DateTime.MinValue counts as no stored date, so the default computed from the
			// delivery time stays.
			if (this._bestellung.dLieferdatum != DateTime.MinValue)
			{
				this.dtpLieferdatum.Value = this._bestellung.dLieferdatum;
			}
			base.Cursor = Cursors.Default;
			// Contact items are matched by e-mail. A supplier match is selected without stopping,
			// so a later contact person with the same e-mail replaces it and ends the search.
			if (this._bestellung.Ansprechpartner.kLieferantenBestellungLieferant > 0)
			{
				foreach (object obj4 in this.cboAnsprechpartner.Items)
				{
					talteNor.cylatroListViewEx.cylatroComboBoxFilterItem cylatroComboBoxFilterItem4 = (talteNor.cylatroListViewEx.cylatroComboBoxFilterItem)obj4;
					object valueObject = cylatroComboBoxFilterItem4.ValueObject;
					if (valueObject is prireTec.classes.solsaTec.cylatroLieferant && ((prireTec.classes.solsaTec.cylatroLieferant)valueObject).cEMail == this._bestellung.Ansprechpartner.cMail)
					{
						this.cboAnsprechpartner.SelectedItem = cylatroComboBoxFilterItem4;
					}
					if (valueObject is cylatroAnsprechpartner && ((cylatroAnsprechpartner)valueObject).cMail == this._bestellung.Ansprechpartner.cMail)
					{
						this.cboAnsprechpartner.SelectedItem = cylatroComboBoxFilterItem4;
						break;
					}
				}
			}
			// The contact combo is usable only when it has items.
			this.cboAnsprechpartner.Enabled = (this.cboAnsprechpartner.Items.Count > 0);
			// An order without a valid supplier key takes the supplier currently selected in the
			// combo, if there is one.
			if (this._bestellung.Lieferant.kLieferant <= 0 && this.cboLieferant.Items.Count > 0 && this.cboLieferant.SelectedValueObject != null)
			{
				this._bestellung.Lieferant = (prireTec.classes.solsaTec.cylatroLieferant)this.cboLieferant.SelectedValueObject;
			}
			this.txtLieferAnrede.Text = this._bestellung.Lieferadresse.cAnrede;
			this.txtLieferTitel.Text = this._bestellung.Lieferadresse.cTitel;
			// The target warehouse's recipient firm is shown when it is set and not blank;
			// otherwise the firm of the delivery address is used.
			this.txtLieferFirma.Text = (string.IsNullOrWhiteSpace((this._zielLager != null) ? this._zielLager.cEmpfaengerFirma : null) ? this._bestellung.Lieferadresse.cFirma : ((this._zielLager != null) ? this._zielLager.cEmpfaengerFirma : null));
			this.txtLieferFirmenzusatz.Text = this._bestellung.Lieferadresse.cFirmenZusatz;
			this.txtLieferVorname.Text = this._bestellung.Lieferadresse.cVorname;
			this.txtLieferKundennummer.Text = this._bestellung.Lieferadresse.cKundennummer;
			this.txtLieferNachname.Text = this._bestellung.Lieferadresse.cNachname;
			this.txtLieferStrasse.Text = this._bestellung.Lieferadresse.cStrasse;
			this.txtLieferPlz.Text = this._bestellung.Lieferadresse.cPLZ;
			this.txtLieferOrt.Text = this._bestellung.Lieferadresse.cOrt;
			this.txtLieferBundesland.Text = this._bestellung.Lieferadresse.cBundesland;
			this.cboLieferLand.SelectedValue = this._bestellung.Lieferadresse.cLandISO;
			this.txtLieferMail.Text = this._bestellung.Lieferadresse.cMail;
			this.txtLieferFax.Text = this._bestellung.Lieferadresse.cFax;
			this.txtLieferTel.Text = this._bestellung.Lieferadresse.cTel;
			this.txtLieferMobil.Text = this._bestellung.Lieferadresse.cMobil;
			// Locks on this order from today are read before this user's own lock is set, so the
			// message lists only others' locks.
			prireTec.classes.solsaTec.cylatroLieferantenbestellunglockList cylatroLieferantenbestellunglockList = new prireTec.classes.solsaTec.cylatroLieferantenbestellunglockList();
			cylatroLieferantenbestellunglockList.FillByLieferantenBestellungFromToday(lieferantenBestellung.kLieferantenBestellung);
			if (cylatroLieferantenbestellunglockList.Count > 0)
			{
				string text = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1994338);
				foreach (cylatroLieferantenbestellunglock cylatroLieferantenbestellunglock in cylatroLieferantenbestellunglockList)
				{
					// One formatted line is appended per lock, with a member read from the lock,
					// the description of who set it, and its time.
					text += string.Format(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1994454), new object[]
					{
						cylatroLieferantenbestellunglock.GetStringOrDefault(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(34382), ""),
						lanvaFen.EnumHelper.GetEnumDescription(cylatroLieferantenbestellunglock.nSperreDurch),
						cylatroLieferantenbestellunglock.dZeitstempel.ToShortTimeString(),
						btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(77186)
					});
				}
				privaNix.cylatroMessageBox.ShowExtended(text, btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1994512), WindowsTaskDialog.TaskDialogCommonButtons.OK, WindowsTaskDialog.TaskDialogIcon.Information);
			}
			// Sets the current user's lock on this order with lock type Lieferant.
			prireTec.classes.solsaTec.cylatroLieferantenbestellunglock.SetLieferantenBestellungsLock(lieferantenBestellung.kLieferantenBestellung, prireTec.BenutzerManager.Current.AngemeldeterBenutzer.kBenutzer, cylatroLieferantenbestellunglockBase.SperreDruch.Lieferant);
		}
	}
}
