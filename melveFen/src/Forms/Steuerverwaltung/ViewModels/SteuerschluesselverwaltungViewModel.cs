/*
 * Holds one tax key row for the key management's list and records, through Setze, whether any of
 * its five values has changed. Steuerschluesselverwaltung clears that flag after loading and
 * saving, and reads it to decide which keys get an update.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using CYLATRO.Framework.Core.Attributes.Helper.Forms;

namespace melveFen.Forms.Steuerverwaltung.ViewModels
{
    /// <summary>
    /// A tax key (dbo.tSteuerschluessel) in the tax keys' management: its number, name and the accounts it books to; Id 0
    /// until it is saved.
    /// </summary>
    public class SteuerschluesselverwaltungViewModel : INotifyPropertyChanged
    {
        /// <summary>
        /// Nullable; Equals treats two nulls as equal, so clearing an already empty number marks
        /// nothing.
        /// </summary>
        private int? _nummer;
        private string _name;
        private string _buchungskonto;
        private string _skontobuchungskonto;
        private bool _automatikkonto;

        public int Id { get; set; }

        [ListViewColumn("Nummer", Width = 70)]
        public int? Nummer
        {
            get => _nummer;
            set => Setze(ref _nummer, value);
        }

        [ListViewColumn("Name", FillsFreeSpace = true)]
        public string Name
        {
            get => _name;
            set => Setze(ref _name, value);
        }

        [ListViewColumn("Buchungskonto", Width = 110)]
        public string Buchungskonto
        {
            get => _buchungskonto;
            set => Setze(ref _buchungskonto, value);
        }

        /// <summary>
        /// Skontobuchungskonto and Automatikkonto carry no ListViewColumn attribute, unlike Nummer,
        /// Name and Buchungskonto.
        /// </summary>
        public string Skontobuchungskonto
        {
            get => _skontobuchungskonto;
            set => Setze(ref _skontobuchungskonto, value);
        }

        public bool Automatikkonto
        {
            get => _automatikkonto;
            set => Setze(ref _automatikkonto, value);
        }

        /// <summary>Set once a value differs from what was read.</summary>
        public bool Geaendert { get; set; }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// A first assignment from null to a value counts as a change: setting Name to a text on a
        /// new instance sets Geaendert.
        /// </summary>
        private void Setze<T>(ref T feld, T wert, [CallerMemberName] string name = null)
        {
            if (Equals(feld, wert))
            {
                return;
            }

            feld = wert;
            Geaendert = true;
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
        }
    }
}
