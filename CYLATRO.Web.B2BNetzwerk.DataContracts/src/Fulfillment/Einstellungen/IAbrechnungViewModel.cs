using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace CYLATRO.Web.B2BNetzwerk.DataContracts.Fulfillment.Einstellungen
{
    /// <summary>
    /// The billing settings of a fulfilment supplier as the settings views bind them: the billing number's prefix and
    /// suffix with its preview, the billing period from its first date, and the mode of stock taking.
    /// </summary>
    public interface IAbrechnungViewModel : INotifyPropertyChanged
    {
        string Prefix { get; set; }

        string Suffix { get; set; }

        /// <summary>The preview of a billing number with prefix and suffix.</summary>
        string NummerComplete { get; set; }

        /// <summary>The explanation of the chosen billing period.</summary>
        string Beschreibung { get; set; }

        /// <summary>The explanation of the chosen mode of stock taking.</summary>
        string BestandserfassungInfo { get; set; }

        AbrechnungsZeitraumModel SelectedAbrechnungsZeitraumModel { get; set; }

        BestandserfassungModel SelectedBestandserfassungModel { get; set; }

        IList<AbrechnungsZeitraumModel> AbrechnungsZeitraumList { get; set; }

        IList<BestandserfassungModel> BestandserfassungList { get; set; }

        /// <summary>The first day of the billing period, from which the period repeats.</summary>
        DateTime InitialDatum { get; set; }

        /// <summary>A warning about prefix and suffix; empty when there is none.</summary>
        string PrefixSuffixInfo { get; set; }
    }
}
