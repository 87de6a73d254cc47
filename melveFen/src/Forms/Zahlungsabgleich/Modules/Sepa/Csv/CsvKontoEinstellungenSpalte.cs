/*
 * Holds one column mapping of a CSV account profile, which pairs a 1-based column number with the
 * meaning assigned to that column. Both properties are serialized to JSON on an opt-in basis.
 */
using CYLATRO.Data.Contracts;
using Newtonsoft.Json;

namespace melveFen.Forms.Zahlungsabgleich.Modules.Sepa.Csv;

[JsonObject(MemberSerialization.OptIn)]
public sealed class CsvKontoEinstellungenSpalte : IDeepCloneable<CsvKontoEinstellungenSpalte>
{
    public CsvKontoEinstellungenSpalte()
    {
    }
    /// <summary>
    /// A column created with only its number starts out as Ignorieren.
    /// </summary>
    public CsvKontoEinstellungenSpalte(int spaltennummer) : this(spaltennummer, CsvSpalten.CsvSpaltentyp.Ignorieren)
    {
        Spaltennummer = spaltennummer;
    }

    public CsvKontoEinstellungenSpalte(int spaltennummer, CsvSpalten.CsvSpaltentyp spaltentyp)
    {
        Spaltennummer = spaltennummer;
        Spaltentyp = spaltentyp;
    }

    [JsonProperty("Spaltennummer")]
    public int Spaltennummer { get; set; }
    [JsonProperty("Spaltentyp")]
    public CsvSpalten.CsvSpaltentyp Spaltentyp { get; set; }

    public CsvKontoEinstellungenSpalte DeepClone()
    {

        // A memberwise copy is already a full copy, because both properties are value types.
        return (CsvKontoEinstellungenSpalte)MemberwiseClone();
    }
}
