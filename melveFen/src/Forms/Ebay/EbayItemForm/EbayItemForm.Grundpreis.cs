/*
 * Keeps the item title in step with a basic-price placeholder token and handles a few other form
 * events. The menu handlers strip the token from the title, or add it at the start or end, using
 * EbayGrundpreisTools to check whether the title still fits once the token is replaced by the
 * computed basic-price text. If it does not fit, the user is asked before the title is shortened.
 * Each real title change is copied into oEbayItem and recorded in ChangeTracker under
 * ChangeGroup.Title. The remaining handlers show and hide tooltips, enable or disable price
 * controls for sales promotions, and reset negative quantities to zero.
 */
using System;
using System.Globalization;
using System.Text;
using System.Windows.Forms;
using melveFen.Classes;
using melveFen.Classes.Marktplatzverwaltung.Ebay;
using melveFen.Forms.Ebay.EbayItemForm.Resources;
using talteNor.cylatroForm;
using prireTec.classes.solsaTec;
using prireTec.Ebay.ChangeTracking;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.Contracts;
using CYLATRO.Wawi.Contracts.Windows;
using Dialog = CYLATRO.Wawi.Contracts.Windows.Dialog;
using MessageBoxAutoHideMode = CYLATRO.Wawi.Contracts.Windows.MessageBox.MessageBoxAutoHideMode;
using MessageBoxButton = CYLATRO.Wawi.Contracts.Windows.MessageBox.MessageBoxButton;
using MessageBoxIcon = CYLATRO.Wawi.Contracts.Windows.MessageBox.MessageBoxIcon;
namespace melveFen.Forms.Ebay.EbayItemForm;

/// <summary>
/// Ebayartikel erstellen/bearbeiten im Module Ebay bzw. in Artikel bei <br />
/// bestehenden Mode: ebayShow <br />
/// neuen Mode: ebayInsert und setState(new);
/// </summary>
public partial class EbayItemForm : cylatroForm, ILocalizable
{
    #region overwritten methods

    void entfernenToolStripMenuItem_Click(object sender, EventArgs e)
    {
        // The stripped text box content is compared with the stored oEbayItem.Title, so the item
        // and the change tracker are only touched when stripping actually changes the stored
        // title.
        string titleOhneToken = EbayGrundpreisTools.RemoveBasicPriceAndTokenFromTitle(tbTitle.Text);

        if (titleOhneToken != oEbayItem.Title)
        {
            oEbayItem.Title = tbTitle.Text = titleOhneToken;
            ChangeTracker.AddChanges(ChangeGroup.Title);
        }
    }

    void amAnfangAnhaengenToolStripMenuItem_Click(object sender, EventArgs e)
    {
        GrundpreisAnhaengen(EbayGrundpreisTools.GrundpreisPosition.Anfang);
    }

    void amEndeAnhaengenToolStripMenuItem_Click(object sender, EventArgs e)
    {
        GrundpreisAnhaengen(EbayGrundpreisTools.GrundpreisPosition.Ende);
    }

    void GrundpreisAnhaengen(EbayGrundpreisTools.GrundpreisPosition grundpreisPosition)
    {
        string titeloOhneToken = EbayGrundpreisTools.RemoveBasicPriceAndTokenFromTitle(tbTitle.Text); //alle Token aus dem Titel entfernen, bevor sie evtl. doppelt angehängt werden
        titeloOhneToken = EbayGrundpreisTools.RemoveWhitespacesFromTitle(titeloOhneToken); //aus technischen Gründen gibt es im Titel keine überflüssigen Whitespaces am Anfang oder Ende

        string titleMitToken = EbayGrundpreisTools.AttachTokenToTitle(titeloOhneToken, grundpreisPosition);

        // The basic-price text is built from the item's article key, its start price cast to
        // decimal, and its currency.
        string ersetzung = EbayGrundpreisTools.GetBasicPriceText(oEbayItem.kArtikel, (decimal)oEbayItem.StartPrice, oEbayItem.Currency);
        int ersetzungsLength = ersetzung.Length;
        // The space reserved is the longer of the price text and the token, because either may
        // stand in the title. For example, a price text shorter than the token reserves the
        // token's length.
        if (ersetzung.Length < EbayGrundpreisTools.Grundpreistoken.Length)
        {
            ersetzungsLength = EbayGrundpreisTools.Grundpreistoken.Length;
        }

        // Länge des Titels mit dem Grundpreis prüfen
        if (!EbayGrundpreisTools.TitleHasSpaceForBasicPrice(titeloOhneToken.Length + ersetzungsLength))
        {
            // Frage user ob er den text kürzen will
            if (this.GetDependencyResolver().GetInstance<IMessageWindowService>().ShowMessage(
                    string.Format(EbayItemFormResources.EbayItemForm_MessageBox_GrundpreisKuerzen, 80, ersetzung,
                        titeloOhneToken),
                    null,
                    MessageBoxButton.YesNo,
                    MessageBoxIcon.Question,
                    Dialog.DialogResult.Yes,
                    MessageBoxAutoHideMode.AutomaticallyAnswerWithConfiguredDefaultOption,
                    new MessageBoxAutoHideKey("EbayItemForm_GrundpreisKuerzen_HideKey"),
                    false) != Dialog.DialogResult.Yes)
            {
                // If the user declines, or an automatic answer other than Yes is given, the title,
                // the item and the change tracker all stay unchanged.
                return;
            }

            titeloOhneToken = EbayGrundpreisTools.ShortenTitle(titeloOhneToken, ersetzungsLength + 1);  //kleinen puffer einbauen

            // The token is attached again after shortening so that titleMitToken is built from the
            // shortened text. Without this step the unshortened title would be written.
            titleMitToken = EbayGrundpreisTools.AttachTokenToTitle(titeloOhneToken, grundpreisPosition);
        }

        // The text box is written on every successful pass, even when the stored title is
        // unchanged, so it always shows the normalized title with the token.
        tbTitle.Text = titleMitToken;
        if (titleMitToken != oEbayItem.Title)
        {
            oEbayItem.Title = titleMitToken;
            ChangeTracker.AddChanges(ChangeGroup.Title);
            // The basic-price warning appears only when the stored title really changed.
            ShowGrundpreisInfo();
        }
    }

    private void ShowGrundpreisInfo()
    {
        jallaZa artikel = oArtikel;
        // A child article whose basic-price unit is off, or whose value is not positive, falls
        // back to its parent when it has one. The checks below then test the parent only. For
        // example, a child with nVPE 0 whose parent has both settings valid produces no message.
        if (oArtikel.nVPE == 0 || oArtikel.fVPEWert <= 0)
        {
            if (oArtikel.kVaterArtikel > 0)
            {
                artikel = oArtikel.VaterArtikel;
            }
        }

        EbayHelper.Validation validation = new();
        if (artikel.nVPE == 0)
        {
            validation.appendErrorMessage(cErrorMessageBasicPriceNotActivated);
        }

        if (artikel.fVPEWert <= 0)
        {
            validation.appendErrorMessage(cErrorMessageBasicPriceValueZero);
        }

        string message = validation.GetErrorAndWarningMessages();

        // The message appears only if at least one check failed. Both error texts can appear
        // together, followed by the note that the price will not be replaced.
        if (!string.IsNullOrEmpty(message))
        {
            StringBuilder errMsg = new(message);
            errMsg.Append(Environment.NewLine);
            errMsg.Append(Environment.NewLine);
            errMsg.Append(EbayItemFormResources.EbayItemForm_MessageBox_Grundpreis_Wird_Nicht_Ersetzt);
            this.GetDependencyResolver().GetInstance<IMessageWindowService>().ShowMessage(errMsg.ToString(), false);
        }
    }

    /// <summary>
    /// Zeige Tooltip.
    /// <i>[CYLATRO][PictureEdit("Ebay")][MouseHover Event fuer imgTitelInfo (Tooltip)]</i>
    /// </summary>
    void imgTitelInfo_MouseHover(object sender, EventArgs e)
    {
        // The token is resolved again on every hover, so the tooltip reflects the current item
        // values.
        string displayString = EbayGrundpreisTools.TokenErsetzen(oEbayItem);
        _tbTitleToolTip.Show(displayString, imgTitelInfo);
    }

    /// <summary>
    /// Tooltip ausblenden.
    /// <i>[CYLATRO][cylatroPictureEdit("Ebay")][MouseLeave Event für imgTitelInfo (Tooltip)]</i>
    /// </summary>
    void imgTitelInfo_MouseLeave(object sender, EventArgs e)
    {
        _tbTitleToolTip.Hide(imgTitelInfo);
    }

    void tbSubTitle_Enter(object sender, EventArgs e)
    {
        string original = EbayItemFormResources.EbayItemForm_ToolTip_Mehrkosten_Bei_Einstellen_Des_Untertitels;

        TextBox tb = (TextBox)sender;

        // One billion milliseconds is about 11.6 days, so in practice the tooltip stays until
        // tbSubTitle_Leave hides it.
        int windowDisplayTimeInMilliSeconds = 1000000000;
        this._tbTitleToolTip.Show(original, tb, 250, 15, windowDisplayTimeInMilliSeconds);
    }

    void tbSubTitle_Leave(object sender, EventArgs e)
    {
        TextBox tb = (TextBox)sender;
        _tbTitleToolTip.Hide(tb);
    }

    /// <summary>
    /// ist verkaufsatkion button
    /// <i>[CYLATRO][CheckEdit("Ebay")][CheckedChanged Event]</i>
    /// </summary>
    void cbIstVerkaufsaktion_CheckedChanged(object sender, EventArgs e)
    {
        // In global template management mode the controls keep whatever state they already have.
        if (!oMode.bGlobaleVorlagenVerwaltung)
        {
            tbStartPrice.Enabled = !cbIstVerkaufsaktion.Checked;

            tbVatPercent.Enabled = !cbIstVerkaufsaktion.Checked;

            cbUmsatzsteuerSenden.Enabled = !cbIstVerkaufsaktion.Checked;

            // The purchase-price controls are toggled only for parent articles; for other articles
            // they are left as they are.
            if (oArtikel.IstVaterartikel)
            {
                tbSetzeKaufpreis.Enabled = !cbIstVerkaufsaktion.Checked;
                btnSetzeKaufpreis.Enabled = !cbIstVerkaufsaktion.Checked;
            }
        }
       
    }

    /// <summary>
    /// Prüft ob der übergebene Wert negativ ist. Falls ja, wird er auf 0 gesetzt und der user darüber informiert
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    void OnTextBoxQuantityTextChanged(object sender, EventArgs e)
    {
        // Text that does not parse, such as an empty box or letters, is left as it is. Parsing
        // uses the current culture.
        if (sender is TextBoxBase tb &&
            decimal.TryParse(tb.Text, out decimal value) && value < 0)
        {
            // Setting Text raises TextChanged again, but 0 is not negative, so the handler does
            // not repeat and the message box appears only once.
            tb.Text = 0.ToString(CultureInfo.InvariantCulture);
            MessageBox.Show("Für die Anzahl zu eBay wurde eine Menge kleiner 0 eingetragen. Die Menge wird auf den Wert 0 zurückgesetzt.",
                "Fehler bei Anzahl zu eBay",
                MessageBoxButtons.OK);
        }
    }

    #endregion overwritten methods
}
