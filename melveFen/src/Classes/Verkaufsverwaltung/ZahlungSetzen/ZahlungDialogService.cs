using System.Collections.Generic;
using System.Linq;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.ApplicationServices;
using melveFen.WawiKern;
using CYLATRO.Wawi.Verkaufsverwaltung.Contracts.Zahlungen;

namespace melveFen.Classes.Verkaufsverwaltung.ZahlungSetzen
{
    /// <summary>
    /// Opens the window that sets the payments of an order (<see cref="ZahlungSetzenForm"/>) over the main window.
    /// </summary>
    public class ZahlungDialogService : IZahlungDialogService
    {
        public void Load(VerkaufAuftragKey auftragKey)
        {
            using (var form = new ZahlungSetzenForm(auftragKey))
            {
                form.ShowDialog(CppConnector.CppConnector.Instance.MainWindow);
            }
        }

        public void Load(IEnumerable<VerkaufAuftragKey> auftragKeys)
        {
            foreach (VerkaufAuftragKey auftragKey in auftragKeys)
            {
                Load(auftragKey);
            }
        }

        /// <summary>The window sets an order's payments, so an invoice's are set on the orders it bills (<see cref="IRechnungService.GetAuftragKeys" />).</summary>
        public void Load(IEnumerable<RechnungKey> rechnungKeys)
        {
            var rechnungService = WawiCoreConnector.InstanceResolver.GetInstance<IRechnungService>();
            Load(rechnungKeys.SelectMany(rechnungKey => rechnungService.GetAuftragKeys(rechnungKey)).GroupBy(auftragKey => auftragKey.kAuftrag).Select(gruppe => gruppe.First()).ToList());
        }

        /// <summary>
        /// Decision: the window sets an order's payments and no file holds one for a credit note's, so a credit note's are
        /// set on the orders of the invoice it corrects (<c>tGutschrift.kRechnung</c>); one without invoice opens nothing.
        /// </summary>
        public void Load(IEnumerable<GutschriftKey> gutschriftKeys)
        {
            Load(gutschriftKeys.Select(gutschriftKey => new prireTec.classes.solsaTec.cylatroGutschrift(gutschriftKey.kGutschrift).kRechnung ?? 0)
                .Where(kRechnung => kRechnung > 0)
                .Select(kRechnung => new RechnungKey(kRechnung))
                .ToList());
        }
    }
}
