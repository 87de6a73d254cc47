/*
 * Pairs the processed UstIdKorrekturDaten with an optional Exception.
 */
namespace CYLATRO.Wawi.Steuern.Core.Contracts.UstIdKorrektur;

public interface IUstIdKorrekturResult
{
    UstIdKorrekturDaten UstIdKorrekturDaten { get; }

    Exception? Exception { get; }
}
