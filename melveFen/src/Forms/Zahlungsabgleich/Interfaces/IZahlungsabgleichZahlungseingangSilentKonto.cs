/*
 * Extends the Zahlungseingang account contract with EmpfangenSilent. That method asynchronously
 * returns a list of Umsatz entries for the range from start to end and logs through the given
 * logger.
 */
using prireTec.BusinessLayer.Zahlungsabgleich;
using CYLATRO.Framework.Core.Tools.Logging;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading.Tasks;

namespace melveFen.Forms.Zahlungsabgleich.Interfaces
{
    internal interface IZahlungsabgleichZahlungseingangSilentKonto : IZahlungsabgleichZahlungseingangKonto,
        IZahlungsabgleichKonto, INotifyPropertyChanged
    {
        Task<IList<IZahlungsabgleichUmsatz>> EmpfangenSilent(ILogger logger, DateTime start, DateTime end);
    }
}
