/*
 * Wraps one order for the payment matching view. At construction it snapshots the open amount and
 * the summed dunning fees. The current values start equal to these snapshots and may be changed,
 * while the initial values stay fixed for comparison. Total and discount are instead read from the
 * order on every access.
 */
namespace melveFen.Forms.Zahlungsabgleich.Models
{
    using System.Linq;

    using prireTec.classes.solsaTec;


    public class UmsatzuebersichtDetailsBestellung
    {
        private readonly cylatroBestellung bestellung;
        private readonly decimal zinsInitial;
        private readonly decimal offenerBetragInitial;
        private decimal offenerBetrag;
        private decimal zins;

        public UmsatzuebersichtDetailsBestellung(cylatroBestellung bestellung)
        {
            // Must be assigned first, because RechnungId, which is used for the fee lookup two
            // lines later, reads from this order.
            this.bestellung = bestellung;
            this.offenerBetragInitial = bestellung.OffenerBetrag;
            this.offenerBetrag = this.offenerBetragInitial;
            // Adds fGebuehr over all reminders found for the invoice. For example, fees 5 and 2.50
            // give 7.50; no reminders give 0.
            this.zinsInitial = cylatroZahlungserinnerungList.FindByRechnung(this.RechnungId).Sum(item => (decimal)item.fGebuehr);
            this.zins = this.zinsInitial;
        }

        public int RechnungId
        {
            get { return this.bestellung.tRechnung_kRechnung; }
        }

        public decimal OffenerBetrag
        {
            get { return this.offenerBetrag; }
            set { this.offenerBetrag = value; }
        }

        public decimal OffenerBetragInitial
        {
            get { return this.offenerBetragInitial; }
        }

        public decimal Mahnbetrag
        {
            get { return this.zins; }
            set { this.zins = value; }
        }

        public decimal MahnbetragInitial
        {
            get { return this.zinsInitial; }
        }

        public decimal BetragInitial
        {
            get { return this.bestellung.Gesamtbetrag; }
        }

        public decimal SkontoInitial
        {
            get { return this.bestellung.Skontowert; }
        }

        /// <summary>
        /// Not taken from the order; it stays 0 until set from outside.
        /// </summary>
        public decimal SkontoBuchungswertInitial { get; set; }
    }
}
