/*
 * Several members differ only in spelling or case, such as INTEGER and Integer, or NONE, None and
 * none. These are still distinct values and compare unequal.
 */
namespace privaNix
{
    /// <summary>
    /// Art der Prüfung einer Eingabe (<see cref="cylatroValidation"/>).
    /// </summary>
    public enum ValidationType
    {
        Alles,
        CylatroValidationType_NoValidationAtAll,
        DECIMAL,
        EMail,
        Empty,
        Free,
        GreaterEqualZero,
        GreaterZero,
        INTEGER,
        Integer,
        IsEmpty,
        IsString,
        NONE,
        None,
        NotEmpty,
        PositivDouble,
        Standart,
        Text,
        empty_string,
        non_negative_or_empty,
        none,
        text,
        treatEmptyAsValid
    }
}
