using System.Collections.Generic;
using CYLATRO.Wawi.Contracts.Mvcvm.Controller;

namespace CYLATRO.Wawi.Amazon.FbaInventory.UI
{
    /// <summary>
    /// The content of the FBA stock request: the account's name and the regions of its FBA warehouses whose stock is
    /// asked for, shown as one text.
    /// </summary>
    public class RequestInventoryContentController : IContentController
    {
        public string Konto { get; set; }

        public List<string> Regionen { get; } = new List<string>();

        public object ContentViewModel => Regionen.Count == 0
            ? $"Amazon-Konto {Konto}: keinem FBA-Lager des Kontos ist eine Region zugeordnet."
            : $"Amazon-Konto {Konto}: FBA-Bestand der Regionen {string.Join(", ", Regionen)} anfordern.";

        public void Initialize()
        {
        }
    }
}
