/*
 * Options for price charts: the time interval shown, and whether the cheapest, average or most
 * expensive price is plotted.
 */
namespace melveFen.Forms.ArtikelVerwaltung.Preisvergleich.Views
{
    public enum IntervallChart
    {
        Woechentlich,
        Taeglich,
        Monatlich,
        Jaehrlich
    }

    public enum PreisauswahlChart
    {
        Guenstigste,
        Durchschnitt,
        Teuerste
    }
}
