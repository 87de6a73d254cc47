/*
 * Checks the supplier master-data form field by field and copies each accepted value into
 * nativeLief, stopping at the first problem. CheckDataValid walks the text boxes, combo boxes and
 * check boxes in a fixed order. Each failing check shows its own message from PublicHelper.jt154
 * and returns false, so the user sees one error at a time. Values are assigned as soon as they
 * pass, so a false return leaves nativeLief holding every field checked before the failure.
 * CheckEmailAddress serves the e-mail step, and btnCancel_Click closes the form with
 * DialogResult.Abort.
 */
namespace melveFen.Forms.Einkauf.Lieferantenverwaltung;

using System;
using System.Windows.Forms;
using talteNor;
using talteNor.cylatroForm;
using talteNor.cylatroListViewEx;
using privaNix;
using prireTec;
using prireTec.classes.solsaTec;
using System.Text.RegularExpressions;

public partial class Lieferantenstammdaten : cylatroForm
{
    /// <summary>
    /// Returns true only when every check passes. The required inputs are company name, street,
    /// postal code, city, country, language and currency; everything else may be empty. Length
    /// limits are 60 for the two supplier numbers, 10 for the postal code, 30 for phone, extension,
    /// fax and VAT ID, and 255 for the remaining text fields.
    /// </summary>
    private bool CheckDataValid()
    {
        if (!string.IsNullOrEmpty(this.textBoxLiefNr.Text) && this.textBoxLiefNr.Text.Length > 60)
        {
            // The format argument is the actual length, so a 75-character supplier number puts 75
            // into the message.
            cylatroMessageBox.Show(string.Format(PublicHelper.jt154(2046876), textBoxLiefNr.Text.Length), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            return false;
        }

        // Each value is written right after its own check, before later fields are validated, and
        // a later failure does not undo it.
        nativeLief.cLiefNr = this.textBoxLiefNr.Text;

        if (!string.IsNullOrEmpty(this.textBoxLiefNrExtern.Text) && this.textBoxLiefNrExtern.Text.Length > 60)
        {
            cylatroMessageBox.Show(string.Format(PublicHelper.jt154(2047058), textBoxLiefNrExtern.Text.Length), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            return false;
        }

        nativeLief.cLieferantID = this.textBoxLiefNrExtern.Text;

        // Company name has two separate messages: one when it is empty and another when it exceeds
        // 255 characters.
        if (string.IsNullOrEmpty(this.textBoxFirma.Text))
        {
            cylatroMessageBox.Show(PublicHelper.jt154(2047250), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            return false;
        }

        if (this.textBoxFirma.Text.Length > 255)
        {
            cylatroMessageBox.Show(string.Format(PublicHelper.jt154(2047408), textBoxFirma.Text.Length), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            return false;
        }

        nativeLief.cFirma = this.textBoxFirma.Text;

        if (!string.IsNullOrEmpty(this.textBoxFirmenzusatz.Text) && this.textBoxFirmenzusatz.Text.Length > 255)
        {
            cylatroMessageBox.Show(string.Format(PublicHelper.jt154(2047578), textBoxFirmenzusatz.Text.Length), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            return false;
        }

        nativeLief.cFirmenZusatz = this.textBoxFirmenzusatz.Text;

        if (!string.IsNullOrEmpty(this.textBoxKontakt.Text) && this.textBoxKontakt.Text.Length > 255)
        {
            cylatroMessageBox.Show(string.Format(PublicHelper.jt154(2047756), textBoxKontakt.Text.Length), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            return false;
        }

        nativeLief.cKontakt = this.textBoxKontakt.Text;

        // Street, postal code and city share one shape: empty gives a "required" message,
        // over-long gives a length message, and anything else is stored.
        if (!string.IsNullOrEmpty(this.textBoxStrasse.Text))
        {
            if (this.textBoxStrasse.Text.Length > 255)
            {
                cylatroMessageBox.Show(string.Format(PublicHelper.jt154(2047930), textBoxStrasse.Text.Length), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }

            nativeLief.cStrasse = this.textBoxStrasse.Text;
        }
        else
        {
            cylatroMessageBox.Show(PublicHelper.jt154(2048102), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            return false;
        }

        // This check uses IsNullOrWhiteSpace, unlike its neighbours, so a whitespace-only address
        // line skips the length test and is stored as typed.
        if (!string.IsNullOrWhiteSpace(this.textBoxAdresszusatz.Text) && this.textBoxAdresszusatz.Text.Length > 255)
        {
            cylatroMessageBox.Show(string.Format(PublicHelper.jt154(2048234), textBoxAdresszusatz.Text.Length), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            return false;
        }

        nativeLief.cAdresszusatz = this.textBoxAdresszusatz.Text;

        // For example, "12345" is stored in cPLZ, while an 11-character entry is rejected and
        // nothing after this point is written.
        if (!string.IsNullOrEmpty(this.textBoxPlz.Text))
        {
            if (this.textBoxPlz.Text.Length > 10)
            {
                cylatroMessageBox.Show(string.Format(PublicHelper.jt154(2048442), textBoxPlz.Text.Length), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }

            nativeLief.cPLZ = this.textBoxPlz.Text;
        }
        else
        {
            cylatroMessageBox.Show(PublicHelper.jt154(2048624), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            return false;
        }

        if (!string.IsNullOrEmpty(this.textBoxOrt.Text))
        {
            if (this.textBoxOrt.Text.Length > 255)
            {
                cylatroMessageBox.Show(string.Format(PublicHelper.jt154(2048768), this.textBoxOrt.Text.Length), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }

            nativeLief.cOrt = this.textBoxOrt.Text;
        }
        else
        {
            cylatroMessageBox.Show(PublicHelper.jt154(2048934), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            return false;
        }

        // Region is optional, and an empty box assigns nothing, so cBundesland keeps whatever
        // nativeLief already held.
        if (!string.IsNullOrEmpty(this.textBoxRegion.Text))
        {
            if (this.textBoxRegion.Text.Length > 255)
            {
                cylatroMessageBox.Show(string.Format(PublicHelper.jt154(2048768), this.textBoxOrt.Text.Length), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }

            nativeLief.cBundesland = this.textBoxRegion.Text;
        }

        // A selection counts only if it carries a cylatroLand value object; an item with none is
        // treated like no selection.
        cylatroComboBoxFilterItem cb = (cylatroComboBoxFilterItem)this.comboBoxLand.SelectedItem;

        if (cb != null && cb.ValueObject != null && cb.ValueObject is cylatroLand)
        {
            cylatroLand country = (cylatroLand)cb.ValueObject;
            // Name and ISO code both come from the same cylatroLand object, so the two stay
            // consistent.
            nativeLief.cLand = country.cName;
            nativeLief.cISO = country.cISO;
        }
        else
        {
            cylatroMessageBox.Show(PublicHelper.jt154(2049060), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            return false;
        }

        cb = (cylatroComboBoxFilterItem)this.comboBoxLang.SelectedItem;

        // The language combo works the same way as the country combo, but only the kSprache key of
        // the selected entry is stored.
        if (cb != null && cb.ValueObject != null && cb.ValueObject is cylatroSpracheused)
        {
            cylatroSpracheused used = (cylatroSpracheused)cb.ValueObject;
            nativeLief.kSprache = used.kSprache;
        }
        else
        {
            cylatroMessageBox.Show(PublicHelper.jt154(2049292), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            return false;
        }

        if (!string.IsNullOrEmpty(textBoxTelefon.Text) && textBoxTelefon.Text.Length > 30)
        {
            cylatroMessageBox.Show(string.Format(PublicHelper.jt154(2049528), textBoxTelefon.Text.Length), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            return false;
        }

        // The phone, fax, e-mail, web and status assignments are unconditional, so an empty box
        // overwrites any earlier value with an empty string.
        nativeLief.cTelZentralle = this.textBoxTelefon.Text;

        if (!string.IsNullOrEmpty(this.textBoxTelDurchwahl.Text) && this.textBoxTelDurchwahl.Text.Length > 30)
        {
            cylatroMessageBox.Show(string.Format(PublicHelper.jt154(2049738), textBoxTelDurchwahl.Text.Length), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            return false;
        }

        nativeLief.cTelDurchwahl = this.textBoxTelDurchwahl.Text;

        if (!string.IsNullOrEmpty(this.textBoxFax.Text) && this.textBoxFax.Text.Length > 30)
        {
            cylatroMessageBox.Show(string.Format(PublicHelper.jt154(2049942), this.textBoxFax.Text.Length), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            return false;
        }

        nativeLief.cFax = this.textBoxFax.Text;

        if (!string.IsNullOrEmpty(this.textBoxEmail.Text) && this.textBoxEmail.Text.Length > 255)
        {
            cylatroMessageBox.Show(string.Format(PublicHelper.jt154(2050110), textBoxEmail.Text.Length), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            return false;
        }

        nativeLief.cEMail = this.textBoxEmail.Text;

        if (!string.IsNullOrEmpty(this.textBoxWebseite.Text) && this.textBoxWebseite.Text.Length > 255)
        {
            cylatroMessageBox.Show(string.Format(PublicHelper.jt154(2050280), textBoxWebseite.Text.Length), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            return false;
        }

        nativeLief.cWWW = this.textBoxWebseite.Text;

        if (!string.IsNullOrEmpty(this.textBoxUStId.Text) && this.textBoxUStId.Text.Length > 30)
        {
            cylatroMessageBox.Show(string.Format(PublicHelper.jt154(2050438), textBoxUStId.Text.Length), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            return false;
        }

        nativeLief.cUstid = this.textBoxUStId.Text;

        if (!string.IsNullOrEmpty(this.textBoxStatus.Text) && this.textBoxStatus.Text.Length > 255)
        {
            cylatroMessageBox.Show(string.Format(PublicHelper.jt154(2050598), textBoxStatus.Text.Length), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            return false;
        }

        nativeLief.cStatus = this.textBoxStatus.Text;

        cb = (cylatroComboBoxFilterItem)this.cbCurrency.SelectedItem;

        if (cb != null && cb.ValueObject != null && cb.ValueObject is cylatroWaehrung)
        {
            cylatroWaehrung currency = (cylatroWaehrung)cb.ValueObject;

            // When ContainsNonIsoCurrency returns true for the chosen currency, the user must
            // answer Yes. Any other answer ends validation with false before the currency is
            // stored.
            if (this.ContainsNonIsoCurrency(currency))
            {
                if (cylatroMessageBox.Show(PublicHelper.jt154(2050770) + Environment.NewLine + Environment.NewLine +
                        PublicHelper.jt154(2050994), MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes)
                {
                    return false;
                }
            }

            // The stored value is the currency's cEAMapping, not its display text.
            nativeLief.cWaehrungISO = currency.cEAMapping;
        }
        else
        {
            cylatroMessageBox.Show(PublicHelper.jt154(2051282), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            return false;
        }

        // The e-mail format is checked only here, after all length checks and the currency step.
        // An over-long address therefore reports its length first, and an empty address passes.
        if (!this.CheckEmailAddress(this.textBoxEmail.Text))
        {
            cylatroMessageBox.Show(PublicHelper.jt154(2031464), MessageBoxButtons.OK, MessageBoxIcon.Information);
            return false;
        }

        // The creditor number is optional: empty leaves nKreditorennr unchanged, while text that
        // does not parse as an integer stops validation.
        if (!string.IsNullOrEmpty(this.textBoxKreditorenNr.Text))
        {
            int intVal = 0;

            if (cylatroLocalizer.TryParseInt32(this.textBoxKreditorenNr.Text, out intVal))
            {
                nativeLief.nKreditorennr = intVal;
            }
            else
            {
                cylatroMessageBox.Show(PublicHelper.jt154(2051520), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
        }

        nativeLief.cAnrede = this.tbAnrede.Text;
        nativeLief.cVorname = this.tbFirstName.Text;
        nativeLief.cNachname = this.tbLastName.Text;
        // Both check boxes are stored as short flags, 1 when checked and 0 otherwise.
        nativeLief.nVSTFrei = (short)(this.cbVSTfrei.Checked ? 1 : 0);
        nativeLief.nDropshipping = (short)(this.dropshippingSupport.Checked ? 1 : 0);

        nativeLief.cAnmerkung = this.tbComment.Text;

        nativeLief.FürEinkaufslisteGesperrt = this.cbIsBlockedForPurchaseList.Checked;

        // Delivery time and payment term follow the same rule: empty stores 0, and otherwise the
        // text must parse as an integer.
        if (!string.IsNullOrEmpty(this.tbDeliveryTime.Text))
        {
            int intVal = 0;

            if (cylatroLocalizer.TryParseInt32(this.tbDeliveryTime.Text, out intVal))
            {
                nativeLief.nLieferzeit = intVal;
            }
            else
            {
                cylatroMessageBox.Show(PublicHelper.jt154(2051646), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
        }
        else
        {
            nativeLief.nLieferzeit = 0;
        }

        if (!string.IsNullOrEmpty(this.tbPaymentTerm.Text))
        {
            int intVal = 0;

            if (cylatroLocalizer.TryParseInt32(this.tbPaymentTerm.Text, out intVal))
            {
                nativeLief.nZahlungsziel = intVal;
            }
            else
            {
                cylatroMessageBox.Show(PublicHelper.jt154(2051768), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
        }
        else
        {
            nativeLief.nZahlungsziel = 0;
        }

        // Cash-discount days depend on the discount box. Empty days store 0. Days are parsed only
        // when the discount box is filled with text other than jt154(36218).
        if (!string.IsNullOrEmpty(this.tbDays.Text))
        {
            // When both boxes equal the text from jt154(36218), no branch assigns nSkontoTage, so
            // it keeps its previous value. The discount text is still parsed further down.
            if (this.tbDays.Text == PublicHelper.jt154(36218) && this.tbDiscount.Text == PublicHelper.jt154(36218))
            {
            }
            else
            {
                // Worked cases: days "14" with an empty discount box shows message 2052026 and
                // returns false. Days "14" with discount "2" stores nSkontoTage = 14.
                if (!string.IsNullOrEmpty(this.tbDiscount.Text) && this.tbDiscount.Text != PublicHelper.jt154(36218))
                {
                    int intVal = 0;

                    if (cylatroLocalizer.TryParseInt32(this.tbDays.Text, out intVal))
                    {
                        nativeLief.nSkontoTage = intVal;
                    }
                    else
                    {
                        cylatroMessageBox.Show(PublicHelper.jt154(2051894), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return false;
                    }
                }
                else
                {
                    cylatroMessageBox.Show(PublicHelper.jt154(2052026), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return false;
                }
            }
        }
        else
        {
            nativeLief.nSkontoTage = 0;
        }

        // The discount is parsed on its own as a double, whatever happened with the days. Empty
        // stores 0.0, and unparsable text stops validation.
        if (!string.IsNullOrEmpty(this.tbDiscount.Text))
        {
            double accurateVal = 0;

            if (cylatroLocalizer.TryParseDouble(this.tbDiscount.Text, out accurateVal))
            {
                nativeLief.fSkonto = accurateVal;
            }
            else
            {
                cylatroMessageBox.Show(PublicHelper.jt154(2052288), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
        }
        else
        {
            nativeLief.fSkonto = 0;
        }

        // Minimum order value, minimum-quantity surcharge and freight all map empty to 0 and
        // unparsable text to an error message.
        if (!string.IsNullOrEmpty(this.tbMinOrderValue.Text))
        {
            double accurateVal = 0;

            if (cylatroLocalizer.TryParseDouble(this.tbMinOrderValue.Text, out accurateVal))
            {
                nativeLief.fMindestbestellwert = accurateVal;
            }
            else
            {
                cylatroMessageBox.Show(PublicHelper.jt154(2052446), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
        }
        else
        {
            nativeLief.fMindestbestellwert = 0;
        }

        if (!string.IsNullOrEmpty(this.tbMinOrderExtra.Text))
        {
            double accurateVal = 0;

            if (cylatroLocalizer.TryParseDouble(this.tbMinOrderExtra.Text, out accurateVal))
            {
                nativeLief.fMindermengenzuschlag = accurateVal;
            }
            else
            {
                cylatroMessageBox.Show(PublicHelper.jt154(2052616), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
        }
        else
        {
            nativeLief.fMindermengenzuschlag = 0;
        }

        if (!string.IsNullOrEmpty(this.tbFreight.Text))
        {
            double accurateVal = 0;

            if (cylatroLocalizer.TryParseDouble(this.tbFreight.Text, out accurateVal))
            {
                nativeLief.fFrachtkosten = accurateVal;
            }
            else
            {
                cylatroMessageBox.Show(PublicHelper.jt154(2052790), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
        }
        else
        {
            nativeLief.fFrachtkosten = 0;
        }

        // The free-shipping threshold is read only when the check box is ticked. Unticked stores 0
        // even if tbFreeShipping holds a number.
        if (this.cbFreeShippingFrom.Checked)
        {
            if (!string.IsNullOrEmpty(this.tbFreeShipping.Text))
            {
                double accuratevalue = 0;

                if (cylatroLocalizer.TryParseDouble(this.tbFreeShipping.Text, out accuratevalue))
                {
                    nativeLief.fVersandfreiAb = accuratevalue;
                }
                else
                {
                    cylatroMessageBox.Show(PublicHelper.jt154(2052954), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return false;
                }
            }
            else
            {
                nativeLief.fVersandfreiAb = 0;
            }
        }
        else
        {
            nativeLief.fVersandfreiAb = 0;
        }


        nativeLief.DropshippingFreipositionenMöglich = this.cbDropshippingFreePosition.Checked;
        nativeLief.cHinweisLieferbedingung = this.textBoxNotesDelivery.Text;
        // This is reset to 0 every time validation gets this far, whatever value nativeLief
        // carried before.
        nativeLief.nStaffelPreisProBestellung = 0;

        decimal mwstFreiposition = 0;

        // Uses decimal.TryParse with the current culture instead of cylatroLocalizer, and any
        // unparsable or empty text silently becomes 0 instead of raising a message.
        if (decimal.TryParse(this.textBoxMwstFreiposition.Text, out mwstFreiposition))
        {
            // The decimal is converted to double because fMwStFreiposition is stored as a double.
            nativeLief.fMwStFreiposition = (double)mwstFreiposition;
        }
        else
        {
            nativeLief.fMwStFreiposition = 0.0;
        }

        // cAktiv is set on every pass that reaches the end, so a successful validation always
        // leaves it at the value from jt154(44234).
        nativeLief.cAktiv = PublicHelper.jt154(44234);

        return true;
    }

    /// <summary>
    /// An empty address counts as valid. Otherwise Regex.IsMatch must find the pattern from
    /// jt154(2031190) in the text.
    /// </summary>
    private bool CheckEmailAddress(string testemail)
    {
        return testemail.Length != 0
            ? Regex.IsMatch(testemail,
                PublicHelper.jt154(2031190))
            : true;
    }

    private void btnCancel_Click(object sender, EventArgs e)
    {
        // A caller showing this form modally receives Abort, not Cancel, and can tell this button
        // apart from other ways of closing.
        this.DialogResult = DialogResult.Abort;
        this.Close();
    }
}
