using System.Collections.Generic;
using System.Windows.Forms;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.Contracts.Windows;
using CYLATRO.Wawi.Contracts.Windows.MessageBox;
using prireTec;
using prireTec.BusinessLayer.Marktplatzverwaltung.EbayKundenanfragenListe;
using prireTec.classes.solsaTec;
using MessageBoxIcon = CYLATRO.Wawi.Contracts.Windows.MessageBox.MessageBoxIcon;
using WawiDialogResult = CYLATRO.Wawi.Contracts.Windows.Dialog.DialogResult;

namespace melveFen.Classes.Marktplatzverwaltung.Ebay;

/// <summary>
/// The customer questions list's lookups (named by the marketplace controller, in no file; as the first commit's
/// <see cref="EbayKundenfeedbackTools"/> has them for the ratings): the article and the listing of a question's eBay
/// listing, and the list's mode.
/// </summary>
internal static class EbayKundenanfrageTools
{
    /// <summary>The article of the question's listing; 0 when no listing of the Wawi has its eBay number.</summary>
    internal static int GetArtikel(EbayKundenanfrageBase ebayKundenanfrageBase)
    {
        int.TryParse(DB.getScalar("SELECT dbo.ebay_item.kArtikel FROM dbo.ebay_item WHERE dbo.ebay_item.ItemID = @ItemId", new pelriTix("@ItemId", ebayKundenanfrageBase.ItemId)), out int result);
        return result;
    }

    /// <summary>The question's listing (kItem); 0 when no listing of the Wawi has its eBay number.</summary>
    internal static int GetEbayItem(EbayKundenanfrageBase ebayKundenanfrageBase)
    {
        int.TryParse(DB.getScalar("SELECT dbo.ebay_item.kItem FROM dbo.ebay_item WHERE dbo.ebay_item.ItemID = @ItemId", new pelriTix("@ItemId", ebayKundenanfrageBase.ItemId)), out int result);
        return result;
    }

    internal static EbayHelper.Mode GetEbayMode()
    {
        EbayHelper.Mode marktplatzDefaultEbayMode = EbayGeneralTools.GetMarktplatzDefaultEbayMode();
        marktplatzDefaultEbayMode.bAngeboteKundenanfragen = true;
        return marktplatzDefaultEbayMode;
    }

    /// <summary>
    /// Marks the questions answered without an answer (their <c>Status</c> <see cref="eStatus.ANTWORT"/>, as the first
    /// commit's answer dialog KundenanfrageBeantworten sets it); <see cref="DialogResult.OK"/>.
    /// </summary>
    internal static DialogResult KundenanfragenAlsBeantwortetMarkieren(List<EbayKundenanfrageBase> kundenanfragen)
    {
        foreach (var kundenanfrage in kundenanfragen)
        {
            DB.executeCommandSQL("UPDATE dbo.ebay_data_membermessage_in SET Status = @Status WHERE kMemberMessageIn = @kMemberMessageIn",
                new pelriTix("@Status", (int)eStatus.ANTWORT), new pelriTix("@kMemberMessageIn", kundenanfrage.Id));
        }
        return kundenanfragen.Count > 0 ? DialogResult.OK : DialogResult.Cancel;
    }

    /// <summary>Deletes the questions from the Wawi after the user confirms it; <see cref="DialogResult.OK"/> when they are deleted.</summary>
    internal static DialogResult KundenanfragenLoeschen(List<EbayKundenanfrageBase> kundenanfragen)
    {
        if (kundenanfragen.Count == 0 || DiContainer.Instance.GetInstance<IMessageWindowService>().ShowMessage(
                string.Format("{0} markierte Kundenanfragen wirklich löschen?", kundenanfragen.Count), null,
                MessageBoxButton.YesNo, MessageBoxIcon.Question, false) != WawiDialogResult.Yes)
        {
            return DialogResult.Cancel;
        }
        foreach (var kundenanfrage in kundenanfragen)
        {
            DB.executeCommandSQL("DELETE FROM dbo.ebay_data_membermessage_in WHERE kMemberMessageIn = @kMemberMessageIn",
                new pelriTix("@kMemberMessageIn", kundenanfrage.Id));
        }
        return DialogResult.OK;
    }
}
