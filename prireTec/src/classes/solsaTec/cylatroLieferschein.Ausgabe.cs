namespace prireTec.classes.solsaTec
{
    public partial class cylatroLieferschein
    {
        /// <summary>Der Auftrag (tBestellung) des Lieferscheins.</summary>
        public cylatroBestellung Auftrag => new cylatroBestellung(kBestellung);

        /// <summary>Die Pakete des Lieferscheins.</summary>
        public cylatroVersandList Versand => cylatroVersandList.FindByLieferschein(kLieferschein);
    }
}
