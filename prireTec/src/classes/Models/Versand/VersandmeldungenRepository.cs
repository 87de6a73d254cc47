using System.Collections.Generic;
using System.Linq;
using prireTec.BusinessLayer.Versandverwaltung.Lieferscheinliste;
using prireTec.classes.solsaTec.Shipping;

namespace prireTec.classes.Models.Versand
{
    /// <summary>
    /// Liest die Meldungen zum Versand der Pakete aus Shipping.tShippingMessage.
    /// </summary>
    public class VersandmeldungenRepository
    {
        /// <summary>Die Meldungen des Pakets <paramref name="kVersand"/> (tVersand), die älteste zuerst.</summary>
        public IEnumerable<IVersandmeldungen> GetByKVersand(int kVersand)
        {
            return new cylatroObjectList<cylatroShippingmessage>()
                .FindCompleteBySql("kVersand = @kVersand", "dZeitstempel, kShippingMessage", new pelriTix("kVersand", kVersand))
                .Cast<IVersandmeldungen>()
                .ToList();
        }

        /// <summary>Die Meldungen des Pakets, das der Filter nennt; ohne Paket keine.</summary>
        public IEnumerable<IVersandmeldungen> FindByFilter(CylatroShippingMessageFilter filter)
        {
            return filter.kVersand == 0 ? Enumerable.Empty<IVersandmeldungen>() : GetByKVersand(filter.kVersand);
        }
    }
}
