using System.Windows.Forms;

namespace melveFen.Forms.Binder
{
    /// <summary>
    /// A radio button and the value it stands for when it is checked.
    /// </summary>
    /// <typeparam name="T">is the type of the bound value.</typeparam>
    public class RadioButtonValueGroup<T>
    {
        public RadioButtonValueGroup(RadioButton radioButton, T value)
        {
            RadioButton = radioButton;
            Value = value;
        }

        public RadioButton RadioButton { get; }

        public T Value { get; }
    }
}
