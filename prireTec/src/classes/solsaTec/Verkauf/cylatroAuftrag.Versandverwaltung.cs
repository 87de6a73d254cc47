namespace prireTec.classes.solsaTec.Verkauf
{
    public partial class cylatroAuftrag
    {
        /// <summary>Das Zusatzgewicht der Versandart des Auftrags.</summary>
        public decimal fZusatzGewicht
        {
            get { return GetDecimalOrDefault("fZusatzGewicht"); }
            set { set("fZusatzGewicht", value); }
        }

        /// <summary>Ob der Auftrag nur gelesen werden darf (<see cref="nIstReadOnly"/> nicht Nein).</summary>
        public bool IstReadOnly => nIstReadOnly != ReadOnlyTyp.Nein;

        /// <summary>Die Positionen des Auftrags (Verkauf.tAuftragPosition), bei jedem Zugriff neu gelesen.</summary>
        public cylatroAuftragpositionList Positionen => cylatroAuftragpositionList.FindByAuftrag(kAuftrag);
    }
}
