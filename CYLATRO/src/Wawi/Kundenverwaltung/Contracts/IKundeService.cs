/*
 * Creates a customer from a DTO for a given company, optionally with addresses, and returns the
 * new customer's key.
 */
using System.Collections.Generic;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Wawi.Kundenverwaltung.Contracts.TransferObjects;

namespace CYLATRO.Wawi.Kundenverwaltung.Contracts;

public interface IKundeService
{
    KundeKey CreateNewKunde(
        KundeDto kundeDto,
        FirmaKey firmaKey,
        IReadOnlyList<IKundenAdresse> addresses = default);
}
