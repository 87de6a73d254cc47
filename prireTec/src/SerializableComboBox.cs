using System.Windows.Forms;

namespace prireTec
{
    /// <summary>
    /// Auswahlliste zum Bearbeiten einer Zelle.
    /// </summary>
    public class SerializableComboBox : ComboBox
    {
    }
}
