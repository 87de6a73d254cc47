namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Was die Gutschrift einer Retoure an ihrer Position liest: die Lieferscheinposition, die zurückkam.
    /// </summary>
    public partial class cylatroRmretourepos
    {
        /// <summary>Die Lieferscheinposition der Position (kLieferscheinPos); leer, wo die Position keine hat.</summary>
        public cylatroLieferscheinpos LieferscheinPos
        {
            get
            {
                var lieferscheinPos = new cylatroLieferscheinpos();
                if (kLieferscheinPos > 0)
                {
                    lieferscheinPos.fillFromDB(kLieferscheinPos);
                }

                return lieferscheinPos;
            }
        }
    }
}
