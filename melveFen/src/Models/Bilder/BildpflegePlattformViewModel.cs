using CYLATRO.Framework.Core.Attributes.Helper.Forms;
using CYLATRO.Shared.Patterns.Observable;
using prireTec.classes.Models.Artikeldetails.AusgabeWege;
using prireTec.classes.solsaTec;

namespace melveFen.Models.Bilder
{
    /// <summary>
    /// A platform of the picture pages' platform list (an output channel): checked where the selected picture is used on
    /// it. Its platform and shop number are those the pages add the picture to or remove it from.
    /// </summary>
    public sealed class BildpflegePlattformViewModel : ObservableObject, IListViewCheckableRow
    {
        /// <summary>The name of <see cref="Checked"/>, which the pages watch in the list's changes.</summary>
        public const string PropertyNameChecked = nameof(Checked);

        private bool _checked;

        public BildpflegePlattformViewModel(IAusgabeWeg ausgabeWeg)
        {
            Name = ausgabeWeg.Name;
            InternerPlattformTyp = (cylatroPlattform.PlattformTyp)ausgabeWeg.PlattformTyp;
            InterneShopNummer = ausgabeWeg.ShopPk;
        }

        public bool Checked
        {
            get => _checked;
            set => SetField(ref _checked, value);
        }

        [ListViewColumn("Plattform", IsEditable = false, FillsFreeSpace = true)]
        public string Name { get; }

        /// <summary>The platform (kPlattform of tArtikelbildPlattform).</summary>
        public cylatroPlattform.PlattformTyp InternerPlattformTyp { get; }

        /// <summary>The platform's shop number (kShop).</summary>
        public int InterneShopNummer { get; }
    }
}
