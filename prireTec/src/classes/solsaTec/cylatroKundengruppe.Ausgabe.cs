namespace prireTec.classes.solsaTec
{
    [System.ComponentModel.DataAnnotations.Schema.Table("tKundenGruppe")]
    public partial class cylatroKundengruppe
    {
        /// <summary>Lädt die Standard-Kundengruppe (nStandard = 1).</summary>
        public bool fillWithStandard()
        {
            return fillFromDB("SELECT TOP 1 * FROM tKundenGruppe WHERE nStandard = 1");
        }
    }
}
