/*
 * Declares AuftragsstatusDto, a transfer class with no properties of its own.
 */
namespace CYLATRO.Data.Contracts.TransferObjects.Auftragsdetails
{
    public class AuftragsstatusDto
    {
    }
}
