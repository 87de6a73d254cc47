/*
 * Builds delegates that map a row object to a visibility flag or a display string for price rows
 * implementing IDisplayPreis. Any other object gives false or an empty string.
 */
using melveFen.Models.MVCModels.ArtikelDetails.ViewModels.Preise;
using System;

namespace melveFen.Forms.ArtikelVerwaltung.Artikeldetails.UserControls.Allgemein.SubControls.Preise;

internal static class PreisColumnGetter
{
    internal static Func<object, bool> GetSichtbarkeit()
    {
        return rowObject => rowObject is IDisplayPreis preis && preis.Sichtbarkeit;
    }

    internal static Func<object, string> GetAktPreis()
    {
        return rowObject =>
        {
            if (rowObject is not IDisplayPreis preis) return string.Empty;

            // Always two decimals in the current culture, e.g. 3.5 becomes "3.50".
            return $"{preis.AktPreis:0.00}";
        };
    }

    internal static Func<object, string> GetIndividuellerVk()
    {
        return rowObject =>
        {
            if (rowObject is not IDisplayPreis preis) return string.Empty;

            return preis.IndividuellerVk;
        };
    }

    /// <summary>
    /// The lambda captures orderNo, so each returned delegate keeps its own tier number.
    /// </summary>
    internal static Func<object, string> GetStaffelPreisByOrderNo(int orderNo)
    {
        return rowObject =>
        {
            if (rowObject is not IDisplayPreis preis) return string.Empty;

            return preis.GetStaffelPreisByOrderNo(orderNo);
        };
    }
}
