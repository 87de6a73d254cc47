/*
 * Numbers six kinds by order, Standard 0 to Auslieferungslager 5, so Standard is the default.
 */
namespace CYLATRO.Data.Contracts.TransferObjects.CommonSelectors
{
    public enum WarenlagerTyp
    {
        Standard,
        Fifo,
        Amazon,
        Dhl,
        Hermes,
        Auslieferungslager
    }
}
