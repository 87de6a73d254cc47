using System;

namespace melveFen.ControllerClasses.Connector.Komplettabgleich
{
    /// <summary>
    /// What a connector shop gets anew at its next sync (the columns of <see cref="KomplettabgleichForm"/>, named as its
    /// texts name them). Only the kinds for which the first commit's code sets a transfer mark of the shop.
    /// </summary>
    [Flags]
    public enum KomplettabgleichArt
    {
        Keine = 0,
        Artikel = 1,
        Preise = 2,
        Bestaende = 4,
        Kategorien = 8,
        Artikelbilder = 16,
        Kategorienbilder = 32,
        Herstellerbilder = 64,
        Merkmalbilder = 128,
        Alles = Artikel | Preise | Bestaende | Kategorien | Artikelbilder | Kategorienbilder | Herstellerbilder | Merkmalbilder
    }
}
