/*
 * Manages the supplier-order and position side of an incoming-invoice form. It adds a supplier
 * order's positions to the invoice, highlights one order's positions in both list views, and
 * handles edits in the position and sub-position grids. Adding an order first checks the order's
 * status and supplier against the invoice. Every path that changes quantities, prices or
 * additional costs then redistributes the additional costs and refreshes the lists. The methods
 * share oEingangsrechnung and its Positionen, the colour-rule list lColors used by both list
 * views, lPositionenDelete for removed positions, and bGebucht, which blocks editing and removal.
 * Removal and cost-dialog edits take a snapshot of the per-key additional-cost totals before
 * positions change, so the redistribution works from those totals.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using talteNor.cylatroListViewEx;
using privaNix;
using prireTec;
using prireTec.classes.solsaTec;

namespace melveFen.Forms.Einkauf.Eingangsrechnung
{
public partial class Eingangsrechnung : talteNor.cylatroForm.cylatroForm
{
	[MethodImpl(MethodImplOptions.NoInlining)]
	private void BestellungHinzufuegen(int kLieferantenbestellung)
	{
		prireTec.classes.solsaTec.cylatroLieferantenbestellung bestellung = new prireTec.classes.solsaTec.cylatroLieferantenbestellung(kLieferantenbestellung);
		// Orders with status 0, 5, 100 or 600 are refused with the information message below and
		// nothing is added; any other status goes on to the supplier checks.
		if ((int)bestellung.nStatus != 0 && (int)bestellung.nStatus != 5 && (int)bestellung.nStatus != 100 && (int)bestellung.nStatus != 600)
		{
			// An invoice without a supplier (key zero or less) takes the order's supplier. The
			// question is only asked when isBereitsInEingangsrechnung reports the order as already
			// booked; otherwise the short-circuit skips the dialog.
			if (this.oEingangsrechnung.kLieferant <= 0)
			{
				if (!prireTec.classes.solsaTec.cylatroEingangsrechnungposList.isBereitsInEingangsrechnung(
					kLieferantenbestellung,
					this.oEingangsrechnung.kEingangsrechnung) || cylatroMessageBox.Show(
						string.Format(
							btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(2068902),
							bestellung.cEigeneBestellnummer),
						MessageBoxButtons.YesNo,
						MessageBoxIcon.Question) == DialogResult.Yes)
				{
					// The supplier is assigned before addBestellung, so the positions are added to
					// an invoice that already carries this supplier.
					this.oEingangsrechnung.Lieferant = new prireTec.classes.solsaTec.cylatroLieferant(
						bestellung.kLieferant);
					this.oEingangsrechnung.Positionen.addBestellung(kLieferantenbestellung, this.fFmHxjWZ3vh.Checked, this.oEingangsrechnung);
					this.j2wHfTX2KEf(bestellung);
					// Redistribution runs last, once the new positions are in Positionen.
					this.VerteileZusatzkosten(true);
					return;
				}
			}
			else if (bestellung.kLieferant == this.oEingangsrechnung.kLieferant)
			{
				// Two confirmations in a row: first when lbBestellungen already lists the order
				// number, then when the order is already in an invoice. Answering No to the first
				// skips the second because of the &&, and either No leaves the invoice unchanged.
				if ((!this.lbBestellungen.Items.Contains(bestellung.cEigeneBestellnummer) || cylatroMessageBox.Show(
					string.Format(
						btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(2068616),
						bestellung.cEigeneBestellnummer),
					MessageBoxButtons.YesNo,
					MessageBoxIcon.Question) == DialogResult.Yes) && (!prireTec.classes.solsaTec.cylatroEingangsrechnungposList.isBereitsInEingangsrechnung(
						kLieferantenbestellung,
						this.oEingangsrechnung.kEingangsrechnung) || cylatroMessageBox.Show(
							string.Format(
								btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(2068902),
								bestellung.cEigeneBestellnummer),
							MessageBoxButtons.YesNo,
							MessageBoxIcon.Question) == DialogResult.Yes))
				{
					this.oEingangsrechnung.Positionen.addBestellung(kLieferantenbestellung, this.fFmHxjWZ3vh.Checked, this.oEingangsrechnung);
					this.ARaHf9Z27OY(this.oEingangsrechnung.Lieferant);
					this.VerteileZusatzkosten(true);
					return;
				}
			}
			else
			{
				// The order belongs to a different supplier, so only a warning naming the
				// invoice's current supplier is shown and no positions are added.
				cylatroMessageBox.Show(
					string.Format(
						btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(2069180),
						this.oEingangsrechnung.Lieferant.cFirma),
					MessageBoxButtons.OK,
					MessageBoxIcon.Exclamation);
			}
		}
		else
		{
			cylatroMessageBox.Show(
				btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(2069308),
				MessageBoxButtons.OK,
				MessageBoxIcon.Asterisk);
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private void BestellungMarkieren(int kLieferantenbestellung)
	{
		// Any earlier highlight is removed first, so lColors holds at most one rule with ColorID 2
		// from this method.
		this.BestellungMarkierungEntfernen();
		// Builds a colour rule with ColorID 2, the ID that BestellungMarkierungEntfernen searches
		// for. It is bound to lvPositionen's ListViewID, and two of its strings are formatted with
		// the order key.
		cylatroListViewExColor color = new cylatroListViewExColor(
			2,
			0,
			this.lvPositionen.ListViewID,
			btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(612836),
			string.Format(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(2069564), kLieferantenbestellung),
			string.Format(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(2069696), kLieferantenbestellung));
		color.lSubColors.Add(
			new cylatroListViewExSubColorObject(1, Color.LightGreen, btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(54986), btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(794456)));
		this.lColors.Add(color);
		// Both list views get the same rule list and are refreshed, so the highlight shows in the
		// positions and in the details.
		this.lvPositionen.setListViewColors(this.lColors);
		this.lvPositionsDetails.setListViewColors(this.lColors);
		this.lvPositionen.refreshData(false);
		this.lvPositionsDetails.refreshData(false);
		this.btnZeigePositionen.Text = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(2069778);
		// The button stays disabled in the mode flagged by bGebucht, where positions cannot be
		// removed.
		this.btnPositionenEntfernen.Enabled = !this.bGebucht;
		// The button text carries the number of invoice positions whose BestellpositionKey equals
		// the order key; for example, three positions from order 42 give a count of 3.
		this.btnPositionenEntfernen.Text = string.Format(
			btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(2069822),
			(from o in this.oEingangsrechnung.Positionen
			 where o.BestellpositionKey == kLieferantenbestellung
			 select o).Count<prireTec.classes.solsaTec.cylatroEingangsrechnungpos>());
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private void BestellungMarkierungEntfernen()
	{
		// Resets the remove button to disabled with its default text, the state matching no
		// highlighted order.
		this.btnPositionenEntfernen.Enabled = false;
		this.btnPositionenEntfernen.Text = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(136836);
		// Only the first rule with ColorID 2 is removed. The break ends the loop right after
		// Remove, so the foreach does not go on over the changed list.
		foreach (cylatroListViewExColor cylatroListViewExColor in this.lColors)
		{
			if (cylatroListViewExColor.ColorID == 2)
			{
				this.lColors.Remove(cylatroListViewExColor);
				break;
			}
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private void FilterAuswaehlen(string value)
	{
		// Selects the first item in cmbLand whose Value equals the argument; if nothing matches,
		// the current selection stays as it is.
		foreach (talteNor.cylatroListViewEx.cylatroComboBoxFilterItem cylatroComboBoxFilterItem in ((ComboBox)this.cmbLand).Items)
		{
			if (cylatroComboBoxFilterItem.Value == value)
			{
				((ComboBox)this.cmbLand).SelectedItem = cylatroComboBoxFilterItem;
				break;
			}
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private void ZahlungszielSetzen(cylatroLieferantenbestellungList bestellungen = null)
	{
		// A due date already stored on the invoice always wins and is copied to the picker.
		if (this.oEingangsrechnung.dZahlungsziel != DateTime.MinValue)
		{
			this.dtpZahlungsziel.Value = this.oEingangsrechnung.dZahlungsziel;
			return;
		}
		if (bestellungen != null)
		{
			// With orders given, the due date is the earliest order creation date plus the
			// supplier's nZahlungsziel days; for example, nZahlungsziel 30 gives a date 30 days
			// after the oldest order. A minimum of DateTime.MinValue sets nothing.
			DateTime dateTime = bestellungen.Min((cylatroLieferantenbestellung item) => item.dCreated);
			if (dateTime != DateTime.MinValue)
			{
				this.dtpZahlungsziel.Value = dateTime.AddDays((double)this.oEingangsrechnung.Lieferant.nZahlungsziel);
				return;
			}
		}
		else if (this.oEingangsrechnung.Lieferant.kLieferant > 0 && this.dtpZahlungsziel.Value == DateTime.Today)
		{
			// Without orders, the date is set only when a supplier exists and the picker still
			// shows today, so a date the user picked by hand is kept.
			this.dtpZahlungsziel.Value = DateTime.Today.AddDays((double)this.oEingangsrechnung.Lieferant.nZahlungsziel);
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private void PositionenEntfernen()
	{
		// Nothing may be removed in the mode flagged by bGebucht.
		if (this.bGebucht)
		{
			return;
		}
		if (this.lvPositionen.SelectedCYLATROObjects.Count <= 0)
		{
			cylatroMessageBox.Show(
				btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(2069970),
				MessageBoxButtons.OK,
				MessageBoxIcon.Asterisk);
			return;
		}
		if (cylatroMessageBox.Show(
			btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(2069868),
			MessageBoxButtons.YesNo,
			MessageBoxIcon.Question) != DialogResult.Yes)
		{
			return;
		}
		// The totals are captured before any removal, so verteileZusatzkosten spreads the same
		// totals over the positions that remain.
		prireTec.classes.solsaTec.cylatroEingangsrechnungposzusatzkostenList zusatzkostenWertProZusatzkosten = this.oEingangsrechnung.Positionen.getZusatzkostenWertProZusatzkosten();
		foreach (prireTec.classes.solsaTec.cylatroEingangsrechnungpos cylatroEingangsrechnungpos in this.lvPositionen.SelectedCYLATROObjects)
		{
			// Everything ExtendedRemove returns for a selected position is gathered in
			// lPositionenDelete.
			this.lPositionenDelete.AddRange(this.oEingangsrechnung.Positionen.ExtendedRemove(cylatroEingangsrechnungpos));
		}
		// The distribution is looked up in dctVerteilung by the invoice's nVerteilungsArt; no
		// single target position is passed here.
		this.oEingangsrechnung.Positionen.verteileZusatzkosten(
			prireTec.classes.solsaTec.cylatroEingangsrechnungposList.dctVerteilung[this.oEingangsrechnung.nVerteilungsArt],
			null,
			null,
			zusatzkostenWertProZusatzkosten);
		this.AktualisierePositionen();
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private void Positionen_SubItemEditing(object sender, cylatroSubItemEventArgs e)
	{
		// Inline edits are only considered with at least one selected row and while bGebucht is
		// false.
		if (this.lvPositionen.SelectedCYLATROObjects.Count > 0 && !this.bGebucht)
		{
			int headerID = e.Header.HeaderID;
			switch (headerID)
			{
			// Column 6 is locked for a position whose integer member under that key is positive.
			// The edit is cancelled and a tooltip is shown over lvPositionsDetails.
			case 6:
				if (this.lvPositionen.SelectedCYLATROObjects[0].GetInt32OrDefault(
					btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(2070068),
					-1) > 0)
				{
					e.Cancel = true;
					ToolTip toolTip = new ToolTip
					{
						ToolTipTitle = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(2070276),
						ShowAlways = true
					};
					toolTip.Show(
						btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(2070092),
						this.lvPositionsDetails,
						this.lvPositionsDetails.Width / 4,
						this.lvPositionsDetails.Height / 2,
						5000);
					// The timer fires after the same 5000 ms the tooltip stays visible and then
					// disposes of both itself and the tooltip.
					Timer timer = new Timer { Interval = 5000 };
					timer.Tick += (s, a) => { timer.Dispose(); toolTip.Dispose(); };
					timer.Start();
					return;
				}
				break;
			case 12:
			{
				// Column 12 has the same positive-member lock. Otherwise the edit is always
				// cancelled, and the additional costs are changed through the
				// ZusatzkostenVerteilen dialog instead of inline.
				if (this.lvPositionen.SelectedCYLATROObjects[0].GetInt32OrDefault(
					btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(2070068),
					-1) > 0)
				{
					e.Cancel = true;
					new ToolTip
					{
						ToolTipTitle = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(2070528),
						ShowAlways = true
					}.Show(
						btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(2070326),
						this.lvPositionsDetails,
						this.lvPositionsDetails.Width / 4,
						this.lvPositionsDetails.Height / 2,
						5000);
					return;
				}
				bool value = false;
				e.Cancel = true;
				prireTec.classes.solsaTec.cylatroEingangsrechnungpos cylatroEingangsrechnungpos = (prireTec.classes.solsaTec.cylatroEingangsrechnungpos)this.lvPositionen.SelectedCYLATROObjects[0];
				// Snapshot of the per-key totals taken before the dialog can change the position.
				prireTec.classes.solsaTec.cylatroEingangsrechnungposzusatzkostenList zusatzkostenWertProZusatzkosten = this.oEingangsrechnung.Positionen.getZusatzkostenWertProZusatzkosten();
				using (ZusatzkostenVerteilen zusatzkostenVerteilen = new ZusatzkostenVerteilen(cylatroEingangsrechnungpos))
				if (zusatzkostenVerteilen.ShowDialog() == DialogResult.OK)
				{
					cylatroEingangsrechnungpos.PosZusatzkosten = zusatzkostenVerteilen.PositionZusatzkosten;
					// Walks the cost keys found both in the dialog result and in the snapshot. A
					// snapshot total of 100 with a dialog value of 120 is raised to 120 and sets
					// value, while a dialog value of 80 leaves the total at 100.
					foreach (int getZusatzkostenWert in from kPosZusatzkosten in zusatzkostenVerteilen.PositionZusatzkosten.Select((prireTec.classes.solsaTec.cylatroEingangsrechnungposzusatzkosten p) => p.GetZusatzkostenkPosZusatzkosten).Intersect(zusatzkostenWertProZusatzkosten.Select((prireTec.classes.solsaTec.cylatroEingangsrechnungposzusatzkosten p) => p.GetZusatzkostenkPosZusatzkosten))
					select kPosZusatzkosten)
					{
						// value is set once any matching key grew, so the tooltip shows any
						// raise of the totals.
						if (zusatzkostenVerteilen.PositionZusatzkosten.getZusatzkostenWert(getZusatzkostenWert) > zusatzkostenWertProZusatzkosten.getZusatzkostenWert(getZusatzkostenWert))
						{
							value = true;
							zusatzkostenWertProZusatzkosten.getPosZusatzkosten(getZusatzkostenWert).dWert = zusatzkostenVerteilen.PositionZusatzkosten.getZusatzkostenWert(getZusatzkostenWert);
						}
					}
					// Redistributes with the edited position passed as the third argument, using
					// the possibly raised totals.
					this.oEingangsrechnung.Positionen.verteileZusatzkosten(
						prireTec.classes.solsaTec.cylatroEingangsrechnungposList.dctVerteilung[this.oEingangsrechnung.nVerteilungsArt],
						null,
						cylatroEingangsrechnungpos,
						zusatzkostenWertProZusatzkosten);
					// The tooltip is shown only when at least one total grew.
					if (value)
					{
						new ToolTip
						{
							ToolTipTitle = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(2070878),
							ShowAlways = true
						}.Show(
							btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(2070592),
							this.I6tHxoGnlIG,
							this.I6tHxoGnlIG.Width / 4,
							this.I6tHxoGnlIG.Height / 2,
							7000);
					}
					this.AktualisierePositionen();
					return;
				}
				break;
			}
			// Column 14 needs a supplier. When the supplier's currency equals the standard
			// currency's cEAMapping, the edit is cancelled with a message naming the supplier;
			// other currencies may be edited.
			case 14:
				if (this.oEingangsrechnung.Lieferant.kLieferant > 0)
				{
					if (this.oEingangsrechnung.Lieferant.cWaehrungISO == prireTec.classes.solsaTec.cylatroWaehrung.getStdWaehrung().cEAMapping)
					{
						cylatroMessageBox.Show(
							string.Format(
								btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(2070938),
								this.oEingangsrechnung.Lieferant.cFirma),
							MessageBoxButtons.OK,
							MessageBoxIcon.Asterisk);
						e.Cancel = true;
						return;
					}
				}
				else
				{
					// With no supplier, a message is shown and the edit is cancelled.
					cylatroMessageBox.Show(
						btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(2071146),
						MessageBoxButtons.OK,
						MessageBoxIcon.Asterisk);
					e.Cancel = true;
				}
				break;
			}
		}
		else
		{
			// No selection or the bGebucht mode: every edit is cancelled.
			e.Cancel = true;
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private void Positionen_SubItemEndEditingValidate(object sender, cylatroSubItemEndEditingEventArgs e)
	{
		double d = 0.0;
		switch (e.Header.HeaderID)
		{
		case 5:
		case 6:
		case 8:
		case 10:
		{
			// Columns 5, 6, 8 and 10 accept only text that parses as a number below 99999999; for
			// example, 100000000 or non-numeric text cancels the edit. Other columns are not
			// checked.
			bool flag = !cylatroLocalizer.TryParseDouble(e.DisplayText, out d) || !(d < 99999999.0);
			if (flag)
			{
				e.Cancel = true;
			}
			break;
		}
		default:
			return;
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private void Positionen_SubItemEndEdited(object sender, cylatroSubItemEndEditingEventArgs e)
	{
		if (this.lvPositionen.SelectedCYLATROObjects.Count > 0)
		{
			prireTec.classes.solsaTec.cylatroEingangsrechnungpos cylatroEingangsrechnungpos = (prireTec.classes.solsaTec.cylatroEingangsrechnungpos)this.lvPositionen.SelectedCYLATROObjects[0];
			// Reading the member with default 0 and writing it back makes sure the position
			// carries the member afterwards, as 0 if it was missing.
			int kPosition = cylatroEingangsrechnungpos.GetInt32OrDefault(
				btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(2070068),
				0);
			cylatroEingangsrechnungpos.addOrSetMember(
				btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(2070068),
				kPosition);
			switch (e.Header.HeaderID)
			{
			case 4:
			case 5:
			case 6:
			case 8:
			case 10:
				// For columns 4, 5, 6, 8 and 10, a position with a positive member passes its
				// values on to its sub-positions. The flag passed there and to refresh is true
				// only for column 10.
				if (cylatroEingangsrechnungpos.GetInt32OrDefault(
					btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(2070068),
					-1) > 0)
				{
					cylatroEingangsrechnungpos.werteAnUnterpositionenWeitergeben(e.Header.HeaderID == 10);
				}
				cylatroEingangsrechnungpos.refresh(e.Header.HeaderID == 10);
				if (e.Header.HeaderID == 6 || e.Header.HeaderID == 8 || e.Header.HeaderID == 10)
				{
					if (e.Header.HeaderID == 6 && cylatroEingangsrechnungpos.Artikel.kArtikel > 0 && cylatroEingangsrechnungpos.Artikel.cTeilbar != btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(44234))
					{
						// After editing column 6, the quantity of an article whose cTeilbar
						// differs from the compared value is truncated toward zero; for example,
						// 2.7 becomes 2.
						cylatroEingangsrechnungpos.fMenge = (double)(int)cylatroEingangsrechnungpos.fMenge;
					}
					this.VerteileZusatzkosten(true);
				}
				break;
			case 14:
				if (this.oEingangsrechnung.Lieferant.kLieferant > 0)
				{
					// Column 14's net price is the double member read from the position divided by
					// fFremdFaktor; for example, 50 divided by a factor of 0.5 gives 100. This
					// only happens when a supplier is set.
					cylatroEingangsrechnungpos.fEKNetto = cylatroEingangsrechnungpos.GetDoubleOrDefault(
						btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(2071312),
						-1.0) / this.oEingangsrechnung.fFremdFaktor;
					cylatroEingangsrechnungpos.refresh(false);
					this.VerteileZusatzkosten(true);
				}
				break;
			}
			// Whatever column was edited, OuiHf79gkQS runs and lvPositionen is reloaded from
			// lPositionen.
			this.OuiHf79gkQS();
			this.lvPositionen.setDataObjectList<prireTec.classes.solsaTec.cylatroEingangsrechnungpos>(this.lPositionen, true);
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private void Positionen_SelectionChanged(object sender, EventArgs e)
	{
		prireTec.classes.solsaTec.cylatroEingangsrechnungposList cylatroEingangsrechnungposList = new prireTec.classes.solsaTec.cylatroEingangsrechnungposList();
		// Exactly one selected row fills the details view. A row with a positive member whose Tag
		// is a position list shows that list; any other row shows itself alone.
		if (this.lvPositionen.SelectedCYLATROObjects.Count == 1)
		{
			if (this.lvPositionen.SelectedCYLATROObjects[0].GetInt32OrDefault(
				btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(2070068),
				-1) > 0 && this.lvPositionen.SelectedCYLATROObjects[0].Tag != null && this.lvPositionen.SelectedCYLATROObjects[0].Tag is prireTec.classes.solsaTec.cylatroEingangsrechnungposList)
			{
				cylatroEingangsrechnungposList = (prireTec.classes.solsaTec.cylatroEingangsrechnungposList)this.lvPositionen.SelectedCYLATROObjects[0].Tag;
			}
			else
			{
				cylatroEingangsrechnungposList.Add((prireTec.classes.solsaTec.cylatroEingangsrechnungpos)this.lvPositionen.SelectedCYLATROObjects[0]);
			}
			this.lvPositionsDetails.setDataObjectList<prireTec.classes.solsaTec.cylatroEingangsrechnungpos>(cylatroEingangsrechnungposList, true);
			return;
		}
		// With zero or several rows selected, the details view gets an empty list.
		this.lvPositionsDetails.setDataObjectList<prireTec.cylatroObject>(new prireTec.cylatroObjectList<prireTec.cylatroObject>(), true);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private void Positionen_KeyPressed(cylatroKeyPressed keyPressed)
	{
		if (keyPressed.Key == Keys.Delete)
		{
			// The Delete key goes through PositionenEntfernen, so the bGebucht check, the
			// selection check and the confirmation all still apply.
			this.PositionenEntfernen();
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private void Unterpositionen_SubItemEditing(object sender, cylatroSubItemEventArgs e)
	{
		if (!this.bGebucht)
		{
			// In the details grid only column 3 reacts. It is cancelled inline and handled by the
			// same cost dialog, but here the snapshot totals are passed on unchanged, with no
			// raising as in column 12.
			if (e.Header.HeaderID == 3)
			{
				e.Cancel = true;
				prireTec.classes.solsaTec.cylatroEingangsrechnungpos cylatroEingangsrechnungpos = (prireTec.classes.solsaTec.cylatroEingangsrechnungpos)this.lvPositionsDetails.SelectedCYLATROObjects[0];
				prireTec.classes.solsaTec.cylatroEingangsrechnungposzusatzkostenList zusatzkostenWertProZusatzkosten = this.oEingangsrechnung.Positionen.getZusatzkostenWertProZusatzkosten();
				using (ZusatzkostenVerteilen zusatzkostenVerteilen = new ZusatzkostenVerteilen(cylatroEingangsrechnungpos))
				if (zusatzkostenVerteilen.ShowDialog() == DialogResult.OK)
				{
					cylatroEingangsrechnungpos.PosZusatzkosten = zusatzkostenVerteilen.PositionZusatzkosten;
					this.oEingangsrechnung.Positionen.verteileZusatzkosten(
						prireTec.classes.solsaTec.cylatroEingangsrechnungposList.dctVerteilung[this.oEingangsrechnung.nVerteilungsArt],
						null,
						cylatroEingangsrechnungpos,
						zusatzkostenWertProZusatzkosten);
					this.AktualisierePositionen();
				}
			}
			return;
		}
		// While bGebucht is true, every edit in the details grid is cancelled.
		e.Cancel = true;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private void Menge_SubItemEndEditingValidate(object sender, cylatroSubItemEndEditingEventArgs e)
	{
		if (e.Header.HeaderID == 1)
		{
			double num = 0.0;
			// The quantity column accepts numbers below 999999999, a limit ten times higher than
			// the positions grid uses.
			bool flag = !cylatroLocalizer.TryParseDouble(e.DisplayText, out num) || !(num < 999999999.0);
			if (flag)
			{
				e.Cancel = true;
			}
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private void Menge_SubItemEndEdited(object sender, cylatroSubItemEndEditingEventArgs e)
	{
		// The selected index is kept and selected again at the end, so lvPositionen keeps the same
		// row selected after redistribution.
		int index = this.lvPositionen.SelectedIndices[0];
		if (e.Header.HeaderID == 1)
		{
			prireTec.classes.solsaTec.cylatroEingangsrechnungpos cylatroEingangsrechnungpos = (prireTec.classes.solsaTec.cylatroEingangsrechnungpos)this.lvPositionen.SelectedCYLATROObjects[0];
			// The same whole-number rule as column 6 in the positions grid applies to the edited
			// quantity.
			if (cylatroEingangsrechnungpos.Artikel.kArtikel > 0 && cylatroEingangsrechnungpos.Artikel.cTeilbar != btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(44234))
			{
				cylatroEingangsrechnungpos.fMenge = (double)(int)cylatroEingangsrechnungpos.fMenge;
			}
			this.VerteileZusatzkosten(true);
		}
		this.lvPositionen.getLVI(index).Selected = true;
	}
}
}
