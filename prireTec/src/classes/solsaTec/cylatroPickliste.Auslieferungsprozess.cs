namespace prireTec.classes.solsaTec
{
    public partial class cylatroPickliste
    {
        /// <summary>Die Positionen der Pickliste.</summary>
        public cylatroPicklisteposList Positionen => cylatroPicklisteposList.FindByPickliste(kPickliste);
    }
}
