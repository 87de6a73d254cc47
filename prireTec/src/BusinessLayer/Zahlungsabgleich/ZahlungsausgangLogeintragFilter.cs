using System.Collections.Generic;
using System.Linq;
using CYLATRO.Framework.Core.Tools.Logging;
using prireTec.BusinessLayer.Logging;

namespace prireTec.BusinessLayer.Zahlungsabgleich
{
    /// <summary>
    /// The criteria of the log viewer's outgoing payment entries: the session chosen in the tree (none: all sessions), a
    /// text in the message, the account, the customer's and the credit note's number, the names of the users who created
    /// and booked the payment and the least severity shown.
    /// </summary>
    public class ZahlungsausgangLogeintragFilter : FilterBase
    {
        private Logsitzung _sitzung;
        private string _nachricht;
        private FilterKonto _konto = FilterKonto.None;
        private string _kundenNr;
        private string _gutschriftNr;
        private string _anlagebenutzerName;
        private string _buchungsbenutzerName;
        private LogeintragSchweregrad _schweregrad = LogeintragSchweregrad.Info;

        public ZahlungsausgangLogeintragFilter(IEnumerable<FilterKonto> konten)
        {
            Konten = konten.ToList();
        }

        public IList<FilterKonto> Konten { get; }

        public Logsitzung Sitzung
        {
            get => _sitzung;
            set => SetField(ref _sitzung, value);
        }

        public string Nachricht
        {
            get => _nachricht;
            set => SetField(ref _nachricht, value);
        }

        public FilterKonto Konto
        {
            get => _konto;
            set => SetField(ref _konto, value ?? FilterKonto.None);
        }

        public string KundenNr
        {
            get => _kundenNr;
            set => SetField(ref _kundenNr, value);
        }

        public string GutschriftNr
        {
            get => _gutschriftNr;
            set => SetField(ref _gutschriftNr, value);
        }

        public string AnlagebenutzerName
        {
            get => _anlagebenutzerName;
            set => SetField(ref _anlagebenutzerName, value);
        }

        public string BuchungsbenutzerName
        {
            get => _buchungsbenutzerName;
            set => SetField(ref _buchungsbenutzerName, value);
        }

        public LogeintragSchweregrad Schweregrad
        {
            get => _schweregrad;
            set => SetField(ref _schweregrad, value);
        }

        /// <summary>Clears the criteria of the filter boxes; the chosen session stays.</summary>
        public void Reset()
        {
            Nachricht = null;
            Konto = FilterKonto.None;
            KundenNr = null;
            GutschriftNr = null;
            AnlagebenutzerName = null;
            BuchungsbenutzerName = null;
            Schweregrad = LogeintragSchweregrad.Info;
        }
    }
}
