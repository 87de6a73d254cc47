using prireTec.classes.Models.Sprache.Interface;

namespace prireTec.classes.solsaTec
{
    public partial class cylatroSprachen : ISprache
    {
    }
}
