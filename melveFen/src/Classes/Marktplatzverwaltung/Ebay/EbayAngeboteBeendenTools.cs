using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.Contracts.Windows;
using CYLATRO.Wawi.Contracts.Windows.MessageBox;
using melveFen.Classes.plattformen.calls.ebay;
using prireTec.BusinessLayer.Marktplatzverwaltung.EbayAngebotsListe;
using prireTec.classes.solsaTec;
using MessageBoxIcon = CYLATRO.Wawi.Contracts.Windows.MessageBox.MessageBoxIcon;
using WawiDialogResult = CYLATRO.Wawi.Contracts.Windows.Dialog.DialogResult;

namespace melveFen.Classes.Marktplatzverwaltung.Ebay;

/// <summary>
/// Ending running listings from the marketplace window (named by the marketplace controller, in no file), through the
/// first commit's call <see cref="CallEbayEndItem"/>, which nothing else sends.
/// </summary>
internal static class EbayAngeboteBeendenTools
{
    /// <summary>
    /// After the user confirms it, asks eBay to end each listing that has an eBay number, under its account;
    /// <see cref="DialogResult.OK"/> when eBay took every one (the list reloads; the listings' state follows with eBay's
    /// messages of the next sync), <see cref="DialogResult.Abort"/> with the refused ones' errors, and
    /// <see cref="DialogResult.Cancel"/> when the user declines or no listing is on eBay.
    /// </summary>
    internal static DialogResult AngeboteBeendenInteraktiv(List<IEbayAngebotBase> angebote)
    {
        var laufende = angebote.Where(angebot => !string.IsNullOrEmpty(angebot.ItemId)).ToList();
        var nachrichten = DiContainer.Instance.GetInstance<IMessageWindowService>();
        if (laufende.Count == 0 || nachrichten.ShowMessage(
                string.Format("{0} markierte Angebote wirklich bei eBay beenden?", laufende.Count), null,
                MessageBoxButton.YesNo, MessageBoxIcon.Question, false) != WawiDialogResult.Yes)
        {
            return DialogResult.Cancel;
        }
        var fehler = new List<string>();
        foreach (var angebot in laufende)
        {
            var item = new cylatroEbay_item();
            item.fillFromDB(angebot.kEbayItem);
            var call = new CallEbayEndItem(new cylatroEbay_user(item.kEbayuser), angebot.ItemId, null, null) { ShowMessageBox = false };
            call.execute();
            if (!call.Successful)
            {
                fehler.Add(angebot.ItemId + ": " + (call.Error ?? call.Callname));
            }
        }
        if (fehler.Count > 0)
        {
            nachrichten.ShowMessage(string.Join("\n", fehler), "Angebote beenden", MessageBoxButton.OK, MessageBoxIcon.Error, false);
            return DialogResult.Abort;
        }
        return DialogResult.OK;
    }
}
