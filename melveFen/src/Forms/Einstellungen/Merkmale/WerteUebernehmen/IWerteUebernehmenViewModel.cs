/*
 * View model contract with a read-only IList of ISpracheUsed and a settable
 * IMerkmalWerteSelectorViewModel.
 */
using System.Collections.Generic;
using melveFen.Forms.Einstellungen.Merkmale.MerkmaleWerteSelector;
using prireTec.classes.Models.Sprache.Interface;

namespace melveFen.Forms.Einstellungen.Merkmale.WerteUebernehmen
{
    public interface IWerteUebernehmenViewModel
    {
        IList<ISpracheUsed> Sprachen { get; }

        IMerkmalWerteSelectorViewModel MerkmalWerteSelectorViewModel { get; set; }
    }
}
