using System.Windows.Forms;

namespace privaNix
{
    /// <summary>
    /// Grundlage der eigenen Steuerelemente.
    /// </summary>
    public class cylatroUserControl : UserControl
    {
    }
}
