namespace prireTec.classes.solsaTec
{
    public partial class cylatroLieferscheinpos
    {
        /// <summary>Der Lieferschein der Position.</summary>
        public cylatroLieferschein Lieferschein
        {
            get { return new cylatroLieferschein(kLieferschein); }
        }

        /// <summary>
        /// Die Warenausgänge (Lagerplatz, Wareneingang, Menge), die für die Position gewählt sind, solange der Lieferschein erstellt
        /// wird; wer ihn bucht, bucht sie aus. Nicht gespeichert.
        /// </summary>
        public cylatroWarenlagerausgangList WarenLagerAusgaengeAlt { get; set; } = new cylatroWarenlagerausgangList();

        /// <summary>Die Seriennummern, die für die Position gewählt sind, solange der Lieferschein erstellt wird. Nicht gespeichert.</summary>
        public bririLiaList SeriennummernNurFuerDenAltenLieferschein { get; set; }
    }
}
