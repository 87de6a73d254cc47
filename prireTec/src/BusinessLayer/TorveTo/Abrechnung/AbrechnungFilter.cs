using System.Collections.ObjectModel;
using prireTec.BusinessLayer.Versandverwaltung;
using prireTec.DbaLayer.TorveTo.Repository;

namespace prireTec.BusinessLayer.TorveTo.Abrechnung
{
    /// <summary>
    /// The filter of the fulfilment billings: period (of the billing), part of the billing number and the merchant
    /// (0: all). <see cref="Refresh"/> reads the merchants that have billings again.
    /// </summary>
    public class AbrechnungFilter : FilterBase
    {
        private VersandZeitraum _zeitraum = VersandZeitraum.Default;
        private string _abrechnungNummer;
        private int _kFulfillmentLieferant;

        public AbrechnungFilter()
        {
            Refresh();
        }

        public VersandZeitraum Zeitraum
        {
            get => _zeitraum;
            set => SetField(ref _zeitraum, value);
        }

        public string AbrechnungNummer
        {
            get => _abrechnungNummer;
            set => SetField(ref _abrechnungNummer, value);
        }

        /// <summary>The chosen merchant's supplier key; 0 for all.</summary>
        public int kFulfillmentLieferant
        {
            get => _kFulfillmentLieferant;
            set => SetField(ref _kFulfillmentLieferant, value);
        }

        /// <summary>The merchants' box: all, then each merchant with billings (its supplier key and name).</summary>
        public ObservableCollection<FilterValue<int>> FulfillmentHaendler { get; } = new ObservableCollection<FilterValue<int>>();

        /// <summary>The box's chosen entry: sets <see cref="kFulfillmentLieferant"/>.</summary>
        public object FulfillmentHaendlerForBinding
        {
            get
            {
                foreach (var haendler in FulfillmentHaendler)
                {
                    if (haendler.Value == _kFulfillmentLieferant)
                    {
                        return haendler;
                    }
                }

                return null;
            }
            set
            {
                if (value is FilterValue<int> haendler)
                {
                    kFulfillmentLieferant = haendler.Value;
                }
            }
        }

        /// <summary>Reads the merchants with billings again.</summary>
        public void Refresh()
        {
            FulfillmentHaendler.Clear();
            FulfillmentHaendler.Add(new FilterValue<int>(0, "Alle"));
            foreach (var haendler in TorveToRepository.Instance.FindAllFulfillmentHaendler())
            {
                FulfillmentHaendler.Add(haendler);
            }
        }
    }
}
