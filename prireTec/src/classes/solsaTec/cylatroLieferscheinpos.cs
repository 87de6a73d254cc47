namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tLieferscheinPos.
    /// </summary>
    public partial class cylatroLieferscheinpos : cylatroObject
    {
        public cylatroLieferscheinpos()
            : base("tLieferscheinPos", "kLieferscheinPos")
        {
        }

        public int kLieferscheinPos
        {
            get { return getInt("kLieferscheinPos"); }
            set { set("kLieferscheinPos", value); }
        }

        public int kBestellPos
        {
            get { return getInt("kBestellPos"); }
            set { set("kBestellPos", value); }
        }

        /// <summary>Die Auftragsposition der Lieferscheinposition (ihr Schlüssel ist der der Bestellposition).</summary>
        public Verkauf.cylatroAuftragposition Auftragsposition => new Verkauf.cylatroAuftragposition(kBestellPos);

        /// <summary>Die Seriennummern, die mit der Position geliefert wurden (tLagerArtikel.kLieferscheinPos).</summary>
        public bririLiaList Seriennummern => bririLiaList.FindByLieferscheinPos(kLieferscheinPos);
    }
}
