/*
 * Holds one tax class row for a list view and records whether any of its three edited values has
 * changed, routing each setter through Setze.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using CYLATRO.Framework.Core.Attributes.Helper.Forms;
using CYLATRO.Wawi.Taxes.Types.TaxDomain;

namespace melveFen.Forms.Steuerverwaltung.ViewModels
{
    /// <summary>
    /// A tax class (dbo.tSteuerklasse) in the tax classes' management; Id 0 until it is saved.
    /// </summary>
    public class SteuerklassenverwaltungViewModel : INotifyPropertyChanged
    {
        private string _name;
        private TaxType _typ;
        private bool _standard;

        public int Id { get; set; }

        [ListViewColumn("Name", FillsFreeSpace = true)]
        public string Name
        {
            get => _name;
            set => Setze(ref _name, value);
        }

        [ListViewColumn("Typ", Width = 120)]
        public TaxType Typ
        {
            get => _typ;
            set => Setze(ref _typ, value);
        }

        [ListViewColumn("Standard", Width = 80)]
        public bool Standard
        {
            get => _standard;
            set => Setze(ref _standard, value);
        }

        /// <summary>Set once the name, type or standard mark differs from what was read.</summary>
        public bool Geaendert { get; set; }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Compares with object.Equals, which also handles null. Only a real change stores the
        /// value, sets Geaendert and raises PropertyChanged with the calling property's name, so
        /// assigning the same Name twice does nothing.
        /// </summary>
        private void Setze<T>(ref T feld, T wert, [CallerMemberName] string name = null)
        {
            if (Equals(feld, wert))
            {
                return;
            }

            feld = wert;
            // Geaendert is never cleared in this class; it stays true until code outside clears
            // it.
            Geaendert = true;
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
        }
    }
}
