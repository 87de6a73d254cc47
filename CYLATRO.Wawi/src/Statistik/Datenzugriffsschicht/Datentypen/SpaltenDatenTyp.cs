namespace CYLATRO.Statistik.Datenzugriffsschicht.Datentypen
{
    /// <summary>
    /// The kind of the values of a column of an evaluation's result.
    /// </summary>
    public enum SpaltenDatenTyp
    {
        Text,
        Integer,
        Decimal,
        Fließkommanzahl,
        Währung,
        Boolean,
        Datum
    }
}
