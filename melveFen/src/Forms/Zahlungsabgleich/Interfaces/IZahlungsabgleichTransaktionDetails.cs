/*
 * An account with change notification that asynchronously loads details for a given Umsatz and
 * reports through a Zahlungsabgleich logger.
 */
using melveFen.Forms.Zahlungsabgleich.Logging;
using prireTec.BusinessLayer.Zahlungsabgleich;
using System.ComponentModel;
using System.Threading.Tasks;

namespace melveFen.Forms.Zahlungsabgleich.Interfaces
{
    internal interface IZahlungsabgleichTransaktionDetails : IZahlungsabgleichKonto, INotifyPropertyChanged
    {
        Task LadeDetails(IZahlungsabgleichLogger logger, IZahlungsabgleichUmsatz umsaetze);
    }
}
