using System.Collections.Generic;

namespace CYLATRO.Wawi.Druckerverwaltung.Domain.ValueObjects
{
    /// <summary>
    /// The stored printer settings of a carrier's shipping documents for a user at a workstation, one a kind of document.
    /// </summary>
    public class ShippingDruckEinstellungenDto
    {
        public IList<ShippingDruckEinstellungDto> ShippingDruckEinstellungen { get; } = new List<ShippingDruckEinstellungDto>();
    }
}
