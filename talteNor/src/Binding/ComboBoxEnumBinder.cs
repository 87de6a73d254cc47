using System;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CYLATRO.Framework.Core.Tools;

namespace talteNor.Binding
{
    /// <summary>
    /// Fills a combo box with the members of the enum <typeparamref name="T"/>, each shown by its display name
    /// ([DisplayName], [Display], [Description], else the member's name), and gives the chosen member as <see cref="Value"/>.
    /// </summary>
    public class ComboBoxEnumBinder<T> where T : struct, Enum
    {
        private readonly ComboBox _comboBox;

        public ComboBoxEnumBinder(ComboBox comboBox)
        {
            _comboBox = comboBox;
            _comboBox.Items.Clear();
            _comboBox.Items.AddRange(Enum.GetValues(typeof(T)).Cast<T>().Select(wert => (object)new Eintrag(wert)).ToArray());
        }

        /// <summary>The chosen member; default(T) while none is chosen. A value that is no member clears the choice.</summary>
        public T Value
        {
            get => _comboBox.SelectedItem is Eintrag eintrag ? eintrag.Wert : default;
            set => _comboBox.SelectedItem = _comboBox.Items.Cast<Eintrag>().FirstOrDefault(eintrag => eintrag.Wert.Equals(value));
        }

        private sealed class Eintrag
        {
            public Eintrag(T wert)
            {
                Wert = wert;
                FieldInfo feld = typeof(T).GetField(wert.ToString());
                string anzeige = wert.GetEnumDisplayname();
                Text = feld?.GetCustomAttribute<DisplayNameAttribute>()?.DisplayName
                       ?? (anzeige != wert.ToString() ? anzeige : EnumHelper.GetEnumDescription(wert));
            }

            public T Wert { get; }

            public string Text { get; }

            public override string ToString() => Text;
        }
    }
}
