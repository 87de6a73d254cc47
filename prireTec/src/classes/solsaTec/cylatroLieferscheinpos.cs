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
        public Verkauf.cylatroAuftragposition Auftragsposition
        {
            get { return new Verkauf.cylatroAuftragposition(kBestellPos); }
            // The drop shipping dialog ties the positions it makes for a bill of material's components to the order position.
            set { kBestellPos = value.kBestellPos; }
        }

        /// <summary>Die Seriennummern, die mit der Position geliefert wurden (tLagerArtikel.kLieferscheinPos).</summary>
        public bririLiaList Seriennummern => bririLiaList.FindByLieferscheinPos(kLieferscheinPos);
    }
}
