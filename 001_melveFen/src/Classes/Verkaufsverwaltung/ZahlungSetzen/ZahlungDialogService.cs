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
    }
}
