namespace prireTec.classes.solsaTec
{
    public partial class cylatroLieferschein
    {
        private cylatroBestellung oAuftrag;

        /// <summary>Der Auftrag (tBestellung) des Lieferscheins: der gesetzte (der Auslieferungsprozess), sonst der seines Schlüssels.</summary>
        public cylatroBestellung Auftrag
        {
            get => oAuftrag ?? new cylatroBestellung(kBestellung);
            set => oAuftrag = value;
        }

        /// <summary>Die Firma des Auftrags.</summary>
        public cylatroFirma Firma => Auftrag.Firma;

        private cylatroVersandList lVersand;

        /// <summary>
        /// Die Pakete des Lieferscheins: die zuletzt gesetzten (der Packtisch setzt die eben angelegten Pakete), sonst die
        /// aus der Datenbank.
        /// </summary>
        public cylatroVersandList Versand
        {
            get => lVersand ?? cylatroVersandList.FindByLieferschein(kLieferschein);
            set => lVersand = value;
        }
    }
}
