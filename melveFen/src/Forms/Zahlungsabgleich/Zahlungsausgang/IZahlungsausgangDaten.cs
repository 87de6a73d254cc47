using System.Collections.Generic;
using melveFen.Forms.Zahlungsabgleich.Interfaces;
using melveFen.Forms.Zahlungsabgleich.ViewModels;

namespace melveFen.Forms.Zahlungsabgleich.Zahlungsausgang
{
    /// <summary>
    /// Gibt den Zahlungsausgang zurück. Besteht aus mehreren Empfängern.
    /// </summary>
    internal interface IZahlungsausgangDaten
    {
        /// <summary>
        /// Gibt die Art des Zahlungsausgang an
        /// </summary>
        ZahlungsausgangTyp ZahlungsausgangTyp { get; }
        /// <summary>
        /// Die einzelnen ViewModels des Zahlungsausgangs
        /// </summary>
        IList<ZahlungsausgangDetailViewModel> ZahlungsausgangDetailViewModels { get; }
        /// <summary>
        /// Empfänger die per HBCI bezahlt werden können
        /// </summary>
        IList<IEmpfaenger> Hbci { get; set; }
        /// <summary>
        /// Empfänger die per Paypal bezahlt werden können.
        /// </summary>
        IList<IEmpfaenger> PayPal { get; set; }
    }
}
