using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace talteNor
{
    /// <summary>
    /// Verbindet eine ComboBox mit einer Liste von Einträgen und liest oder wählt den Eintrag über einen Wert,
    /// den <c>wertAuswahl</c> aus dem Eintrag bildet (z. B. dessen Schlüssel).
    /// </summary>
    public class ComboBoxBindingHelper<TItem, TValue>
    {
        private readonly Func<TItem, TValue> _wertAuswahl;

        private ComboBox _comboBox;

        private List<TItem> _eintraege = new List<TItem>();

        public ComboBoxBindingHelper(Func<TItem, TValue> wertAuswahl)
        {
            _wertAuswahl = wertAuswahl;
        }

        /// <summary>Die Einträge der ComboBox; angezeigt wird die Eigenschaft, die <see cref="Bind"/> nennt.</summary>
        public IEnumerable<TItem> DataSource
        {
            get { return _eintraege; }
            set
            {
                _eintraege = value?.ToList() ?? new List<TItem>();
                if (_comboBox != null)
                {
                    _comboBox.DataSource = _eintraege;
                }
            }
        }

        /// <summary>
        /// Wie <see cref="Bind(ComboBox, string)"/>; die angezeigte Eigenschaft wird als Ausdruck genannt, etwa
        /// <c>() =&gt; helper.SelectedItem.cName</c>.
        /// </summary>
        public void Bind<TMember>(ComboBox comboBox, System.Linq.Expressions.Expression<Func<TMember>> displayMember)
        {
            var oBody = displayMember.Body as System.Linq.Expressions.UnaryExpression;
            Bind(comboBox, ((System.Linq.Expressions.MemberExpression)(oBody != null ? oBody.Operand : displayMember.Body)).Member.Name);
        }

        public void Bind(ComboBox comboBox, string displayMember)
        {
            _comboBox = comboBox;
            _comboBox.DisplayMember = displayMember;
            _comboBox.DataSource = _eintraege;
        }

        /// <summary>The bound combo box, null before <see cref="Bind(ComboBox, string)"/>.</summary>
        public ComboBox ComboBox => _comboBox;

        public TItem SelectedItem
        {
            get { return _comboBox != null && _comboBox.SelectedItem is TItem eintrag ? eintrag : default(TItem); }
            set
            {
                if (_comboBox != null)
                {
                    _comboBox.SelectedItem = value;
                }
            }
        }

        /// <summary>Der Wert des gewählten Eintrags; gesetzt wählt er den ersten Eintrag mit diesem Wert, sonst keinen.</summary>
        public TValue Value
        {
            get { return _wertAuswahl(SelectedItem); }
            set
            {
                if (_comboBox != null)
                {
                    _comboBox.SelectedIndex = _eintraege.FindIndex(e => EqualityComparer<TValue>.Default.Equals(_wertAuswahl(e), value));
                }
            }
        }
    }
}
