using System.Windows.Forms;

namespace privaNix
{
    /// <summary>
    /// Beschriftung der Oberfläche.
    /// </summary>
    public class cylatroLabel : Label
    {
    }
}
