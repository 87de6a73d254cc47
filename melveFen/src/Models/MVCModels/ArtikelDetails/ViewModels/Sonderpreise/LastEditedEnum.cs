/*
 * Two-value enum marked obsolete, so the compiler warns wherever it is used.
 */
using System;

namespace melveFen.Models.MVCModels.ArtikelDetails.ViewModels.Sonderpreise;

[Obsolete("Verwendet LegacyCode")]    
public enum LastEditedEnum
{
    Netto,
    Brutto
}
