/*
 * Describes one delivery: its shipping method by id and as an object, shared context, parcels,
 * destination postcode and country, and order id.
 */
using System.Collections.Generic;
using melveFen.Properties;

namespace melveFen.Classes.Versand.Auslieferung;

internal interface IAuslieferungVorgang
{
    int VersandartId { get; }
    AuslieferungVersandart Versandart { get; }
    IAuslieferungContext Context { get; }
    IList<AuslieferungPaket> Pakete { get; }
    string LieferadressePlz { get; }
    string LieferadresseLand { get; }
    int BestellungId { get; }
}
