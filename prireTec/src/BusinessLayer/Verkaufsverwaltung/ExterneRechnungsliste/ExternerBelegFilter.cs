using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace prireTec.BusinessLayer.Verkaufsverwaltung.ExterneRechnungsliste
{
    /// <summary>
    /// The external receipts list's criteria: the Amazon marketplaces whose receipts it shows, set when its data source is
    /// built, and those of its filter bar: the sales lists' period and searches (<see cref="VorgangFilter"/>), the company,
    /// one of those marketplaces, the Amazon account, the SCX shop and the receipt's status (each choice's first entry, 0,
    /// stands for all).
    /// </summary>
    public class ExternerBelegFilter : VorgangFilter
    {
        /// <summary>
        /// The receipts' status by their error code (nFehlercode, <c>ExternerBelegFehlercode</c>); no file names the values,
        /// they are chosen.
        /// </summary>
        public enum ExternerBelegstatus
        {
            [Description("Alle Status")]
            Alle,

            [Description("Ohne Fehler")]
            Fehlerfrei,

            [Description("Mit Fehler")]
            Fehlerhaft
        }

        private int _plattform;
        private int _pfUser;
        private int _scxShop;
        private ExternerBelegstatus _belegstatus;
        private IList<FilterValue<int>> _plattformen;
        private IList<FilterValue<int>> _amazonKonten;
        private IList<FilterValue<int>> _scxShops;

        /// <summary>The kPlattform keys of the Amazon marketplaces; none: no receipt is listed.</summary>
        public IList<int> AlleAmazonPlattformen { get; private set; } = new List<int>();

        public void SetAlleAmazonPlattformen(IList<int> plattformen)
        {
            AlleAmazonPlattformen = plattformen ?? new List<int>();
            _plattformen = null;
        }

        /// <summary>The marketplace chosen; its key, 0 for all, in <see cref="Plattform"/>.</summary>
        public int Plattform => _plattform;

        /// <summary>The Amazon account (pf_user.kUser) chosen; 0 for all.</summary>
        public int PfUser => _pfUser;

        /// <summary>The SCX shop (dbo.tShopScx.kShopScx) chosen; 0 for all.</summary>
        public int ScxShop => _scxShop;

        public IList<FilterValue<int>> AlleFirmen => Firmen;

        /// <summary>The receipts' marketplaces to choose from, by their names in tPlattform.</summary>
        public IList<FilterValue<int>> AllePlattformen => _plattformen ??= AlleAmazonPlattformen.Count == 0
            ? new List<FilterValue<int>> { new FilterValue<int>(0, "Alle Plattformen") }
            : Laden("Alle Plattformen", "SELECT nPlattform AS kWert, cName FROM tPlattform WHERE nPlattform IN ("
                + string.Join(", ", AlleAmazonPlattformen.Select((kPlattform, index) => "@p" + index)) + ") ORDER BY cName",
                AlleAmazonPlattformen.Select((kPlattform, index) => new pelriTix("@p" + index, kPlattform)).ToArray());

        public IList<FilterValue<int>> AlleAmazonKonten => _amazonKonten ??= Laden("Alle Amazon-Konten", "SELECT kUser AS kWert, cName FROM pf_user WHERE nAktiv = 1 ORDER BY cName");

        public IList<FilterValue<int>> AlleScxShops => _scxShops ??= Laden("Alle Shops",
            "SELECT tShopScx.kShopScx AS kWert, tShop.cName FROM dbo.tShopScx JOIN dbo.tShop ON tShop.kShop = tShopScx.kShop ORDER BY tShop.cName");

        /// <summary>The company chosen, as its choice box shows it (<see cref="VorgangFilter.Firma"/> holds its key).</summary>
        public FilterValue<int> FirmaId
        {
            get => Gewaehlt(AlleFirmen, Firma);
            set => Firma = value?.Value ?? 0;
        }

        public FilterValue<int> PlattformId
        {
            get => Gewaehlt(AllePlattformen, _plattform);
            set => SetField(ref _plattform, value?.Value ?? 0);
        }

        public FilterValue<int> PfUserId
        {
            get => Gewaehlt(AlleAmazonKonten, _pfUser);
            set => SetField(ref _pfUser, value?.Value ?? 0);
        }

        public FilterValue<int> ScxShopId
        {
            get => Gewaehlt(AlleScxShops, _scxShop);
            set => SetField(ref _scxShop, value?.Value ?? 0);
        }

        public ExternerBelegstatus Belegstatus
        {
            get => _belegstatus;
            set => SetField(ref _belegstatus, value);
        }

        /// <summary>Clears the bar's criteria too, with a single search; every choice box shows its value again.</summary>
        public override void ClearFilter()
        {
            Suspended = true;
            try
            {
                Zeitraum = null;
                VorgangSuche = null;
                KundeSuche = null;
                PositionSuche = null;
                Firma = 0;
                Zahlungsart = 0;
                PlattformId = null;
                PfUserId = null;
                ScxShopId = null;
                Belegstatus = ExternerBelegstatus.Alle;
                OnPropertyChanged(string.Empty);
            }
            finally
            {
                Suspended = false;
            }
            OnSearch();
        }

        private static FilterValue<int> Gewaehlt(IList<FilterValue<int>> werte, int kWert) =>
            werte.FirstOrDefault(wert => wert.Value == kWert) ?? werte.FirstOrDefault();
    }
}
