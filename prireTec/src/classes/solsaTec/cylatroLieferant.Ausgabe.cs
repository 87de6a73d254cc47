namespace prireTec.classes.solsaTec
{
    [System.ComponentModel.DataAnnotations.Schema.Table("tLieferant")]
    public partial class cylatroLieferant
    {
    }
}
