using talteNor.cylatroListViewEx;

namespace melveFen.Forms.Mahnwesen.OffenePosten;

/// <summary>
/// Hinterlegt fuer die Mahnstopp-Spalte Ja/Nein-Anzeigetexte, sowohl fuer numerische
/// Werte (0/1) als auch fuer boolesche Werte ("False"/"True").
/// </summary>
internal static class MahnstoppValueMappings
{
    internal static void Apply(cylatroListViewExHeader header, string neinText, string jaText)
    {
        // Both forms are registered because the column may deliver either 0/1 or the
        // "False"/"True" strings of bool.
        header.ValueMappings.pushValue(0, neinText);
        header.ValueMappings.pushValue(1, jaText);
        header.ValueMappings.pushValue(bool.FalseString, neinText);
        header.ValueMappings.pushValue(bool.TrueString, jaText);
    }
}
