namespace prireTec.classes.solsaTec
{
    public partial class cylatroLieferscheinpos
    {
        /// <summary>Der Lieferschein der Position.</summary>
        public cylatroLieferschein Lieferschein
        {
            get { return new cylatroLieferschein(kLieferschein); }
        }
    }
}
