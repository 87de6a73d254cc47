namespace prireTec.classes.solsaTec
{
    public partial class cylatroLieferschein
    {
        /// <summary>Der Auftrag (tBestellung) des Lieferscheins.</summary>
        public cylatroBestellung Auftrag => new cylatroBestellung(kBestellung);

        /// <summary>Die Firma des Auftrags.</summary>
        public cylatroFirma Firma => Auftrag.Firma;

        /// <summary>Die Pakete des Lieferscheins.</summary>
        public cylatroVersandList Versand => cylatroVersandList.FindByLieferschein(kLieferschein);
    }
}
