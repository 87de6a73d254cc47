using System.Windows.Forms;

namespace privaNix
{
    /// <summary>
    /// RadioButton mit dem Ziel, unter dem sein Zustand gespeichert wird (wie <see cref="cylatroCheckBox"/>).
    /// </summary>
    public class cylatroRadioButton : RadioButton
    {
        public cylatroRadioButtonSaveTarget SaveStatus { get; set; }
    }
}
