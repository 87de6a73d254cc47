using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using prireTec;
using prireTec.classes.Models.Artikeldetails;
using prireTec.classes.Models.Artikeldetails.Variationen;
using prireTec.classes.Models.Shop;

namespace melveFen.Models.MVCModels.VariationsKombinationen
{
    /// <summary>
    /// The options of creating variation combinations (article numbers, pictures) and creating them for a parent article:
    /// each combination of its values that it has no child for yet.
    /// </summary>
    public abstract class VariationsKombinationenErstellenViewModelBase : IVariationsKombinationenErstellenOptions
    {
        /// <summary>
        /// Progress in percent with the message of the step.
        /// </summary>
        internal class MessageProgress : IProgress<double>
        {
            internal string Message { get; set; }

            internal double Value { get; private set; }

            public void Report(double value)
            {
                Value = value;
            }
        }

        private int _anzahlStellen = 3;
        private VariationsKombinationenBuilder.ArtikelNummerErstellungsTyp _artNrErstellungsTyp;
        private bool _bilderVomVaterVererben;
        private bool _variationsBildAlsHauptBild;
        private ArtikelVariationComboBoxModel _childPictureSelection;
        private IEnumerable<ArtikelVariationComboBoxModel> _comboBoxVariationen = Enumerable.Empty<ArtikelVariationComboBoxModel>();

        protected VariationsKombinationenErstellenViewModelBase(IArtikelVariationenRepository repository)
        {
            Repository = repository;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public event EventHandler ModelDataSourceLoaded;

        internal IArtikelVariationenRepository Repository { get; }

        internal MessageProgress Progress { get; } = new MessageProgress();

        public ArtikelVariationComboBoxModel ChildPictureSelection { get => _childPictureSelection; set => Set(ref _childPictureSelection, value); }

        public IEnumerable<ArtikelVariationComboBoxModel> ComboBoxVariationen => _comboBoxVariationen;

        public int AnzahlStellen { get => _anzahlStellen; set => Set(ref _anzahlStellen, value); }

        VariationsKombinationenBuilder.ArtikelNummerErstellungsTyp IVariationsKombinationenErstellenOptions.ArtNrErstellungsTyp { get => _artNrErstellungsTyp; set => Set(ref _artNrErstellungsTyp, value, "ArtNrErstellungsTyp"); }

        /// <summary>Whether the children's numbers are the parent's with the value names (else with a consecutive number).</summary>
        public bool ArtNrAusVariationswerten
        {
            get => _artNrErstellungsTyp == VariationsKombinationenBuilder.ArtikelNummerErstellungsTyp.Variationswerte;
            set => ((IVariationsKombinationenErstellenOptions)this).ArtNrErstellungsTyp = value ? VariationsKombinationenBuilder.ArtikelNummerErstellungsTyp.Variationswerte : VariationsKombinationenBuilder.ArtikelNummerErstellungsTyp.Fortlaufend;
        }

        public bool BilderVomVaterVererben { get => _bilderVomVaterVererben; set => Set(ref _bilderVomVaterVererben, value); }

        public bool VariationsBildAlsHauptBild { get => _variationsBildAlsHauptBild; set => Set(ref _variationsBildAlsHauptBild, value); }

        public bool Loaded { get; private set; }

        internal VariationsKombinationenErstellenOptions ErstellenOptions =>
            new VariationsKombinationenErstellenOptions(AnzahlStellen, _artNrErstellungsTyp, new VariationsKombinationenBuilder.BilderOptions(BilderVomVaterVererben, VariationsBildAlsHauptBild));

        /// <summary>
        /// The parent's variations are known: they fill the choice of the variation whose pictures the children take.
        /// </summary>
        protected void SetLoaded(IEnumerable<IArtikelVariation> variationen)
        {
            _comboBoxVariationen = variationen.Select(variation => new ArtikelVariationComboBoxModel(variation)).ToList();
            Loaded = true;
            OnPropertyChanged(nameof(ComboBoxVariationen));
            ModelDataSourceLoaded?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// The writer of the parent's combinations from the values given, one list a variation.
        /// </summary>
        internal VariationsKombinationenSchreiben Schreiben(IArtikel vater, IEnumerable<IEnumerable<IArtikelVariationWert>> werte)
        {
            // stand-in: no caller reads a member of the shop customer groups or the shop repository; none is handed on.
            return new VariationsKombinationenSchreiben(vater, werte, new List<IShopKundenGruppe>(), null, Repository);
        }

        /// <summary>
        /// The previews of the combinations of the values that none of <paramref name="vorhandene"/> has, numbered on from them.
        /// </summary>
        internal Task<List<VariationsKombinationUebersichtDefinition>> ErstelleKombinationen(IArtikel vater, IEnumerable<IEnumerable<IArtikelVariationWert>> werte, ICollection<VariationsKombinationUebersichtDefinition> vorhandene)
        {
            return Schreiben(vater, werte).ErstelleAlleKombinationen(ErstellenOptions,
                (definition, kombination) => vorhandene.Any(item => GleicheWerte(item.Preview.Werte, kombination)),
                () => vorhandene.Count + 1, Progress);
        }

        private static bool GleicheWerte(IEnumerable<IArtikelVariationWert> a, IEnumerable<IArtikelVariationWert> b)
        {
            return new HashSet<int>(a.Select(wert => wert.Pk)).SetEquals(b.Select(wert => wert.Pk));
        }

        /// <summary>
        /// Marks the rows whose article number another row or another article (tArtikel.cArtNr) holds; true when none does.
        /// </summary>
        internal static bool PruefeArtikelnummern(IList<VariationsKombinationUebersichtDefinition> items)
        {
            List<string> nummern = items.Select(item => item.ArtNr ?? string.Empty).ToList();
            var vergeben = new HashSet<int>();
            if (nummern.Count > 0)
            {
                var parameter = nummern.Select((nummer, i) => new pelriTix("@cArtNr" + i, nummer)).ToArray();
                foreach (System.Data.DataRow zeile in DB.getDataRows(
                    "SELECT kArtikel, cArtNr FROM dbo.tArtikel WHERE cArtNr IN (" + string.Join(", ", parameter.Select(p => p.ParameterName)) + ")", parameter).Rows)
                {
                    int kArtikel = Convert.ToInt32(zeile["kArtikel"]);
                    string cArtNr = Convert.ToString(zeile["cArtNr"]);
                    foreach (var item in items.Where(item => item.ArtNr == cArtNr && item.Preview.Pk != kArtikel))
                        vergeben.Add(items.IndexOf(item));
                }
            }
            bool frei = true;
            for (int i = 0; i < items.Count; i++)
            {
                items[i].HasExistingArtNr = vergeben.Contains(i) || nummern.Count(nummer => nummer == nummern[i]) > 1;
                frei &= !items[i].HasExistingArtNr;
            }
            return frei;
        }

        protected void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        private void Set<T>(ref T field, T value, [CallerMemberName] string propertyName = null)
        {
            field = value;
            OnPropertyChanged(propertyName);
        }
    }
}
