/*
 * Holds the criteria of the merchants' monthly storage overview together with the three choice
 * boxes that set them. The constructor fills the merchant and year boxes from the repository and
 * the month box with the twelve months, and each box is led by an "Alle" entry with value 0. Each
 * ForBinding property turns the box's chosen entry into its integer field, and through Gewaehlt
 * finds the entry that matches that field again.
 */
using System.Collections.ObjectModel;
using System.Globalization;
using prireTec.DbaLayer.TorveTo.Repository;

namespace prireTec.BusinessLayer.TorveTo.Lager
{
    /// <summary>
    /// The filter of the merchants' monthly storage overview: the merchant (its supplier key), the year and the month (0:
    /// all). The merchants and years offered are those of the billings.
    /// </summary>
    public class LagerUebersichtFilter : FilterBase
    {
        /// <summary>
        /// All three fields start at 0, which matches each box's "Alle" entry, so a new filter
        /// selects all merchants, years and months.
        /// </summary>
        private int _selectedLieferant;
        private int _jahr;
        private int _monat;

        public LagerUebersichtFilter()
        {
            // Added before the repository's merchants so that "Alle" is always the box's first
            // entry.
            FulfillmentLieferanten.Add(new FilterValue<int>(0, "Alle"));
            foreach (var haendler in TorveToRepository.Instance.FindAllFulfillmentHaendler())
            {
                FulfillmentLieferanten.Add(haendler);
            }

            Jahre.Add(new FilterValue<int>(0, "Alle"));
            foreach (int jahr in TorveToRepository.Instance.FindAllAbrechnungsjahre())
            {
                // The year's value and its text are the same number, and the invariant culture
                // keeps the text plain digits whatever the user's culture.
                Jahre.Add(new FilterValue<int>(jahr, jahr.ToString(CultureInfo.InvariantCulture)));
            }

            Monate.Add(new FilterValue<int>(0, "Alle"));
            for (int monat = 1; monat <= 12; monat++)
            {
                // Months are keyed 1 to 12, so month 3 is the third month, and they are named in
                // German regardless of the current culture.
                Monate.Add(new FilterValue<int>(monat, CultureInfo.GetCultureInfo("de-DE").DateTimeFormat.GetMonthName(monat)));
            }
        }

        /// <summary>The chosen merchant's supplier key; 0 for all.</summary>
        public int SelectedLieferant
        {
            get => _selectedLieferant;
            set => SetField(ref _selectedLieferant, value);
        }

        public int Jahr
        {
            get => _jahr;
            set => SetField(ref _jahr, value);
        }

        public int Monat
        {
            get => _monat;
            set => SetField(ref _monat, value);
        }

        public ObservableCollection<FilterValue<int>> FulfillmentLieferanten { get; } = new ObservableCollection<FilterValue<int>>();

        public ObservableCollection<FilterValue<int>> Jahre { get; } = new ObservableCollection<FilterValue<int>>();

        public ObservableCollection<FilterValue<int>> Monate { get; } = new ObservableCollection<FilterValue<int>>();

        /// <summary>The merchants' box's chosen entry: sets <see cref="SelectedLieferant"/>.</summary>
        public object FulfillmentLieferantenForBinding
        {
            // Null when no entry has the field's value, so the box then shows no selection.
            get => Gewaehlt(FulfillmentLieferanten, _selectedLieferant);
            set
            {
                // Anything but a FilterValue<int>, such as null, leaves the chosen merchant
                // unchanged.
                if (value is FilterValue<int> lieferant)
                {
                    SelectedLieferant = lieferant.Value;
                }
            }
        }

        /// <summary>The years' box's chosen entry: sets <see cref="Jahr"/>.</summary>
        public object AlleJahreForBinding
        {
            get => Gewaehlt(Jahre, _jahr);
            set
            {
                if (value is FilterValue<int> jahr)
                {
                    Jahr = jahr.Value;
                }
            }
        }

        /// <summary>The months' box's chosen entry: sets <see cref="Monat"/>.</summary>
        public object AlleMonateForBinding
        {
            get => Gewaehlt(Monate, _monat);
            set
            {
                if (value is FilterValue<int> monat)
                {
                    Monat = monat.Value;
                }
            }
        }

        private static FilterValue<int> Gewaehlt(ObservableCollection<FilterValue<int>> werte, int wert)
        {
            foreach (var eintrag in werte)
            {
                if (eintrag.Value == wert)
                {
                    return eintrag;
                }
            }

            return null;
        }
    }
}
