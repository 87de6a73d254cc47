namespace prireTec.classes.solsaTec
{
    public partial class cylatroLieferschein
    {
        /// <summary>Wahr, wenn der Auftrag des Lieferscheins per Nachnahme geht (<see cref="cylatroBestellung.IstVersandartNachnahme"/>).</summary>
        public bool IstVersandartNachnahme => Auftrag.IstVersandartNachnahme;
    }
}
