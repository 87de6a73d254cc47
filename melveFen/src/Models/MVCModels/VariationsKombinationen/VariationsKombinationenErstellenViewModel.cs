using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using prireTec;
using prireTec.classes.Models.Artikeldetails;
using prireTec.classes.Models.Artikeldetails.Variationen;

namespace melveFen.Models.MVCModels.VariationsKombinationen
{
    /// <summary>
    /// The variation combinations of one parent article: its variations with their values to choose from, the children it
    /// has and the new ones shown before they are saved.
    /// </summary>
    public class VariationsKombinationenErstellenViewModel : VariationsKombinationenErstellenViewModelBase
    {
        private readonly IArtikel _artikel;

        public VariationsKombinationenErstellenViewModel(IArtikel artikel, IArtikelVariationenRepository repository)
            : base(repository)
        {
            _artikel = artikel;
        }

        public IArtikel Artikel => _artikel;

        /// <summary>The parent's variations with their values.</summary>
        public IList<IArtikelVariation> Variationen { get; private set; } = new List<IArtikelVariation>();

        /// <summary>Every value of the parent's variations, to choose from.</summary>
        public IList<VariationsKombinationAuswahlColumnDefinition> Auswahl { get; private set; } = new List<VariationsKombinationAuswahlColumnDefinition>();

        /// <summary>The stock of the parent (tWarenLagerEingang.fAnzahlAktuell); a parent of combinations holds none.</summary>
        public double VaterBestand { get; private set; }

        /// <summary>Whether saving makes the parent, which has stock, a parent of new combinations: its stock is then booked out.</summary>
        public bool BestandAusbuchenNoetig => VaterBestand > 0 && Uebersicht.Any(item => item.Preview.IsNew);

        /// <summary>The parent's children and the new combinations.</summary>
        public BindingList<VariationsKombinationUebersichtDefinition> Uebersicht { get; } = new BindingList<VariationsKombinationUebersichtDefinition>();

        /// <summary>
        /// Loads the parent's variations and its children with their values.
        /// </summary>
        public async Task LoadData()
        {
            Progress.Message = Forms.ArtikelVerwaltung.Resources.Artikeldetails.VariationsKombinationenErstellenViewModel_LoadData_Progress_Lade_vorhandene_Variationskombinationen;
            int kArtikel = _artikel.kArtikel;
            List<VariationsKombinationUebersichtDefinition> vorhandene = await Task.Run(() =>
            {
                Variationen = Repository.GetVariationen(kArtikel);
                VaterBestand = Convert.ToDouble(DB.getScalar("SELECT ISNULL(SUM(fAnzahlAktuell), 0) FROM dbo.tWarenLagerEingang WHERE kArtikel = @kArtikel",
                    new pelriTix("@kArtikel", kArtikel)) ?? "0", CultureInfo.InvariantCulture);
                return new VariationsKombinationenLaden(Repository).LoadData(kArtikel, Progress).ToList();
            });
            Auswahl = Variationen.SelectMany(variation => variation.Werte).Select(wert => new VariationsKombinationAuswahlColumnDefinition(wert)).ToList();
            Uebersicht.Clear();
            vorhandene.ForEach(Uebersicht.Add);
            SetLoaded(Variationen);
        }

        /// <summary>
        /// Adds every combination of the parent's values that it has no child for; the number added.
        /// </summary>
        public Task<int> CreateAll()
        {
            return Erstelle(Variationen.Select(variation => (IEnumerable<IArtikelVariationWert>)variation.Werte));
        }

        /// <summary>
        /// Adds the combinations of the chosen values (one of each variation that has any chosen) that the parent has no
        /// child for; the number added (0: each exists).
        /// </summary>
        public Task<int> Create(IEnumerable<VariationsKombinationAuswahlColumnDefinition> gewaehlt)
        {
            List<IArtikelVariationWert> werte = gewaehlt.Select(item => item.Wert).ToList();
            return Erstelle(Variationen.Select(variation => werte.Where(wert => wert.Parent.Pk == variation.Pk)).Where(gruppe => gruppe.Any()).ToList());
        }

        private async Task<int> Erstelle(IEnumerable<IEnumerable<IArtikelVariationWert>> werte)
        {
            List<VariationsKombinationUebersichtDefinition> neue = await ErstelleKombinationen(_artikel, werte, Uebersicht);
            neue.ForEach(Uebersicht.Add);
            return neue.Count;
        }

        /// <summary>
        /// Removes the rows: new ones from the overview, existing children deleted as articles; false when one could not be.
        /// </summary>
        public async Task<bool> Delete(IList<VariationsKombinationUebersichtDefinition> items)
        {
            bool geloescht = items.All(item => item.Preview.IsNew) || await Schreiben(_artikel, Enumerable.Empty<IEnumerable<IArtikelVariationWert>>()).DeleteItemsAsync(items.ToList(), null);
            foreach (var item in items.Where(item => item.Preview.IsNew || geloescht).ToList())
                Uebersicht.Remove(item);
            return geloescht;
        }

        /// <summary>
        /// Takes number, name, price and weight of the rows anew from the parent and their values (saved with the others).
        /// </summary>
        public async Task Vererben(IList<VariationsKombinationUebersichtDefinition> items)
        {
            Progress.Message = Forms.ArtikelVerwaltung.Resources.Artikeldetails.VariationsKombinationenErstellenControllerBase_Vererben_Fortschritt_Daten_werden_vererbt;
            VariationsKombinationenErstellenOptions optionen = ErstellenOptions;
            await Schreiben(_artikel, Enumerable.Empty<IEnumerable<IArtikelVariationWert>>()).UpdateVarKombiInUiWithValuesFromParent(
                new VariationsKombinationenUpdateOptions(optionen.ArtikelNameSuffixLength, optionen.ArtikelNummerErstellungsTyp, VariationsKombinationPreviewUpdateOptions.None, optionen.BilderOptions),
                new UpdateOptions(items, Uebersicht.Select(item => item.ArtNr).ToList(), false), Progress);
            foreach (VariationsKombinationUebersichtDefinition item in items)
                item.RaiseChanged();
        }

        /// <summary>
        /// Saves the overview: the new combinations as the parent's children, the existing ones with what was changed, and
        /// the parent as a parent; false, with the rows marked, when an article number is held twice or by another article.
        /// With <paramref name="bestandAusbuchen"/> the parent's stock is booked out first.
        /// </summary>
        public async Task<bool> SaveToDatabase(bool bestandAusbuchen = false)
        {
            if (!PruefeArtikelnummern(Uebersicht))
                return false;
            if (bestandAusbuchen)
                await Task.Run(() => Schreiben(_artikel, Enumerable.Empty<IEnumerable<IArtikelVariationWert>>()).ArtikelAusbuchen());
            Progress.Message = Forms.ArtikelVerwaltung.Resources.Artikeldetails.VariationsKombinationenErstellenViewModel_SaveToDatabase_Progress_Variationskombinationen_werden_gespeichert;
            VariationsKombinationenErstellenResult result = await Schreiben(_artikel, Enumerable.Empty<IEnumerable<IArtikelVariationWert>>()).SaveToDatabaseAsync(Uebersicht.ToList(), Progress);
            return result.Erfolgreich;
        }
    }
}
