namespace WMS.Core.Hilfsklassen
{
    /// <summary>
    /// The texts of the WMS's views that <see cref="GlobalWMS.getFehlertext"/> looks up by number. The first commit holds
    /// neither the texts nor their numbers: these are numbered from 900000001, apart from the message texts' numbers
    /// (2xxxxxxxx), and the number stands in the text's place as everywhere in the WMS.
    /// </summary>
    public enum Fehlertext
    {
        strArtikelnummer = 900000001,
        strBestellnummer,
        strDetails,
        strFehlendeRechte,
        strFreigabealle,
        strFreigabefreigegeben,
        strFreigabenichtfreigegeben,
        strInventur,
        strInventurLoeschen,
        strInventurLoeschenVerboten,
        strInventurUndoWarning,
        strLoescheInventur,
        strNeueInventur,
        strPriorisierung,
        strVersandartalle,
        strVersandartselbstabholer
    }
}
