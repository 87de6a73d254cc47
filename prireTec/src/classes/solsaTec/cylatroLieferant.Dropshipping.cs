namespace prireTec.classes.solsaTec
{
    using System.Linq;

    public partial class cylatroLieferant
    {
        /// <summary>Wahr für einen Online-Shop als Lieferanten (<see cref="SupplierType.EShop"/>); das Lieferscheinfenster bietet ihn nicht zum Dropshipping an.</summary>
        public bool Online => nType == SupplierType.EShop;

        /// <summary>
        /// Der Faktor vom Netto- zum Bruttopreis beim Lieferanten: 1 plus der Standardsteuersatz seines Landes, 1 für einen
        /// Lieferanten ohne Vorsteuer (nVSTFrei = 1).
        /// </summary>
        public double VstFaktor => nVSTFrei == 1 ? 1.0 : 1.0 + new Steuer(cISO).gibStdSteuersatz() / 100.0;

        /// <summary>
        /// Der Bestellwert nach der Rabattstaffel des Lieferanten: der Rabatt (in Prozent) der größten Staffel, die der Wert erreicht,
        /// abgezogen; ohne Staffel der Wert.
        /// </summary>
        public double getGesamtPreisMitStaffelRabatt(double fGesamtpreis)
        {
            var oStaffel = RabattStaffel.Where(oEintrag => oEintrag.fAb <= fGesamtpreis).OrderByDescending(oEintrag => oEintrag.fAb).FirstOrDefault();
            return oStaffel == null ? fGesamtpreis : fGesamtpreis * (1.0 - oStaffel.fRabatt / 100.0);
        }
    }
}
