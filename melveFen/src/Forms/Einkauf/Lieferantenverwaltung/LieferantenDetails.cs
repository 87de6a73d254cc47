/*
 * Copies the inputs of a details form into the record held in nativeLief, checking required
 * fields, length limits, combo selections, an e-mail pattern and numeric formats along the way.
 * DatenUebernehmen does the work and uses IstGueltigeEmail as a helper. Each failed check shows a
 * message box and ends the method with false. Only when every check passes does it set cAktiv and
 * return true. The Load handler ends the form as soon as it loads, with the dialog result set to
 * Abort.
 */
using privaNix;
using System;
using System.Windows.Forms;
using talteNor.cylatroForm;
using prireTec;
using prireTec.classes.solsaTec;
using talteNor.cylatroListViewEx;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;

namespace melveFen.Forms.Einkauf.Lieferantenverwaltung
{
    public partial class LieferantenDetails : cylatroForm
    {
        /// <summary>
        /// Runs when the form loads and ends it at once, before any input can reach
        /// DatenUebernehmen.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void FormDetails_Load(object sender, EventArgs e)
		{
			// Set before Close so that a modal caller receives Abort; a modal form that closes
			// with no result set reports Cancel instead.
			base.DialogResult = DialogResult.Abort;
			base.Close();
		}

        /// <summary>
        /// Validates the fields top to bottom and stops at the first invalid one with a message.
        /// Each value is written into nativeLief as soon as its own check passes. A false return
        /// therefore leaves the record partly updated: every field before the failing one already
        /// holds the new input.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool DatenUebernehmen()
		{
			// The supplier number is optional: empty text skips the length test and is stored as
			// is. The limit is 60 characters. For 61 characters the message text gets 61 filled
			// in, false is returned, and cLiefNr keeps its old value.
			if (!string.IsNullOrEmpty(textBoxLiefNr.Text) && textBoxLiefNr.Text.Length > 60)
			{
				string message = string.Format(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1564732), textBoxLiefNr.Text.Length);
				cylatroMessageBox.Show(message, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
				return false;
			}
			// Reached only after the check has passed, so an over-long value never reaches the
			// record.
			nativeLief.cLiefNr = textBoxLiefNr.Text;
			if (!string.IsNullOrEmpty(textBoxLiefNrExtern.Text) && textBoxLiefNrExtern.Text.Length > 60)
			{
				string message2 = string.Format(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1564914), textBoxLiefNrExtern.Text.Length);
				cylatroMessageBox.Show(message2, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
				return false;
			}
			nativeLief.cLieferantID = textBoxLiefNrExtern.Text;
			// The company name is required. Emptiness is tested before the 255 limit, so an empty
			// entry gets its own message without a length.
			if (string.IsNullOrEmpty(textBoxFirma.Text))
			{
				string message3 = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1565106);
				cylatroMessageBox.Show(message3, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
				return false;
			}
			if (textBoxFirma.Text.Length > 255)
			{
				string message4 = string.Format(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1565264), textBoxFirma.Text.Length);
				cylatroMessageBox.Show(message4, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
				return false;
			}
			nativeLief.cFirma = textBoxFirma.Text;
			if (!string.IsNullOrEmpty(textBoxFirmenzusatz.Text) && textBoxFirmenzusatz.Text.Length > 255)
			{
				string message5 = string.Format(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1565434), textBoxFirmenzusatz.Text.Length);
				cylatroMessageBox.Show(message5, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
				return false;
			}
			nativeLief.cFirmenZusatz = textBoxFirmenzusatz.Text;
			if (!string.IsNullOrEmpty(textBoxKontakt.Text) && textBoxKontakt.Text.Length > 255)
			{
				string message6 = string.Format(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1565612), textBoxKontakt.Text.Length);
				cylatroMessageBox.Show(message6, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
				return false;
			}
			nativeLief.cKontakt = textBoxKontakt.Text;
			// Street, postal code and city are all required. Each has an else branch with a plain
			// message for the empty case, and a valid value is stored inside the non-empty branch.
			if (!string.IsNullOrEmpty(textBoxStrasse.Text))
			{
				if (textBoxStrasse.Text.Length > 255)
				{
					string message7 = string.Format(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1565786), textBoxStrasse.Text.Length);
					cylatroMessageBox.Show(message7, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
					return false;
				}
				nativeLief.cStrasse = textBoxStrasse.Text;
			}
			else
			{
				string message8 = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1565958);
				cylatroMessageBox.Show(message8, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
				return false;
			}
			// The address suffix is optional; an empty one clears the value in the record.
			if (!string.IsNullOrEmpty(textBoxAdresszusatz.Text))
			{
				if (textBoxAdresszusatz.Text.Length > 255)
				{
					string message9 = string.Format(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1566090), textBoxAdresszusatz.Text.Length);
					cylatroMessageBox.Show(message9, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
					return false;
				}
			}
			nativeLief.cAdresszusatz = textBoxAdresszusatz.Text;
			// The postal code allows only 10 characters, against 255 for the neighbouring address
			// fields. For example, 11 characters fails with 11 shown in the message.
			if (!string.IsNullOrEmpty(textBoxPlz.Text))
			{
				if (textBoxPlz.Text.Length > 10)
				{
					string message10 = string.Format(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1566274), textBoxPlz.Text.Length);
					cylatroMessageBox.Show(message10, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
					return false;
				}
				nativeLief.cPLZ = textBoxPlz.Text;
			}
			else
			{
				string message11 = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1566456);
				cylatroMessageBox.Show(message11, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
				return false;
			}
			if (!string.IsNullOrEmpty(textBoxOrt.Text))
			{
				if (textBoxOrt.Text.Length > 255)
				{
					string message12 = string.Format(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1566600), textBoxOrt.Text.Length);
					cylatroMessageBox.Show(message12, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
					return false;
				}
				nativeLief.cOrt = textBoxOrt.Text;
			}
			else
			{
				string message13 = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1566766);
				cylatroMessageBox.Show(message13, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
				return false;
			}
			// The country must be a cylatroLand item. Both name and ISO code are taken from it, so the
			// two stay consistent.
			cylatroComboBoxFilterItem auswahl = (cylatroComboBoxFilterItem)comboBoxLand.SelectedItem;
			// The hard cast above requires the combo to hold cylatroComboBoxFilterItem entries.
			// With no selection, auswahl is null and the else branch reports it.
			if (auswahl != null && auswahl.ValueObject != null && auswahl.ValueObject is cylatroLand)
			{
				cylatroLand land = (cylatroLand)auswahl.ValueObject;
				nativeLief.cLand = land.cName;
				nativeLief.cISO = land.cISO;
			}
			else
			{
				string message14 = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1566892);
				cylatroMessageBox.Show(message14, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
				return false;
			}
			// For the language, only kSprache is copied from the chosen cylatroSpracheused, under
			// the same null and type tests as the country.
			auswahl = (cylatroComboBoxFilterItem)HWcmFSYK8jw.SelectedItem;
			if (auswahl != null && auswahl.ValueObject != null && auswahl.ValueObject is cylatroSpracheused)
			{
				cylatroSpracheused sprache = (cylatroSpracheused)auswahl.ValueObject;
				nativeLief.kSprache = sprache.kSprache;
			}
			else
			{
				string message15 = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1567124);
				cylatroMessageBox.Show(message15, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
				return false;
			}
			// Phone, extension, fax and VAT ID share a 30-character limit, while e-mail, website
			// and status allow 255. Each of these is optional.
			if (!string.IsNullOrEmpty(textBoxTelefon.Text) && textBoxTelefon.Text.Length > 30)
			{
				string message16 = string.Format(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1567360), textBoxTelefon.Text.Length);
				cylatroMessageBox.Show(message16, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
				return false;
			}
			nativeLief.cTelZentralle = textBoxTelefon.Text;
			if (!string.IsNullOrEmpty(textBoxTelDurchwahl.Text) && textBoxTelDurchwahl.Text.Length > 30)
			{
				string message17 = string.Format(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1567570), textBoxTelDurchwahl.Text.Length);
				cylatroMessageBox.Show(message17, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
				return false;
			}
			nativeLief.cTelDurchwahl = textBoxTelDurchwahl.Text;
			if (!string.IsNullOrEmpty(textBoxFax.Text) && textBoxFax.Text.Length > 30)
			{
				string message18 = string.Format(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1567774), textBoxFax.Text.Length);
				cylatroMessageBox.Show(message18, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
				return false;
			}
			nativeLief.cFax = textBoxFax.Text;
			if (!string.IsNullOrEmpty(textBoxEmail.Text) && textBoxEmail.Text.Length > 255)
			{
				string message19 = string.Format(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1567942), textBoxEmail.Text.Length);
				cylatroMessageBox.Show(message19, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
				return false;
			}
			nativeLief.cEMail = textBoxEmail.Text;
			if (!string.IsNullOrEmpty(textBoxWebseite.Text) && textBoxWebseite.Text.Length > 255)
			{
				string message20 = string.Format(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1568112), textBoxWebseite.Text.Length);
				cylatroMessageBox.Show(message20, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
				return false;
			}
			nativeLief.cWWW = textBoxWebseite.Text;
			if (!string.IsNullOrEmpty(textBoxUStId.Text) && textBoxUStId.Text.Length > 30)
			{
				string message21 = string.Format(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1568270), textBoxUStId.Text.Length);
				cylatroMessageBox.Show(message21, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
				return false;
			}
			nativeLief.cUstid = textBoxUStId.Text;
			if (!string.IsNullOrEmpty(textBoxStatus.Text) && textBoxStatus.Text.Length > 255)
			{
				string message22 = string.Format(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1568430), textBoxStatus.Text.Length);
				cylatroMessageBox.Show(message22, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
				return false;
			}
			nativeLief.cStatus = textBoxStatus.Text;
			// cWaehrungISO is taken from the cEAMapping property of the chosen cylatroWaehrung. An
			// empty or foreign selection stops the method here.
			auswahl = (cylatroComboBoxFilterItem)AsAmFGgjgls.SelectedItem;
			if (auswahl != null && auswahl.ValueObject != null && auswahl.ValueObject is cylatroWaehrung)
			{
				cylatroWaehrung waehrung = (cylatroWaehrung)auswahl.ValueObject;
				nativeLief.cWaehrungISO = waehrung.cEAMapping;
			}
			else
			{
				string message23 = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1568602);
				cylatroMessageBox.Show(message23, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
				return false;
			}
			// The pattern check runs only here, after cEMail was already stored following its
			// length check. A malformed address therefore fails with most of the record already
			// updated. Unlike the other failures, this message uses the Asterisk icon.
			if (!IstGueltigeEmail(textBoxEmail.Text))
			{
				cylatroMessageBox.Show(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1550302), MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
				return false;
			}
			// Empty input leaves nKreditorennr unchanged, whereas empty input for nLieferzeit and
			// nZahlungsziel below is reset to 0. Text that cylatroLocalizer.TryParseInt32 rejects
			// shows a message and stops.
			if (!string.IsNullOrEmpty(QqgmfHh7WJU.Text))
			{
				int result = 0;
				if (cylatroLocalizer.TryParseInt32(QqgmfHh7WJU.Text, ref result))
				{
					nativeLief.nKreditorennr = result;
				}
				else
				{
					string message24 = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1568840);
					cylatroMessageBox.Show(message24, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
					return false;
				}
			}
			// These values are copied with no checks or length limits. Checkbox states become a
			// short 1 or 0 for nVSTFrei and nDropshipping, and a plain bool for
			// FürEinkaufslisteGesperrt.
			nativeLief.cAnrede = tbAnrede.Text;
			nativeLief.cVorname = tbFirstName.Text;
			nativeLief.cNachname = tbLastName.Text;
			nativeLief.nVSTFrei = (short)(Jusmf72B7TI.Checked ? 1 : 0);
			nativeLief.nDropshipping = (short)(VYemfcyvBIP.Checked ? 1 : 0);
			nativeLief.cAnmerkung = tbComment.Text;
			nativeLief.FürEinkaufslisteGesperrt = cbIsBlockedForPurchaseList.Checked;
			// The remaining integer fields follow one rule: empty stores 0, and unparsable text
			// shows its own message and returns false.
			if (!string.IsNullOrEmpty(aaMmFm7v9RP.Text))
			{
				int result2 = 0;
				if (cylatroLocalizer.TryParseInt32(aaMmFm7v9RP.Text, ref result2))
				{
					nativeLief.nLieferzeit = result2;
				}
				else
				{
					string message25 = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1568966);
					cylatroMessageBox.Show(message25, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
					return false;
				}
			}
			else
			{
				nativeLief.nLieferzeit = 0;
			}
			if (!string.IsNullOrEmpty(cwZmFQeHhfR.Text))
			{
				int result3 = 0;
				if (cylatroLocalizer.TryParseInt32(cwZmFQeHhfR.Text, ref result3))
				{
					nativeLief.nZahlungsziel = result3;
				}
				else
				{
					string message26 = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1569088);
					cylatroMessageBox.Show(message26, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
					return false;
				}
			}
			else
			{
				nativeLief.nZahlungsziel = 0;
			}
			// The days in jYnmhuYwwBX are tied to the percentage in iCEmhvwv6G0, and both are
			// compared with the string returned for 30554. If both boxes equal that string,
			// nSkontoTage is left unchanged. If days are given but the percentage is empty or
			// equals that string, message28 ends the method. Otherwise the days are parsed.
			// Example: days "14" with an empty percentage leads to message28 and false. Empty days
			// store 0 whatever the percentage holds.
			if (!string.IsNullOrEmpty(jYnmhuYwwBX.Text))
			{
				if (!(jYnmhuYwwBX.Text == btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(30554)) || !(iCEmhvwv6G0.Text == btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(30554)))
				{
					if (!string.IsNullOrEmpty(iCEmhvwv6G0.Text) && iCEmhvwv6G0.Text != btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(30554))
					{
						int result4 = 0;
						if (cylatroLocalizer.TryParseInt32(jYnmhuYwwBX.Text, ref result4))
						{
							nativeLief.nSkontoTage = result4;
						}
						else
						{
							string message27 = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1569214);
							cylatroMessageBox.Show(message27, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
							return false;
						}
					}
					else
					{
						string message28 = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1569346);
						cylatroMessageBox.Show(message28, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
						return false;
					}
				}
			}
			else
			{
				nativeLief.nSkontoTage = 0;
			}
			// The percentage is parsed as a double whenever it is non-empty, independently of the
			// days branch above; empty stores 0.0.
			if (!string.IsNullOrEmpty(iCEmhvwv6G0.Text))
			{
				double result5 = 0.0;
				if (cylatroLocalizer.TryParseDouble(iCEmhvwv6G0.Text, ref result5))
				{
					nativeLief.fSkonto = result5;
				}
				else
				{
					string message29 = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1569608);
					cylatroMessageBox.Show(message29, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
					return false;
				}
			}
			else
			{
				nativeLief.fSkonto = 0.0;
			}
			// fMindestbestellwert, fMindermengenzuschlag and fFrachtkosten share one rule: empty
			// gives 0.0, and text that TryParseDouble rejects stops the method with its own
			// message.
			if (!string.IsNullOrEmpty(myXmFsXMNeN.Text))
			{
				double result6 = 0.0;
				if (cylatroLocalizer.TryParseDouble(myXmFsXMNeN.Text, ref result6))
				{
					nativeLief.fMindestbestellwert = result6;
				}
				else
				{
					string message30 = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1569766);
					cylatroMessageBox.Show(message30, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
					return false;
				}
			}
			else
			{
				nativeLief.fMindestbestellwert = 0.0;
			}
			if (!string.IsNullOrEmpty(JyomFRWUJPi.Text))
			{
				double result7 = 0.0;
				if (cylatroLocalizer.TryParseDouble(JyomFRWUJPi.Text, ref result7))
				{
					nativeLief.fMindermengenzuschlag = result7;
				}
				else
				{
					string message31 = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1569936);
					cylatroMessageBox.Show(message31, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
					return false;
				}
			}
			else
			{
				nativeLief.fMindermengenzuschlag = 0.0;
			}
			if (!string.IsNullOrEmpty(LOUmFJOKHZu.Text))
			{
				double result8 = 0.0;
				if (cylatroLocalizer.TryParseDouble(LOUmFJOKHZu.Text, ref result8))
				{
					nativeLief.fFrachtkosten = result8;
				}
				else
				{
					string message32 = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1570110);
					cylatroMessageBox.Show(message32, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
					return false;
				}
			}
			else
			{
				nativeLief.fFrachtkosten = 0.0;
			}
			// When S64mf35tIBn is unchecked, fVersandfreiAb becomes 0.0 whatever Dl4mFbpIctt
			// holds. Only when it is checked is the text parsed, and checked with empty text also
			// gives 0.0.
			if (!S64mf35tIBn.Checked)
			{
				nativeLief.fVersandfreiAb = 0.0;
			}
			else if (!string.IsNullOrEmpty(Dl4mFbpIctt.Text))
			{
				double result9 = 0.0;
				if (cylatroLocalizer.TryParseDouble(Dl4mFbpIctt.Text, ref result9))
				{
					nativeLief.fVersandfreiAb = result9;
				}
				else
				{
					string message33 = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1570274);
					cylatroMessageBox.Show(message33, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
					return false;
				}
			}
			else
			{
				nativeLief.fVersandfreiAb = 0.0;
			}
			nativeLief.DropshippingFreipositionenMöglich = cbDropshippingFreePosition.Checked;
			nativeLief.cHinweisLieferbedingung = textBoxNotesDelivery.Text;
			// Reset to 0 on every pass that gets this far, regardless of any input.
			nativeLief.nStaffelPreisProBestellung = 0;
			// Unlike the other numbers, this field uses decimal.TryParse with the current culture
			// instead of cylatroLocalizer, and a failed parse shows no message. Empty or
			// unreadable text stores 0.0; a parsed decimal is converted to double.
			decimal result10;
			if (decimal.TryParse(h5imhmf4oSx.Text, out result10))
			{
				nativeLief.fMwStFreiposition = (double)result10;
			}
			else
			{
				nativeLief.fMwStFreiposition = 0.0;
			}
			// cAktiv receives the fixed string returned for 37614. It is the last field written
			// before true is returned, so it is never set on any failing path.
			nativeLief.cAktiv = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(37614);
			return true;
		}

        /// <summary>
        /// Accepts an empty address at once; otherwise Regex.IsMatch must find the pattern returned
        /// for 1550028 in the text. Length is read first, so the argument must not be null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool IstGueltigeEmail(string email)
		{
			return email.Length == 0 || Regex.IsMatch(email, btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1550028));
		}
    }
}
