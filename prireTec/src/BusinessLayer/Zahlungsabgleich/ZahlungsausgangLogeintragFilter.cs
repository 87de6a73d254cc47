using System.Collections.Generic;
using CYLATRO.Framework.Core.Tools.Logging;
using prireTec.BusinessLayer.Logging;

namespace prireTec.BusinessLayer.Zahlungsabgleich
{
    /// <summary>
    /// The criteria of the log viewer's outgoing payment entries: the session chosen in the tree (none: all sessions), a
    /// text in the message, the account, the customer's and the credit note's number, the names of the users who created
    /// and booked the payment and the least severity shown.
    /// </summary>
    public class ZahlungsausgangLogeintragFilter : LogeintragFilter<FilterKonto>
    {
        private string _kundenNr;
        private string _gutschriftNr;
        private string _anlagebenutzerName;
        private string _buchungsbenutzerName;

        public ZahlungsausgangLogeintragFilter(IEnumerable<FilterKonto> konten)
            : base(konten, FilterKonto.None, LogeintragSchweregrad.Info)
        {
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

        /// <summary>Clears the criteria of the filter boxes; the chosen session stays.</summary>
        public override void Reset()
        {
            base.Reset();
            KundenNr = null;
            GutschriftNr = null;
            AnlagebenutzerName = null;
            BuchungsbenutzerName = null;
        }
    }
}
