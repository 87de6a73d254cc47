using prireTec.classes.solsaTec.Rechnung;

namespace prireTec.classes.solsaTec
{
    /// <summary>Die Kennzahlen der Rechnung, mit denen der Zahlungsabgleich einen Umsatz zuweist.</summary>
    public partial class cylatroRechnung
    {
        /// <summary>Die Eckdaten der Rechnung (Rechnung.tRechnungEckdaten).</summary>
        public cylatroRechnungEckdaten Eckdaten => new cylatroRechnungEckdaten(kRechnung);

        /// <summary>Die Mahnungen der Rechnung, die älteste zuerst.</summary>
        public cylatroZahlungserinnerungList Zahlungserinnerungen => cylatroZahlungserinnerungList.FindByRechnung(kRechnung);

        /// <summary>Der Bruttowert der Rechnung.</summary>
        public decimal Gesamtbetrag => Eckdaten.fVkBruttoGesamt;

        /// <summary>Der Skontowert der Rechnung (fSkonto), wie ihn der Auftrag von seiner Zahlungsart übernahm.</summary>
        public decimal Skontowert => GetDecimalOrDefault("fSkonto");
    }
}
