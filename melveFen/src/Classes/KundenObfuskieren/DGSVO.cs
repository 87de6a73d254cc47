/*
 * Lets the user pick customers, including inactive ones, in a customer browser dialog, then hands
 * the details of the chosen customers to the output controller for printing.
 */
using System.Linq;
using melveFen.Classes.Ausgabe;
using melveFen.Classes.Ausgabe.Elemente;
using melveFen.Forms.Browser;
using prireTec.Attributes;
using prireTec.classes.solsaTec;
using prireTec.classes.Models;
using prireTec.classes.Models.Ausgabe;
using prireTec.classes.Models.Ausgabe.Einstellungen;

namespace melveFen.Classes.KundenObfuskieren
{
    public class DGSVO
    {
        
        public void KundenAuskunft()
        {
            // The browser returns customers and also lists inactive ones, so they can be selected
            // as well.
            BrowserGenParams browserGenParams = new BrowserGenParams()
            {
               ReturnMode = BrowserGen.jallaZaBrowserReturnMode.Kunden,
               ZeigeAuchInaktiveKunden = true
            };
            using (BrowserGen browserGen = new BrowserGen(browserGenParams))
            {
                // Any result other than OK ends the method without output.
                if(browserGen.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    cylatroKundeList selectedKunden = browserGen.SelectedKunden;
                    // The output element gets only the selected customers' kKunde keys.
                    KundendetailsAusgabeElement dsElement = new KundendetailsAusgabeElement(selectedKunden.Select(k => k.kKunde).ToList());
                    cylatroAusgabeEinstellungen einstellungen = new cylatroAusgabeEinstellungen(dsElement, AusgabeModus.Drucken, null);
                    // The same element goes in both directly and inside the print-mode settings.
                    AusgabeController.Instance.Erweitert(dsElement, einstellungen);

                }
            }
        }
    }
}
