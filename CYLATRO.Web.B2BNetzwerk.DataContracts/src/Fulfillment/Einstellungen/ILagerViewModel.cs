using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace CYLATRO.Web.B2BNetzwerk.DataContracts.Fulfillment.Einstellungen
{
    /// <summary>
    /// The warehouse that a merchant's storage settings are shown for (the settings' warehouse box) and its assignment to the
    /// network: assigned (active), to be assigned or released, and the merchant's stock to be matched there.
    /// </summary>
    public interface ILagerViewModel : INotifyPropertyChanged
    {
        /// <summary>The warehouses to choose from.</summary>
        IList<LagerModel> Lager { get; }

        LagerModel SelectedLager { get; set; }

        /// <summary>True when the chosen warehouse is assigned to the network.</summary>
        bool IsActive { get; }

        Action ZuweisenAction { get; }

        Action ZuweisungAufhebenAction { get; }

        Action StartBestandsAbgleichAction { get; }
    }
}
