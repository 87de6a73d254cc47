/*
 * Immutable input pairing a VerkaufAuftragKey with a SollUmsatzsteueridentnummer string. Both
 * values are set only in the constructor and exposed through getters.
 */
using CYLATRO.Data.Contracts.Keys;

namespace CYLATRO.Wawi.Steuern.Core.Contracts.UstIdKorrektur;

public class UstIdKorrekturDaten
{
    public UstIdKorrekturDaten(VerkaufAuftragKey auftragKey, string sollUmsatzsteueridentnummer)
    {
        this.AuftragKey = auftragKey;
        this.SollUmsatzsteueridentnummer = sollUmsatzsteueridentnummer;
    }

    public VerkaufAuftragKey AuftragKey { get; }

    public string SollUmsatzsteueridentnummer { get; }
}
