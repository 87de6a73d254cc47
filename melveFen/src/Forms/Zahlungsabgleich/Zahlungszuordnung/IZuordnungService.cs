/*
 * Run takes a caller-supplied list of IOffenerUmsatz items and returns nothing.
 */
using System.Collections.Generic;

namespace melveFen.Forms.Zahlungsabgleich.Zahlungszuordnung;

internal interface IZuordnungService
{
    void Run(IList<IOffenerUmsatz> offeneUmsätze);
}
