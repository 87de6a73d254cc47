/*
 * Two choices for VorgaengeKorrigieren: KorrigierenKorrekturdatum or KorrigierenBelegdatum.
 */
namespace CYLATRO.Wawi.Steuern.Core.Contracts.UstIdKorrektur;

public enum Korrekturoptionen
{
    KorrigierenKorrekturdatum,

    KorrigierenBelegdatum,
}
