namespace prireTec.classes.solsaTec
{
    [System.ComponentModel.DataAnnotations.Schema.Table("tVersandArt")]
    public partial class cylatroVersandart
    {
    }
}
